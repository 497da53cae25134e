using System;
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

/// <summary>
/// Yerel <see cref="BRIVETIX.LocalData.Entities.LocalRecete"/> için kaydetme ve listeleme.
/// Çağıranlar kendi iş kuralını uygular;
/// bu sınıf yalnızca SQLite ile iletişimi kolaylaştırır.
/// </summary>
public sealed partial class LocalReceteService
{
    public const int DefaultMaxSendAttempts = 3;

    private static bool IlaclarIcerikAyni(
        IEnumerable<LocalReceteIlac> mevcut,
        IReadOnlyList<LocalReceteIlac> gelen)
    {
        var a = mevcut.Select(FingerprintIlac).OrderBy(x => x).ToList();
        var b = gelen.Select(FingerprintIlac).OrderBy(x => x).ToList();
        return a.SequenceEqual(b, StringComparer.Ordinal);
    }

    internal static string FingerprintIlac(LocalReceteIlac i)
        => $"{(i.Barkod ?? string.Empty).Trim().ToUpperInvariant()}|{i.Adet}|{i.Doz}|{i.Periyot}";
}
