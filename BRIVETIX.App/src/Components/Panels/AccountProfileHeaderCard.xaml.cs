/*
 * The account page's header: the profile photo with its edit badge, the pharmacy and pharmacist
 * names, the licence badge and the package and last-update chips. The page fills the texts and the
 * badge directly; a click on the photo or on the badge is raised as AvatarClick or AvatarEditClick.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Components.Panels;

public partial class AccountProfileHeaderCard : UserControl
{
    private bool _initialized;

    public AccountProfileHeaderCard()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler? AvatarClick;

    public event RoutedEventHandler? AvatarEditClick;

    /// <summary>Wires the photo and badge clicks and shows the current photo; runs once.</summary>
    public void EnsureInitialized()
    {
        if (_initialized)
            return;

        _initialized = true;
        AvatarEditIcon.Source = new Uri(AccountPageTokens.AvatarEditIconPath, UriKind.Relative);
        AvatarHost.MouseLeftButtonUp += (_, e) => AvatarClick?.Invoke(this, e);
        AvatarEditButton.MouseLeftButtonUp += (_, e) =>
        {
            // Handled here, so the photo under the badge does not also report a click.
            e.Handled = true;
            AvatarEditClick?.Invoke(this, e);
        };
        ApplyProfileImage();
    }

    /// <summary>Shows the loaded profile photo, or the default avatar while there is none.</summary>
    public void ApplyProfileImage()
    {
        ProfilFotoProvider.ApplyToBrush(
            AvatarBrush,
            ProfilFotoProvider.Current.CurrentImage
                ?? new BitmapImage(new Uri("pack://application:,,," + AccountPageTokens.ProfileAvatarImagePath)));
    }
}
