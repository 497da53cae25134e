using BRIVETIX.Shared.UygulamaGuncelleme;

namespace BRIVETIX.Shared.Constants;

/// <summary>
/// Defaults of an installer version row: the release channel, platform and architecture that
/// UygulamaGuncelleme normalizes to when nothing else is given.
/// </summary>
public static class AppConstants
{
    public const string GuncellemeKanalStable = UygulamaGuncellemeKanal.Prod;
    public const string GuncellemePlatformWin = UygulamaGuncellemePlatform.Windows;
    public const string GuncellemeArch64 = UygulamaGuncellemeArch.X64;
}
