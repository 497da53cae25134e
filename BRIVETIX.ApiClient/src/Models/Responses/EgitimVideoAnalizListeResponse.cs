namespace BRIVETIX.Shared.Models.Responses;

public class EgitimVideoAnalizListeResponse<T>;
