/*
 * Moves settings values between the settings form's controls and two string dictionaries, one for
 * firma scope and one for istemci scope. Apply pushes loaded values into the general controls and
 * into the label, printer and data-method panels. CollectAllFromControls reads the same controls
 * back and turns each dictionary into a list of AyarDegerItem. Both entry points call
 * EnsureResolved first, so control lookup happens lazily and once before any value is read or
 * written. General and printer settings use the istemci dictionary, while label and data-method
 * settings use firma.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Helpers;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services;

/// <summary>
/// An instance is bound to one FrmAyar, and its resolved flag covers only that form's controls.
/// </summary>
public sealed class FrmAyarUiBinder
{
    private readonly FrmAyar _form;
    /// <summary>
    /// Stays false until every resolve step has finished, so later Apply or Collect calls skip the
    /// lookups only after a full success.
    /// </summary>
    private bool _resolved;

    private readonly FrmAyarGeneralControls _general = new();

    public FrmAyarUiBinder(FrmAyar form) => _form = form;

    public void EnsureResolved()
    {
        if (_resolved) return;
        _general.Resolve(_form.GeneralSettingsPanel);
        _form.LabelSettingsPanel.EnsureControls();
        _form.DataMethodSectionControl.EnsureControls();
        // The flag is set last, so if any earlier step throws it stays false and the next call
        // repeats all three steps from the start.
        _resolved = true;
    }

    /// <summary>
    /// The firma values feed the label and data-method panels, and the istemci values feed the
    /// general controls and the printer panel; each target reads its own keys out of the dictionary
    /// it receives.
    /// </summary>
    public void Apply(IReadOnlyDictionary<string, string> firma, IReadOnlyDictionary<string, string> istemci)
    {
        EnsureResolved();
        ApplyGeneral(istemci);
        _form.LabelSettingsPanel.Apply(firma);
        _form.PrinterSettingsPanel.Apply(istemci);
        _form.DataMethodSectionControl.Apply(firma);
    }

    public (List<AyarDegerItem> FirmaItems, List<AyarDegerItem> IstemciItems) CollectAllFromControls()
    {
        EnsureResolved();

        // Keys are compared ignoring case, so keys that differ only in case name the same entry,
        // and the catalog lookups in ToAllItems match the same way.
        var firma = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
        var istemci = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        CollectGeneral(istemci);
        _form.LabelSettingsPanel.Collect(firma);
        _form.PrinterSettingsPanel.Collect(istemci);
        _form.DataMethodSectionControl.Collect(firma);

        // Each scope is expanded to its full panel-visible catalog list, so settings that no
        // control wrote still appear with their catalog default.
        return (
            ToAllItems(firma, UygulamaAyarKapsam.Firma),
            ToAllItems(istemci, UygulamaAyarKapsam.Istemci));
    }

    private void ApplyGeneral(IReadOnlyDictionary<string, string> values)
    {
        // Every general control is loaded from the istemci dictionary through the codec, and the
        // select indices come from ToSelectIndex keyed by the setting name.
        _general.WindowsBaslatToggle.IsOn = UygulamaAyarValueCodec.ToBool("Genel.WindowsIleBaslat", values);
        _general.AcTokSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Genel.AcTokBilgilendirmeTuru", values);
        _general.PeriiyotSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Genel.PeriiyotListelemeTuru", values);
        _general.BildirimYonuSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Genel.BildirimYonu", values);
        // The two second-count steppers pass 5 and 30 as the third argument to ToInt.
        _general.ReceteMesajSureStepper.Value = UygulamaAyarValueCodec.ToInt("Genel.ReceteMesajBildirimSuresiSn", values, 5);
        _general.EldenSatisSureStepper.Value = UygulamaAyarValueCodec.ToInt("Genel.EldenSatisBeklemeSuresiSn", values, 30);
        _general.EButonuGosterToggle.IsOn = UygulamaAyarValueCodec.ToBool("Genel.EButonuGoruntulensin", values);
        _general.EButonuSonReceteToggle.IsOn = UygulamaAyarValueCodec.ToBool("Genel.EButonuSonReceteyiGoruntulesin", values);
        _general.ReceteSesliUyariToggle.IsOn = UygulamaAyarValueCodec.ToBool("Genel.ReceteBildirimSesliUyari", values);
    }

    /// <summary>
    /// Writes back the same nine keys that ApplyGeneral reads. Toggles go through FromBool, selects
    /// through FromSelectIndex (which also takes the key), and stepper values through ToString.
    /// </summary>
    private void CollectGeneral(Dictionary<string, string> target)
    {
        UygulamaAyarValueCodec.Set(target, "Genel.WindowsIleBaslat", UygulamaAyarValueCodec.FromBool(_general.WindowsBaslatToggle.IsOn));
        UygulamaAyarValueCodec.Set(target, "Genel.AcTokBilgilendirmeTuru", UygulamaAyarValueCodec.FromSelectIndex("Genel.AcTokBilgilendirmeTuru", _general.AcTokSelect.SelectedIndex));
        UygulamaAyarValueCodec.Set(target, "Genel.PeriiyotListelemeTuru", UygulamaAyarValueCodec.FromSelectIndex("Genel.PeriiyotListelemeTuru", _general.PeriiyotSelect.SelectedIndex));
        UygulamaAyarValueCodec.Set(target, "Genel.BildirimYonu", UygulamaAyarValueCodec.FromSelectIndex("Genel.BildirimYonu", _general.BildirimYonuSelect.SelectedIndex));
        UygulamaAyarValueCodec.Set(target, "Genel.ReceteMesajBildirimSuresiSn", _general.ReceteMesajSureStepper.Value.ToString());
        UygulamaAyarValueCodec.Set(target, "Genel.EldenSatisBeklemeSuresiSn", _general.EldenSatisSureStepper.Value.ToString());
        UygulamaAyarValueCodec.Set(target, "Genel.EButonuGoruntulensin", UygulamaAyarValueCodec.FromBool(_general.EButonuGosterToggle.IsOn));
        UygulamaAyarValueCodec.Set(target, "Genel.EButonuSonReceteyiGoruntulesin", UygulamaAyarValueCodec.FromBool(_general.EButonuSonReceteToggle.IsOn));
        UygulamaAyarValueCodec.Set(target, "Genel.ReceteBildirimSesliUyari", UygulamaAyarValueCodec.FromBool(_general.ReceteSesliUyariToggle.IsOn));
    }

    /// <summary>
    /// The list is built in two parts. The first part has one item per panel-visible catalog entry
    /// of this scope, using the trimmed collected value, or the catalog default when the key is
    /// missing or blank (for example "  7 " gives "7", and "  " gives VarsayilanDeger). The second
    /// part adds every collected key the catalog does not know, with its value unchanged. Keys that
    /// the catalog knows but that are not panel-visible in this scope are dropped.
    /// </summary>
    private static List<AyarDegerItem> ToAllItems(Dictionary<string, string> values, UygulamaAyarKapsam kapsam) =>
        UygulamaAyarCatalog.GetPanelVisibleByKapsam(kapsam)
            .Select(t => new AyarDegerItem
            {
                SystemAd = t.SystemAd,
                Deger = values.TryGetValue(t.SystemAd, out var v) && !string.IsNullOrWhiteSpace(v) ? v.Trim() : t.VarsayilanDeger
            })
            .Concat(values.Where(kv => !UygulamaAyarCatalog.TryGet(kv.Key, out _))
                .Select(kv => new AyarDegerItem { SystemAd = kv.Key, Deger = kv.Value }))
            .ToList();
}
