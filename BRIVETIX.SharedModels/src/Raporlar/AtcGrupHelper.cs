/*
 * Sorts a medicine into one of six product groups by searching its ATC code, ATC name and drug
 * name for keywords. It also lists each group code with its display name. ResolveFromAtc returns
 * one of the KnownGroups codes or "UNKNOWN", and Normalize also returns "UNKNOWN" for blank input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVETIX.Shared.Models.Raporlar
{
    /// <summary>ATC grupları — 6 grup.</summary>
    public static class AtcGrupHelper
    {
        /// <summary>
        /// Group codes paired with display names. "UNKNOWN" is not among them, so a lookup by code
        /// finds no name for it.
        /// </summary>
        public static readonly IReadOnlyList<(string Kod, string Ad)> KnownGroups = new[]
        {
            ("NONHORMON-OFFPAT", "Non-Hormonal İlaçlar — Off-patent"),
            ("NONHORMON-PAT", "Non-Hormonal İlaçlar — Patentli"),
            ("HORMON-WITHFX", "Hormonal İlaçlar — Suda Çözünür"),
            ("HORMON-NOFX", "Hormonal İlaçlar — Suda Çözünmez"),
            ("BIOLOG-OFFPAT", "Biyolojik Ürünler — Off-patent"),
            ("BIOLOG-PAT", "Biyolojik Ürünler — Patentli"),
        };

        /// <summary>
        /// Trims and upper-cases with the invariant culture, so " nonhormon-pat " becomes
        /// "NONHORMON-PAT". Null, empty or whitespace-only input becomes "UNKNOWN".
        /// </summary>
        public static string Normalize(string code)
        {
            if (string.IsNullOrWhiteSpace(code)) return "UNKNOWN";
            return code.Trim().ToUpperInvariant();
        }

        /// <summary>ATC kodu, ATC adı ve ilaç adındaki anahtar kelimelerden grup kodunu çıkarır.</summary>
        public static string ResolveFromAtc(string atcKod, string atcAd, string ilacAd)
        {
            // Null arguments interpolate as empty text. The three parts are joined with spaces and
            // lower-cased, so a single search covers all of them.
            var hay = ($"{atcKod} {atcAd} {ilacAd}").ToLowerInvariant();
            // Rules run in this order and the first match wins. For example, a text containing
            // both "antiviral" and "forteo" gets NONHORMON-OFFPAT.
            if (Any(hay, "vaksin", "aşı", "aşi", "antibiyotik", "antiviral"))
                return "NONHORMON-OFFPAT";
            if (Any(hay, "moulage", "moulaktif", "pavigraf", "milgraf"))
                return "BIOLOG-OFFPAT";
            if (Any(hay, "lemsyryne", "filgrastim", "forteo", "teriparatide", "omritug", "somatu", "dopamin d2"))
                return "HORMON-WITHFX";
            if (Any(hay, "number one", "bitkisel", "kildan", "probiyotik", "sinir", "mineral"))
                return "NONHORMON-PAT";
            if (Any(hay, "novolin", "novamix", "penahep", "hep-enjex", "avylin"))
                return "HORMON-NOFX";
            if (Any(hay, "dosci", "dosiv", "lentosci", "elvitegravir"))
                return "BIOLOG-PAT";
            return "UNKNOWN";
        }

        /// <summary>
        /// Case-sensitive ordinal substring test, so a keyword also matches inside a longer word.
        /// </summary>
        private static bool Any(string haystack, params string[] needles) =>
            needles.Any(n => haystack.Contains(n, StringComparison.Ordinal));
    }
}
