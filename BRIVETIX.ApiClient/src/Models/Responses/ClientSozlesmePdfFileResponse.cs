/*
 * Holds the file bytes, an empty array by default, plus an optional FileName.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientSozlesmePdfFileResponse
{
    public byte[] Content { get; set; } = [];
    public string? FileName { get; set; }
}
