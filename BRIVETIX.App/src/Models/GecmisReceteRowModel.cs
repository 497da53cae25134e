/*
 * One row of the past prescriptions list: the local prescription number and the two texts shown.
 */
namespace BRIVETIX.App.Models;

public sealed class GecmisReceteRowModel
{
    public int LocalReceteNo { get; init; }

    public string AdSoyad { get; init; } = string.Empty;

    public string EReceteNo { get; init; } = string.Empty;
}
