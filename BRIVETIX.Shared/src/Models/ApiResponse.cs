/*
 * Envelope of a reply: success flag, typed data, message, validation errors.
 */
namespace BRIVETIX.Shared.Models;

public class ApiResponse<T>
{
    public bool Success { get; set; }
    public T? Data { get; set; }
    public string? Message { get; set; }
    public List<ValidationErrorItem>? Errors { get; set; }
}
