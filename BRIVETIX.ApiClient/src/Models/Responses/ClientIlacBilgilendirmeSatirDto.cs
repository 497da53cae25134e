/*
 * One row with Title and Body, both nullable strings.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacBilgilendirmeSatirDto
{
    public string? Title { get; set; }
    public string? Body { get; set; }
}
