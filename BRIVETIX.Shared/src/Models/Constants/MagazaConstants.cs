namespace BRIVETIX.Shared.Models.Constants;

/// <summary>
/// Defaults of the store admin save requests. The media type is the image kind of
/// MagazaUrunMedyaTip; the slide channel and stock state are not part of this repository and
/// hold their own names.
/// </summary>
public static class MagazaConstants
{
    public static class SlaytKanal
    {
        public const string Magaza = nameof(Magaza);
    }

    public static class MedyaTip
    {
        public const string Gorsel = MagazaUrunMedyaTip.Image;
    }

    public static class StokDurum
    {
        public const string Stokta = nameof(Stokta);
    }
}
