/*
 * Fills the account page from a loaded account record, lets the user edit and save it, and starts
 * licence renewal. ReloadAsync wires the cards once through EnsurePageInitializedAsync, loads the
 * account and the province list, and pushes both into the cards through ApplyFromServiceAsync.
 * Saving reads the cards back, validates them locally, sends an update request and refills the
 * form from the service's current record on success. A province change reloads the district picker
 * through OnIlSelectedAsync, which _isApplyingIlIlce and _activeIlNo keep quiet while the form
 * sets the pickers itself. Renewal runs package list, confirmation dialog, order creation and
 * payment dialog in that order, and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Config;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Forms;

public partial class FrmHesap : UserControl
{
    /// <summary>
    /// Shared by HighlightField for text fields and search selects; ClearFieldHighlights puts the
    /// token brush back.
    /// </summary>
    private static readonly Brush FieldBorderError = new SolidColorBrush(Color.FromRgb(220, 38, 38));
    /// <summary>
    /// Anchored at both ends, so only exactly 13 digits pass. A blank GLN is skipped before this
    /// check, so leaving it empty is allowed.
    /// </summary>
    private static readonly Regex GlnRegex = new(@"^\d{13}$", RegexOptions.Compiled);

    /// <summary>
    /// _service.Current is the record every Apply method reads, both after loading and after a
    /// successful save.
    /// </summary>
    private readonly HesapService _service = new();
    private readonly HesapIlIlceService _ilIlceService = new();
    private readonly LisansYenilemeService _lisansYenilemeService = new();

    /// <summary>
    /// _isLoading blocks overlapping reloads. _reloadQueued records that a forced reload arrived
    /// meanwhile, so it runs once the current load ends.
    /// </summary>
    private bool _isLoading;
    private bool _reloadQueued;
    private bool _isSaving;
    /// <summary>
    /// _isApplyingIlIlce is true while ApplyIlIlceSelectionAsync fills the pickers, so the province
    /// change handler ignores those changes. _activeIlNo holds the province whose districts are
    /// shown, so choosing the same one again does not reload them.
    /// </summary>
    private bool _isApplyingIlIlce;
    /// <summary>
    /// Set once the card handlers are attached, so they are never subscribed twice.
    /// </summary>
    private bool _isPageInitialized;
    private int? _activeIlNo;

    public FrmHesap()
    {
        InitializeComponent();
        // WPF can raise Loaded more than once for the same control, and each time triggers a
        // reload. The init flag keeps handler wiring to a single pass.
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await ReloadAsync();
    }

    /// <summary>
    /// Runs the one-time card setup at Loaded dispatcher priority. The flag is checked again inside
    /// the callback because two calls can both pass the outer check before the queued callback
    /// runs.
    /// </summary>
    private Task EnsurePageInitializedAsync()
    {
        if (_isPageInitialized)
        {
            return Task.CompletedTask;
        }

        return Dispatcher.InvokeAsync(() =>
        {
            if (_isPageInitialized)
            {
                return;
            }

            ProfileHeader.EnsureInitialized();
            PharmacyCard.EnsureInitialized();
            ContactCard.EnsureInitialized();
            LicenseCard.EnsureInitialized();

            // OnIlSelectedAsync catches district load errors itself, so this async handler does
            // not let them escape.
            ContactCard.IlSelect.SelectionChanged += async (_, _) => await OnIlSelectedAsync();
            // The avatar tasks are discarded and run without being awaited.
            ProfileHeader.AvatarClick += (_, _) => _ = ProfilFotoActionService.HandleAvatarClickAsync(this);
            ProfileHeader.AvatarEditClick += (_, _) => _ = ProfilFotoActionService.HandleAvatarEditClickAsync(this);

            _isPageInitialized = true;
        }, System.Windows.Threading.DispatcherPriority.Loaded).Task;
    }

    /// <summary>
    /// A call made while a load is running is dropped unless force is true. Any number of forced
    /// calls in that window queue exactly one follow-up reload.
    /// </summary>
    public async Task ReloadAsync(bool force = false)
    {
        if (_isLoading)
        {
            if (force)
            {
                _reloadQueued = true;
            }
            return;
        }

        await EnsurePageInitializedAsync();
        if (!_isPageInitialized)
        {
            return;
        }

        _isLoading = true;
        try
        {
            // Order matters: ApplyFromServiceAsync reads both _service.Current and
            // _ilIlceService.Iller, so both loads must finish first.
            await _service.LoadAsync();
            await _ilIlceService.LoadIllerAsync();
            await ApplyFromServiceAsync();
        }
        catch (Exception ex)
        {
            var errorDetail = AppErrorDetail.FromException(ex, "FrmHesap.Load", "Hesap bilgileri yuklenemedi.");
            AppNotificationService.ShowWarning(this, "Hesabim", "Hesap bilgileri yuklenemedi.", errorDetail);
        }
        finally
        {
            // Cleared before the queued reload, so the recursive call is not dropped by its own
            // _isLoading check.
            _isLoading = false;

            if (_reloadQueued)
            {
                _reloadQueued = false;
                await ReloadAsync(force: true);
            }
        }
    }

    /// <summary>
    /// Discards edits by reloading from the service. The call is not forced, so it is ignored while
    /// a load is already running.
    /// </summary>
    private async void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        await ReloadAsync();
    }

    private async void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        // Save is refused while a save is running, before a successful load, or when the record is
        // not editable. Only the last case tells the user why.
        var data = _service.Current;
        if (_isSaving || !_service.IsLoaded || data is null || !data.Duzenlenebilir)
        {
            if (data is not null && !data.Duzenlenebilir)
            {
                var errorDetail = AppErrorDetail.Create("FrmHesap.Save", "Hesap bilgileri duzenlenemiyor.", "Istemci icin eczane tanimli degil.");
                AppNotificationService.ShowWarning(this, "Hesabim", "Hesap bilgileri duzenlenemiyor.", errorDetail);
            }
            return;
        }

        // Only GLN, e-mail and the pickers are checked locally. Names, address and phones are sent
        // as typed, apart from trimming and phone normalisation.
        var (eczaciAdi, eczaciSoyadi) = SplitEczaciAdSoyad(PharmacyCard.EczaciAdSoyadField.Text);

        var ePosta = string.IsNullOrWhiteSpace(ContactCard.EPostaField.Text) ? null : ContactCard.EPostaField.Text.Trim();
        // A blank GLN becomes null, which the validator treats as not entered.
        var gln = string.IsNullOrWhiteSpace(PharmacyCard.GlnField.UnmaskedText) ? null : PharmacyCard.GlnField.UnmaskedText;

        // Old highlights are cleared first, so only the field that fails this attempt stays
        // marked.
        ClearFieldHighlights();
        if (!TryValidateBeforeSave(gln, ePosta, ContactCard.IlSelect.SelectedItem, out var validationError, out var invalidField))
        {
            HighlightField(invalidField);
            AppNotificationService.ShowWarning(this, "Hesabim", validationError);
            return;
        }

        // Empty phones are sent as empty strings, while empty GLN and e-mail are sent as null.
        // Province and district are sent by number, or null when nothing is selected.
        var request = new ClientHesapUpdateRequest
        {
            Gln = gln,
            EczaneAd = PharmacyCard.EczaneAdField.Text.Trim(),
            EczaciAd = eczaciAdi,
            EczaciSoyad = eczaciSoyadi,
            Telefon = string.IsNullOrWhiteSpace(ContactCard.TelefonField.UnmaskedText) ? string.Empty : SettingsInputMaskHelper.NormalizePhoneForStorage(ContactCard.TelefonField.UnmaskedText),
            CepTelefon = string.IsNullOrWhiteSpace(ContactCard.CepTelefonField.UnmaskedText) ? string.Empty : SettingsInputMaskHelper.NormalizePhoneForStorage(ContactCard.CepTelefonField.UnmaskedText),
            EPosta = ePosta,
            Adres = ContactCard.AdresField.Text.Trim(),
            Il = ContactCard.IlSelect.SelectedItem?.No,
            Ilce = ContactCard.IlceSelect.SelectedItem?.No
        };

        // The flag and the disabled button together block a second save until this one finishes.
        _isSaving = true;
        FooterActionBar.IsSaveEnabled = false;
        try
        {
            var result = await _service.SaveAsync(request);
            if (result.Success)
            {
                // On success the fields are refilled from _service.Current rather than kept as
                // typed.
                await ApplyFromServiceAsync();
                AppNotificationService.ShowSuccess(this, "Hesabim", "Hesap bilgileri kaydedildi.");
                return;
            }

            var errorMessage = result.ErrorMessage ?? "Kaydetme basarisiz.";
            // Server-side field errors are mapped onto the matching inputs by field name.
            HighlightValidationFields(result.Errors);
            // The technical detail is attached only in development.
            var errorDetail = AppEnvironment.IsDevelopment ? AppErrorDetail.Create("FrmHesap.Save", errorMessage, errorMessage) : null;
            AppNotificationService.ShowWarning(this, "Hesabim", errorMessage, errorDetail);
        }
        catch (Exception ex)
        {
            var errorDetail = AppErrorDetail.FromException(ex, "FrmHesap.Save", "Kaydetme hatasi.");
            AppNotificationService.ShowError(this, "Hesabim", "Kaydetme hatasi.", errorDetail);
        }
        finally
        {
            _isSaving = false;
            // Taken from the current record rather than set to true, so a record that is not
            // editable keeps Save disabled.
            FooterActionBar.IsSaveEnabled = _service.Current?.Duzenlenebilir ?? false;
        }
    }

    private async void RenewButton_Click(object sender, RoutedEventArgs e)
    {
        var data = _service.Current;
        if (data is null)
        {
            AppNotificationService.ShowWarning(this, "Lisans Yenileme", "Hesap bilgileri yuklenemedi.");
            return;
        }

        // The dialogs need an owner window. If the control is not inside one, renewal stops
        // without a message.
        var owner = Window.GetWindow(this);
        if (owner is null)
        {
            return;
        }

        var (okPackages, paketError, paketler) = await _lisansYenilemeService.GetPaketlerAsync();
        if (!okPackages || paketler is null)
        {
            AppNotificationService.ShowWarning(this, "Lisans Yenileme", paketError ?? "Lisans paketleri yuklenemedi.");
            return;
        }

        // A cancelled dialog or a package id of zero or less ends the flow without a message.
        var (confirmed, paketId) = FrmLisansYenilemeOnayDialog.Show(owner, data.FirmaAd, paketler);
        if (!confirmed || paketId <= 0)
        {
            return;
        }

        try
        {
            var (ok, error, siparis) = await _lisansYenilemeService.CreateSiparisAsync(paketId);
            if (!ok || siparis == null)
            {
                AppNotificationService.ShowWarning(this, "Lisans Yenileme", error ?? "Siparis olusturulamadi.");
                return;
            }

            if (string.IsNullOrWhiteSpace(siparis.OdemeUrl))
            {
                AppNotificationService.ShowWarning(this, "Lisans Yenileme", "Odeme baglantisi olusturulamadi.");
                return;
            }

            // True means payment finished and the page reloads. Otherwise, when havaleKaydedildi
            // is set, only an info message is shown and nothing reloads. If neither holds, the
            // flow ends silently.
            if (FrmLisansOdemeDialog.Show(owner, siparis.OdemeUrl, out var havaleKaydedildi))
            {
                AppNotificationService.ShowSuccess(this, "Lisans Yenileme", "Odeme tamamlandi. Lisans bilgileri guncelleniyor.");
                await ReloadAsync();
            }
            else if (havaleKaydedildi)
            {
                AppNotificationService.ShowInfo(this, "Lisans Yenileme", "Havale bildiriminiz alindi. Onay sonrasi lisansiniz uzatilacaktir.");
            }
        }
        catch (Exception ex)
        {
            var errorDetail = AppErrorDetail.FromException(ex, "FrmHesap.LisansYenileme", "Lisans yenileme baslatilamadi.");
            AppNotificationService.ShowError(this, "Lisans Yenileme", "Lisans yenileme baslatilamadi.", errorDetail);
        }
    }

    /// <summary>
    /// Ignores changes made by ApplyIlIlceSelectionAsync and repeats of the active province.
    /// Otherwise it empties and disables the district picker before loading, so a district from the
    /// previous province can't stay selected.
    /// </summary>
    private async Task OnIlSelectedAsync()
    {
        if (_isApplyingIlIlce)
        {
            return;
        }

        var il = ContactCard.IlSelect.SelectedItem;
        var ilNo = il?.No;
        if (ilNo == _activeIlNo)
        {
            return;
        }

        // Set before the await, so another change event for the same province during the load is
        // ignored.
        _activeIlNo = ilNo;
        ContactCard.IlceSelect.IsEnabled = false;
        ContactCard.IlceSelect.SetItemsAndSelect(Array.Empty<IlIlceLookupItem>());

        // Clearing the province leaves the district picker empty and disabled.
        if (il is null)
        {
            return;
        }

        try
        {
            var ilceler = await _ilIlceService.LoadIlcelerAsync(il.No);
            if (_activeIlNo != ilNo)
            {
                return;
            }

            ContactCard.IlceSelect.SetItemsAndSelect(ilceler);
            // Re-enabled only when the record is editable, as SetEditable does.
            ContactCard.IlceSelect.IsEnabled = _service.Current?.Duzenlenebilir ?? false;
        }
        catch (Exception ex)
        {
            var errorDetail = AppErrorDetail.FromException(ex, "FrmHesap.IlceLoad", "Ilce listesi yuklenemedi.");
            AppNotificationService.ShowWarning(this, "Hesabim", "Ilce listesi yuklenemedi.", errorDetail);
        }
    }

    /// <summary>
    /// This is the only path from _service.Current into the cards. A null record blanks the page
    /// and makes it read-only.
    /// </summary>
    private async Task ApplyFromServiceAsync()
    {
        var data = _service.Current;
        if (data is null)
        {
            ApplyHeaderEmpty();
            ClearFormFields();
            FooterActionBar.IsSaveEnabled = false;
            SetEditable(false);
            return;
        }

        ApplyHeader(data);
        ProfileHeader.ApplyProfileImage();
        ApplyPharmacyFields(data);
        ApplyContactFields(data);
        ApplyLicensePanel(data);
        // Awaited before SetEditable, so the district picker's enabled state is computed with the
        // province already selected.
        await ApplyIlIlceSelectionAsync(data);

        SetEditable(data.Duzenlenebilir);
        FooterActionBar.IsSaveEnabled = data.Duzenlenebilir;
    }

    /// <summary>
    /// The flag stops the province handler from starting its own district load while the pickers
    /// are set here. _activeIlNo is set in finally, so it is updated even when the district load
    /// throws into ReloadAsync's catch.
    /// </summary>
    private async Task ApplyIlIlceSelectionAsync(ClientHesapResponse data)
    {
        _isApplyingIlIlce = true;
        try
        {
            ContactCard.IlSelect.SetItemsAndSelect(_ilIlceService.Iller, data.IlNo, data.IlAd);

            // A null, zero or negative province number counts as no province and leaves the
            // district list empty.
            if (data.IlNo is > 0)
            {
                ContactCard.IlceSelect.IsEnabled = false;
                ContactCard.IlceSelect.SetItemsAndSelect(Array.Empty<IlIlceLookupItem>());
                var ilceler = await _ilIlceService.LoadIlcelerAsync(data.IlNo.Value);
                ContactCard.IlceSelect.SetItemsAndSelect(ilceler, data.IlceNo, data.IlceAd);
            }
            else
            {
                ContactCard.IlceSelect.SetItemsAndSelect(Array.Empty<IlIlceLookupItem>());
            }
        }
        finally
        {
            _isApplyingIlIlce = false;
            _activeIlNo = data.IlNo;
        }
    }

    private void ApplyHeader(ClientHesapResponse data)
    {
        ProfileHeader.FirmaAdText.Text = string.IsNullOrWhiteSpace(data.FirmaAd) ? "—" : data.FirmaAd;
        ProfileHeader.EczaciAdSoyadText.Text = string.IsNullOrWhiteSpace(data.EczaciAdSoyad) ? "—" : data.EczaciAdSoyad;
        ProfileHeader.PaketText.Text = string.IsNullOrWhiteSpace(data.LisansPaketAd) ? "—" : data.LisansPaketAd;
        // A fixed format with invariant culture shows the date the same on every system locale. A
        // missing date shows a dash.
        ProfileHeader.SonGuncellemeText.Text = data.SonGuncellemeTarih?.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) ?? "—";

        ApplyLisansBadge(data);
    }

    /// <summary>
    /// Shows LISANS YOK with the same brush values as the Dolmus case of ApplyLisansBadge.
    /// </summary>
    private void ApplyHeaderEmpty()
    {
        ProfileHeader.FirmaAdText.Text = "—";
        ProfileHeader.EczaciAdSoyadText.Text = "—";
        ProfileHeader.PaketText.Text = "—";
        ProfileHeader.SonGuncellemeText.Text = "—";
        ProfileHeader.LisansBadgeText.Text = "LISANS YOK";
        ProfileHeader.LisansBadge.Background = new SolidColorBrush(Color.FromRgb(254, 226, 226));
        ProfileHeader.LisansBadgeText.Foreground = new SolidColorBrush(Color.FromRgb(185, 28, 28));
    }

    private void ApplyPharmacyFields(ClientHesapResponse data)
    {
        PharmacyCard.GlnField.Text = data.Gln ?? string.Empty;
        // Falls back to FirmaAd when the record has no pharmacy name.
        PharmacyCard.EczaneAdField.Text = data.EczaneAd ?? data.FirmaAd ?? string.Empty;
        // The prefix is removed before display, and SplitEczaciAdSoyad strips it again on save.
        PharmacyCard.EczaciAdSoyadField.Text = StripEczPrefix(data.EczaciAdSoyad) ?? string.Empty;
    }

    private void ApplyContactFields(ClientHesapResponse data)
    {
        ContactCard.TelefonField.Text = data.Telefon ?? string.Empty;
        ContactCard.CepTelefonField.Text = data.CepTelefon ?? string.Empty;
        ContactCard.EPostaField.Text = data.EPosta ?? string.Empty;
        ContactCard.AdresField.Text = data.Adres ?? string.Empty;
    }

    /// <summary>
    /// The district picker is enabled only while a province is selected, because its items come
    /// from that province.
    /// </summary>
    private void SetEditable(bool editable)
    {
        PharmacyCard.GlnField.IsReadOnly = !editable;
        PharmacyCard.EczaneAdField.IsReadOnly = !editable;
        PharmacyCard.EczaciAdSoyadField.IsReadOnly = !editable;
        ContactCard.TelefonField.IsReadOnly = !editable;
        ContactCard.CepTelefonField.IsReadOnly = !editable;
        ContactCard.EPostaField.IsReadOnly = !editable;
        ContactCard.AdresField.IsReadOnly = !editable;
        ContactCard.IlSelect.IsEnabled = editable;
        ContactCard.IlceSelect.IsEnabled = editable && ContactCard.IlSelect.SelectedItem is not null;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so each attempt reports one field. Blank
    /// GLN and e-mail pass.
    /// </summary>
    private bool TryValidateBeforeSave(
        string? gln,
        string? ePosta,
        IlIlceLookupItem? il,
        out string message,
        out FrameworkElement? field)
    {
        if (!string.IsNullOrWhiteSpace(gln) && !GlnRegex.IsMatch(gln))
        {
            message = "GLN 13 haneli sayisal olmalidir.";
            field = PharmacyCard.GlnField;
            return false;
        }

        if (!string.IsNullOrWhiteSpace(ePosta) && !new EmailAddressAttribute().IsValid(ePosta))
        {
            message = "Gecerli bir e-posta adresi giriniz.";
            field = ContactCard.EPostaField;
            return false;
        }

        // Catches text typed into the province search that matches no item: il is null but
        // DisplayText is not blank. An untouched empty picker passes.
        if (il is null && !string.IsNullOrWhiteSpace(ContactCard.IlSelect.DisplayText))
        {
            message = "Gecerli bir il seciniz.";
            field = ContactCard.IlSelect;
            return false;
        }

        // The same rule for districts, checked only when a province is selected.
        if (ContactCard.IlSelect.SelectedItem is not null
            && ContactCard.IlceSelect.SelectedItem is null
            && !string.IsNullOrWhiteSpace(ContactCard.IlceSelect.DisplayText))
        {
            message = "Gecerli bir ilce seciniz.";
            field = ContactCard.IlceSelect;
            return false;
        }

        message = string.Empty;
        field = null;
        return true;
    }

    private void ClearFieldHighlights()
    {
        PharmacyCard.GlnField.ValueBorder.BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
        ContactCard.EPostaField.ValueBorder.BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
        ContactCard.IlSelect.OuterBorder.BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
        ContactCard.IlceSelect.OuterBorder.BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
    }

    /// <summary>
    /// Fields of other types, and search selects without an OuterBorder, are left unchanged.
    /// </summary>
    private void HighlightField(FrameworkElement? field)
    {
        switch (field)
        {
            case SettingsTextField settingsTextField:
                settingsTextField.ValueBorder.BorderBrush = FieldBorderError;
                break;
            case LabeledSearchSelect searchSelect when searchSelect.OuterBorder is not null:
                searchSelect.OuterBorder.BorderBrush = FieldBorderError;
                break;
        }
    }

    /// <summary>
    /// Matches field names by case-insensitive substring. Ilce is tested before Il because every
    /// name containing Ilce also contains Il; for example "IlceNo" marks only the district picker.
    /// Each error marks at most one field, and names that match nothing are ignored.
    /// </summary>
    private void HighlightValidationFields(IReadOnlyList<ValidationErrorItem>? errors)
    {
        if (errors is not { Count: > 0 })
        {
            return;
        }

        foreach (var error in errors)
        {
            var field = error.Field ?? string.Empty;
            if (field.Contains("Gln", StringComparison.OrdinalIgnoreCase))
            {
                HighlightField(PharmacyCard.GlnField);
                continue;
            }

            if (field.Contains("EPosta", StringComparison.OrdinalIgnoreCase)
                || field.Contains("Eposta", StringComparison.OrdinalIgnoreCase))
            {
                HighlightField(ContactCard.EPostaField);
                continue;
            }

            if (field.Contains("Ilce", StringComparison.OrdinalIgnoreCase))
            {
                HighlightField(ContactCard.IlceSelect);
                continue;
            }

            // Anything left that contains "il" marks the province picker, for example "IlNo".
            if (field.Contains("Il", StringComparison.OrdinalIgnoreCase))
            {
                HighlightField(ContactCard.IlSelect);
            }
        }
    }

    /// <summary>
    /// Only the exact, case-sensitive strings Aktif and Dolmus get their own badge. Any other
    /// value, including null, falls through to LISANS YOK.
    /// </summary>
    private void ApplyLisansBadge(ClientHesapResponse data)
    {
        switch (data.LisansDurum)
        {
            case "Aktif":
                ProfileHeader.LisansBadgeText.Text = "AKTIF LISANS";
                ProfileHeader.LisansBadge.Background = new SolidColorBrush(Color.FromRgb(220, 252, 231));
                ProfileHeader.LisansBadgeText.Foreground = new SolidColorBrush(Color.FromRgb(21, 128, 61));
                break;
            case "Dolmus":
                ProfileHeader.LisansBadgeText.Text = "LISANS SURESI DOLDU";
                ProfileHeader.LisansBadge.Background = new SolidColorBrush(Color.FromRgb(254, 226, 226));
                ProfileHeader.LisansBadgeText.Foreground = new SolidColorBrush(Color.FromRgb(185, 28, 28));
                break;
            default:
                ProfileHeader.LisansBadgeText.Text = "LISANS YOK";
                ProfileHeader.LisansBadge.Background = new SolidColorBrush(Color.FromRgb(241, 245, 249));
                ProfileHeader.LisansBadgeText.Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139));
                break;
        }
    }

    /// <summary>
    /// Example: a total of 365 and 65 days left gives used 300, a ratio of 300/365 ≈ 0.82, and
    /// shows 65. With −10 left, the shown count is 0, used is 365 and the bar is full.
    /// </summary>
    private void ApplyLicensePanel(ClientHesapResponse data)
    {
        // A missing remaining-days value counts as 0.
        var kalanGun = data.LisansKalanGun ?? 0;
        // Only the exact value Yok shows a dash and an empty bar; it returns before the progress
        // math.
        if (data.LisansDurum == "Yok")
        {
            LicenseCard.KalanGunText.Text = "—";
            LicenseCard.YenilemeText.Text = "Lisans tanimi bulunamadi";
            LicenseCard.LicenseProgress.Progress = 0;
            return;
        }

        LicenseCard.KalanGunText.Text = Math.Max(0, kalanGun).ToString(CultureInfo.InvariantCulture);
        LicenseCard.YenilemeText.Text = data.YenilemeIndirimMetni
            ?? (kalanGun < 0 ? "Lisansinizi yenileyin" : "Lisans sureniz devam ediyor");

        // A missing total defaults to 365. A total of zero or less gives an empty bar instead of
        // dividing by zero.
        var totalDays = data.LisansToplamGun ?? 365;
        var usedDays = totalDays - Math.Max(0, kalanGun);
        var ratio = totalDays > 0 ? Math.Clamp((double)usedDays / totalDays, 0, 1) : 0;
        LicenseCard.LicenseProgress.Progress = ratio;
    }

    /// <summary>
    /// Used only when there is no record; it also resets the licence card.
    /// </summary>
    private void ClearFormFields()
    {
        PharmacyCard.GlnField.Text = string.Empty;
        PharmacyCard.EczaneAdField.Text = string.Empty;
        PharmacyCard.EczaciAdSoyadField.Text = string.Empty;
        ContactCard.TelefonField.Text = string.Empty;
        ContactCard.CepTelefonField.Text = string.Empty;
        ContactCard.EPostaField.Text = string.Empty;
        ContactCard.AdresField.Text = string.Empty;
        ContactCard.IlSelect.ClearSelection();
        ContactCard.IlceSelect.ClearSelection();
        ContactCard.IlceSelect.SetItemsAndSelect(Array.Empty<IlIlceLookupItem>());
        LicenseCard.KalanGunText.Text = "—";
        LicenseCard.YenilemeText.Text = string.Empty;
        LicenseCard.LicenseProgress.Progress = 0;
    }

    /// <summary>
    /// Returns an empty string, never null, for blank input. A leading "Ecz." in any letter case is
    /// dropped along with the whitespace after it, so "ecz.  A B" gives "A B".
    /// </summary>
    private static string? StripEczPrefix(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return string.Empty;
        }

        return value.StartsWith("Ecz.", StringComparison.OrdinalIgnoreCase)
            ? value.Substring(4).TrimStart()
            : value;
    }

    /// <summary>
    /// The first word is the first name, and the remaining words joined by single spaces form the
    /// surname. "Ecz. A B C" gives ("A", "B C"), a single word gives (word, null), and blank input
    /// gives (null, null).
    /// </summary>
    private static (string? eczaciAdi, string? eczaciSoyadi) SplitEczaciAdSoyad(string? text)
    {
        var full = StripEczPrefix(text)?.Trim();
        if (string.IsNullOrWhiteSpace(full))
        {
            return (null, null);
        }

        var parts = full.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 1)
        {
            return (parts[0], null);
        }

        return (parts[0], string.Join(' ', parts.Skip(1)));
    }
}
