using System.Collections.Generic;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>Birden fazla çökme raporunu silmek için POST gövdesi.</summary>
public class IstemciCokmeRaporTopluSilRequest
{
    public List<int> Nos { get; set; } = new();
}
