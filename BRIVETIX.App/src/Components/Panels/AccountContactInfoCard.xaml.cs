/*
 * The account page's contact card: phone, mobile, e-mail, province, district and address, which
 * the page reads and fills directly.
 */
using System;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public partial class AccountContactInfoCard : UserControl
{
    private bool _initialized;

    public AccountContactInfoCard()
    {
        InitializeComponent();
    }

    /// <summary>Sets the section icon, the phone masks and the multi-line address; runs once.</summary>
    public void EnsureInitialized()
    {
        if (_initialized)
            return;

        _initialized = true;
        SectionIcon.Source = new Uri(AccountPageTokens.ContactSectionIconPath, UriKind.Relative);
        TelefonField.MaskKind = SettingsTextFieldMaskKind.PhoneTr;
        CepTelefonField.MaskKind = SettingsTextFieldMaskKind.PhoneTr;
        AdresField.IsMultiline = true;
    }
}
