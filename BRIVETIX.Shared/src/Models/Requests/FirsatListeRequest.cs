/*
 * Pages and sorts the offer list, ten rows by default. The three nullable flags and the category
 * are optional filters a caller may leave null.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirsatListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? SortColumn { get; set; }
    public string? SortDirection { get; set; }

    public bool? Aktif { get; set; }
    public bool? OneCikan { get; set; }
    public bool? SizeOzel { get; set; }

    public string? Kategori { get; set; }
}
