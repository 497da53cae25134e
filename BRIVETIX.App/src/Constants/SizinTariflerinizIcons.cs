/*
 * Supplies fixed relative Uri values for the SVG icons of the saved-recipes screen. Each value is
 * built once, when the class is first used, by joining the shared folder path with a file name.
 * Every public field goes through the same helper, so all icons stay in one folder, and moving the
 * folder needs only the root string changed.
 */
namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Sizin Tarifleriniz ekranındaki stat kartları, tablo aksiyonları \u2014 ekrandaki resimler/<c>Assets/Icons/SizinTarifleriniz</c>.
    /// Her değer <c>Assets/Icons/SizinTarifleriniz</c> içindeki dosyaya çözülür; x:Static kullanılamadığı için statik Uri tutulur.
    /// </summary>
    public static class SizinTariflerinizIcons
    {
        /// <summary>
        /// <c>GallaRa</c> assembly'siyle birlikte WPF çalışma zamanında yüklenen Sizin Tarifleriniz sayfasının
        /// <c>Assets/Icons/SizinTarifleriniz</c> klasörü. Sayfa bu dosyalara göreli URI ile erişir.
        /// </summary>
        private const string Root = "/Assets/Icons/SizinTarifleriniz/";

        /// <summary>
        /// Joins Root and the file name with no checks, so Icon("Plus.svg") yields
        /// "/Assets/Icons/SizinTarifleriniz/Plus.svg". The Uri is marked relative and is resolved
        /// against the base of whatever loads it.
        /// </summary>
        private static System.Uri Icon(string fileName) =>
            new(Root + fileName, System.UriKind.Relative);

        public static readonly System.Uri Plus = Icon("Plus.svg");
        public static readonly System.Uri StatToplam = Icon("StatToplam.svg");
        public static readonly System.Uri StatBuCihaz = Icon("StatBuCihaz.svg");
        public static readonly System.Uri StatLisansli = Icon("StatLisansli.svg");
        public static readonly System.Uri StatSonGuncelleme = Icon("StatSonGuncelleme.svg");
        public static readonly System.Uri Search = Icon("Search.svg");
        public static readonly System.Uri ChevronDown = Icon("ChevronDown.svg");
        public static readonly System.Uri TrashBulk = Icon("TrashBulk.svg");
        public static readonly System.Uri Edit = Icon("Edit.svg");
        public static readonly System.Uri TrashRow = Icon("TrashRow.svg");
        public static readonly System.Uri Drug = Icon("Drug.svg");
        public static readonly System.Uri PagePrev = Icon("PagePrev.svg");
        public static readonly System.Uri PageNext = Icon("PageNext.svg");
    }
}
