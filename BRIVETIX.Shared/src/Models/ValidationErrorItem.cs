/*
 * One validation error: the field it concerns and its message.
 */
namespace BRIVETIX.Shared.Models;

public class ValidationErrorItem
{
    public string? Field { get; set; }
    public string? Message { get; set; }
}
