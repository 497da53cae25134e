/*
 * The account page's pharmacy card: pharmacy name, pharmacist name and GLN fields, which the page
 * reads and fills directly.
 */
using System;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public partial class AccountPharmacyInfoCard : UserControl
{
    private bool _initialized;

    public AccountPharmacyInfoCard()
    {
        InitializeComponent();
    }

    /// <summary>Sets the section icon and the GLN mask; runs once.</summary>
    public void EnsureInitialized()
    {
        if (_initialized)
            return;

        _initialized = true;
        SectionIcon.Source = new Uri(AccountPageTokens.PharmacySectionIconPath, UriKind.Relative);
        GlnField.MaskKind = SettingsTextFieldMaskKind.Gln;
    }
}
