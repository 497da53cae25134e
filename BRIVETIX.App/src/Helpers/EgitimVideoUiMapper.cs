/*
 * Converts server video items into card models, and card models into detail models, mapping watch
 * status between the server byte and the UI enum. ToCard takes a cover image from the item when it
 * is an absolute URI and otherwise uses a built-in thumbnail chosen by index. ToDetail fills
 * placeholder text for empty fields, extracts a YouTube id from the video link, formats dates with
 * the tr-TR culture, and attaches up to three other cards as related videos. The class holds no
 * state, so the methods can be called in any order.
 */
using System.Globalization;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Helpers;

/// <summary>Sunucu yanıtını UI modellerine çevirir.</summary>
public static class EgitimVideoUiMapper
{
    /// <summary>
    /// Every byte other than 1 or 2 becomes Izlenmedi, including unknown codes, which ToServerDurum
    /// then sends back as 0.
    /// </summary>
    public static EgitimVideoStatus ToUiStatus(byte durum) => durum switch
    {
        1 => EgitimVideoStatus.DevamEdiyor,
        2 => EgitimVideoStatus.Tamamlandi,
        _ => EgitimVideoStatus.Izlenmedi
    };

    public static byte ToServerDurum(EgitimVideoStatus status) => status switch
    {
        EgitimVideoStatus.Tamamlandi => 2,
        EgitimVideoStatus.DevamEdiyor => 1,
        _ => 0
    };

    public static EgitimVideoCardModel ToCard(ClientEgitimVideoItemResponse item, int thumbIndex)
    {
        // thumbIndex modulo the thumbnail count picks the fallback, so with 3 thumbnails index 7
        // uses thumbs[1] and cards cycle through the set.
        var thumbs = EgitimlerIcons.Thumbnails;
        return new EgitimVideoCardModel
        {
            No = item.No,
            Title = item.Ad,
            Description = item.Aciklama ?? string.Empty,
            Duration = string.IsNullOrWhiteSpace(item.SureMetin) ? "—" : item.SureMetin!,
            Status = ToUiStatus(item.IzlemeDurum),
            Thumbnail = ResolveThumbnail(item.KapakGorselYolu, thumbs[thumbIndex % thumbs.Length]),
            VideoUrl = item.VideoUrl,
            Modul = item.Modul,
            Ogrenilecekler = item.Ogrenilecekler ?? new List<string>(),
            SonIzlemeTarih = item.SonIzlemeTarih,
            GuncellemeTarihi = item.GuncellemeTarihi
        };
    }

    public static EgitimDetayModel ToDetail(EgitimVideoCardModel card, IReadOnlyList<EgitimVideoCardModel> allCards)
    {
        // Related videos are the first three cards in list order whose No differs from this
        // card's, so every entry sharing its No is skipped.
        var related = allCards
            .Where(c => c.No != card.No)
            .Take(3)
            .ToList();

        return new EgitimDetayModel
        {
            No = card.No,
            Title = card.Title,
            Description = string.IsNullOrWhiteSpace(card.Description)
                ? "Bu eğitim videosunu izleyerek ilgili modülü adım adım öğrenebilirsiniz."
                : card.Description,
            Status = card.Status,
            Modul = string.IsNullOrWhiteSpace(card.Modul) ? "—" : card.Modul!,
            Sure = card.Duration,
            SonIzleme = FormatDate(card.SonIzlemeTarih),
            Guncellendi = FormatRelative(card.GuncellemeTarihi),
            YoutubeVideoId = TryExtractYoutubeId(card.VideoUrl) ?? string.Empty,
            LearnItems = card.Ogrenilecekler.Count > 0
                ? card.Ogrenilecekler
                : new List<string> { "Bu videoda modül kullanımını adım adım göreceksiniz." },
            YazilimVersiyonu = "—",
            DokumanNo = $"#EV-{card.No}",
            RelatedVideos = related
        };
    }

    /// <summary>watch?v=, youtu.be/, shorts/, embed/, live/ biçimlerini destekler.</summary>
    public static string? TryExtractYoutubeId(string? url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return null;

        try
        {
            // Only absolute URIs are examined; a bare id or a relative path returns null.
            if (!Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri))
                return null;

            if (uri.Host.Contains("youtu.be", StringComparison.OrdinalIgnoreCase))
            {
                // For youtu.be the whole trimmed path is the id, accepted only at 6 to 20
                // characters, e.g. "/abc123XYZ" gives "abc123XYZ".
                var segment = uri.AbsolutePath.Trim('/');
                return segment.Length is >= 6 and <= 20 ? segment : null;
            }

            if (uri.Host.Contains("youtube.com", StringComparison.OrdinalIgnoreCase))
            {
                // The first v parameter with a non-blank value wins and is unescaped, e.g.
                // "?t=10&v=abc" gives "abc".
                foreach (var pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split('=', 2);
                    if (kv.Length == 2 && kv[0].Equals("v", StringComparison.OrdinalIgnoreCase)
                                       && !string.IsNullOrWhiteSpace(kv[1]))
                        return Uri.UnescapeDataString(kv[1]);
                }

                // When there is no v parameter, the id is the second path segment after embed,
                // shorts or live, e.g. "/shorts/xyz/" gives "xyz".
                var segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length >= 2
                    && segments[0] is "embed" or "shorts" or "live")
                    return segments[1];
            }
        }
        catch
        {
            // yoksay
        }

        return null;
    }

    private static Uri ResolveThumbnail(string? kapak, Uri fallback)
    {
        if (string.IsNullOrWhiteSpace(kapak))
            return fallback;

        // Relative or malformed cover paths fall back to the built-in thumbnail.
        return Uri.TryCreate(kapak.Trim(), UriKind.Absolute, out var uri)
            ? uri
            : fallback;
    }

    private static string FormatDate(DateTime? utc)
    {
        if (!utc.HasValue)
            return "—";
        // Only Utc-kind values are converted; Local and Unspecified values are shown unchanged.
        var local = utc.Value.Kind == DateTimeKind.Utc ? utc.Value.ToLocalTime() : utc.Value;
        return local.ToString("dd.MM.yyyy HH:mm", CultureInfo.GetCultureInfo("tr-TR"));
    }

    private static string FormatRelative(DateTime? utc)
    {
        if (!utc.HasValue)
            return "—";

        var local = utc.Value.Kind == DateTimeKind.Utc ? utc.Value.ToLocalTime() : utc.Value;
        // A future date gives a negative age and so shows "Az önce"; 30 hours gives TotalDays
        // 1.25, shown as "1 gün önce".
        var age = DateTime.Now - local;
        if (age.TotalMinutes < 60)
            return "Az önce";
        if (age.TotalHours < 24)
            return $"{(int)age.TotalHours} saat önce";
        if (age.TotalDays < 14)
            return $"{(int)age.TotalDays} gün önce";
        // From 14 days of age onward only the plain date is shown.
        return local.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR"));
    }
}
