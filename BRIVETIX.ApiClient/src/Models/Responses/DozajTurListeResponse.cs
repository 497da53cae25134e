namespace BRIVETIX.Shared.Models.Responses;

public class DozajTurListeResponse;
