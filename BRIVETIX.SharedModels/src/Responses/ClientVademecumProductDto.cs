namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// A product named in a vademecum suggestion.
/// </summary>
public class ClientVademecumProductDto;
