using System;
using System.Collections.Generic;

namespace BRIVETIX.Printing.Models;

/// <summary>
/// Tek bir etiket basış isteğindeki sayfa grubu.
/// </summary>
public sealed class LabelPrintJob
{
    public List<LabelPrintPage> Pages { get; init; } = new();
    public string JobId { get; init; } = Guid.NewGuid().ToString("N");
}

/// <summary>
/// Tek bir fiziksel sayfa.
/// </summary>
public sealed class LabelPrintPage
{
    public required MonoBitmap Bitmap { get; init; }

    public string? LabelKey { get; init; }
}
