/*
 * Carries general settings to a caller as a list wrapper around per-setting items, each holding
 * its value, display metadata, type, options and access flags.
 */
using BRIVETIX.Shared.GenelAyar;

namespace BRIVETIX.Shared.Models.Responses
{
    public class GenelAyarListeResponse
    {
        public IReadOnlyList<GenelAyarListItemResponse> Items { get; set; } = Array.Empty<GenelAyarListItemResponse>();
    }

    public class GenelAyarListItemResponse
    {
        public int No { get; set; }
        public string? SystemAd { get; set; }
        public string? Deger { get; set; }
        public string? GorunenAd { get; set; }
        public string? Grup { get; set; }
        public GenelAyarTur Tur { get; set; }
        public bool Maskeleme { get; set; }
        public string? Aciklama { get; set; }
        public int Sira { get; set; }
        public IReadOnlyList<GenelAyarSecenekItem> Secenekler { get; set; } = Array.Empty<GenelAyarSecenekItem>();
        public bool HasStoredValue { get; set; }
        /// <summary>
        /// A new item can be viewed but not edited until CanEdit is set, and Items and Secenekler
        /// start as empty arrays rather than null.
        /// </summary>
        public bool CanView { get; set; } = true;
        public bool CanEdit { get; set; }
    }
}
