/*
 * Shapes the list and detail results for three definition types, each as a set of three classes: a
 * list response with Draw, RecordsTotal, RecordsFiltered and Data, a row type with No, Ad and
 * Tarih, and a detail type that adds Durum. Data starts as an empty array, so a response built
 * without rows serializes an empty list rather than null.
 */
namespace BRIVETIX.Shared.Models.Responses
{
    public class YaslilardaKullanimTurListeResponse
    {
        /// <summary>
        /// Draw is held as a plain int beside the two record counts, and this type does not compute
        /// any of them.
        /// </summary>
        public int Draw { get; set; }
        public int RecordsTotal { get; set; }
        public int RecordsFiltered { get; set; }
        public IReadOnlyList<YaslilardaKullanimTurListItemResponse> Data { get; set; } = Array.Empty<YaslilardaKullanimTurListItemResponse>();
    }

    /// <summary>
    /// List rows leave out Durum, which only the matching detail type carries.
    /// </summary>
    public class YaslilardaKullanimTurListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }

    public class YaslilardaKullanimTurDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class YeniDoganKullanimTurListeResponse
    {
        public int Draw { get; set; }
        public int RecordsTotal { get; set; }
        public int RecordsFiltered { get; set; }
        public IReadOnlyList<YeniDoganKullanimTurListItemResponse> Data { get; set; } = Array.Empty<YeniDoganKullanimTurListItemResponse>();
    }

    public class YeniDoganKullanimTurListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }

    public class YeniDoganKullanimTurDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class YetiskinlerdeKullanimTurListeResponse
    {
        public int Draw { get; set; }
        public int RecordsTotal { get; set; }
        public int RecordsFiltered { get; set; }
        public IReadOnlyList<YetiskinlerdeKullanimTurListItemResponse> Data { get; set; } = Array.Empty<YetiskinlerdeKullanimTurListItemResponse>();
    }

    public class YetiskinlerdeKullanimTurListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }

    public class YetiskinlerdeKullanimTurDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }
}
