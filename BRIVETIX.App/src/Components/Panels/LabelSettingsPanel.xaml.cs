/*
 * Maps the Etiket settings keys to the switches, phone text box and select controls found in the
 * panel, with Apply loading a value dictionary into them and Collect writing them back through
 * UygulamaAyarValueCodec. Controls are looked up once, mostly by position, so the order of
 * controls in the layout decides which key each one edits. Every access is null-guarded, so a
 * control that was not found is skipped on both load and save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Components.Panels;

public partial class LabelSettingsPanel : UserControl
{
    /// <summary>
    /// Filled by EnsureControls; any of these stays null if its lookup finds nothing.
    /// </summary>
    private SettingsMediumSwitchRow? _eczaneAdiToggle;
    private SettingsMediumSwitchRow? _eczaneTelefonToggle;
    private TextBox? _etiketteTelefonInput;
    private LabeledSelect? _standartTasarimSelect;
    private LabeledSelect? _yasliTasarimSelect;
    private SettingsCompactSelect? _hastaAdFormatSelect;
    private SettingsCompactSelect? _hastaSoyadFormatSelect;
    private SettingsCompactSelect? _doktorAdFormatSelect;
    private SettingsCompactSelect? _doktorSoyadFormatSelect;
    private SettingsCompactSelect? _doktorUnvanSelect;
    private SettingsCompactSelect? _tcDilSelect;
    private LabeledSelect? _kaydetKisayolSelect;

    public LabelSettingsPanel()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureControls();
    }

    /// <summary>
    /// The first switch doubles as the done marker: once it is found nothing is looked up again,
    /// and while it is missing every call repeats the whole search.
    /// </summary>
    public void EnsureControls()
    {
        if (_eczaneAdiToggle != null)
            return;

        // These two are located by the given text rather than by position, so the strings must
        // stay in step with the switches in the layout.
        _eczaneAdiToggle = this.FindMediumSwitch("Eczane adını");
        _eczaneTelefonToggle = this.FindMediumSwitch("Eczane telefon");
        _etiketteTelefonInput = this.FindTextBox(0);
        // LabeledSelect controls are taken in discovery order: the first feeds
        // Etiket.StandartTasarim, the second Etiket.YasliTasarim and the third
        // Etiket.KaydetKisayol; ElementAtOrDefault gives null rather than throwing when fewer
        // exist.
        _standartTasarimSelect = this.FindAll<LabeledSelect>().ElementAtOrDefault(0);
        _yasliTasarimSelect = this.FindAll<LabeledSelect>().ElementAtOrDefault(1);
        // Indices 0 to 5 map in order to HastaAdFormat, HastaSoyadFormat, DoktorAdFormat,
        // DoktorSoyadFormat, DoktorUnvan and TcDil, so inserting or reordering a compact select in
        // the layout shifts every later key.
        _hastaAdFormatSelect = this.FindCompactSelect(0);
        _hastaSoyadFormatSelect = this.FindCompactSelect(1);
        _doktorAdFormatSelect = this.FindCompactSelect(2);
        _doktorSoyadFormatSelect = this.FindCompactSelect(3);
        _doktorUnvanSelect = this.FindCompactSelect(4);
        _tcDilSelect = this.FindCompactSelect(5);
        _kaydetKisayolSelect = this.FindAll<LabeledSelect>().ElementAtOrDefault(2);
    }

    /// <summary>
    /// Each key is read with the same name Collect writes, so values round-trip; a control left
    /// null keeps whatever it already showed.
    /// </summary>
    public void Apply(IReadOnlyDictionary<string, string?> values)
    {
        EnsureControls();
        if (_eczaneAdiToggle != null)
            _eczaneAdiToggle.IsOn = UygulamaAyarValueCodec.ToBool("Etiket.EczaneAdiGoster", values);
        if (_eczaneTelefonToggle != null)
            _eczaneTelefonToggle.IsOn = UygulamaAyarValueCodec.ToBool("Etiket.EczaneTelefonGoster", values);
        if (_etiketteTelefonInput != null)
            _etiketteTelefonInput.Text = UygulamaAyarValueCodec.Resolve("Etiket.EtiketteTelefon", values);
        if (_standartTasarimSelect != null)
            _standartTasarimSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.StandartTasarim", values);
        if (_yasliTasarimSelect != null)
            _yasliTasarimSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.YasliTasarim", values);
        if (_hastaAdFormatSelect != null)
            _hastaAdFormatSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.HastaAdFormat", values);
        if (_hastaSoyadFormatSelect != null)
            _hastaSoyadFormatSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.HastaSoyadFormat", values);
        if (_doktorAdFormatSelect != null)
            _doktorAdFormatSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.DoktorAdFormat", values);
        if (_doktorSoyadFormatSelect != null)
            _doktorSoyadFormatSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.DoktorSoyadFormat", values);
        if (_doktorUnvanSelect != null)
            _doktorUnvanSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.DoktorUnvan", values);
        if (_tcDilSelect != null)
            _tcDilSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.TcDil", values);
        if (_kaydetKisayolSelect != null)
            _kaydetKisayolSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Etiket.KaydetKisayol", values);
    }

    /// <summary>
    /// Only found controls write their keys, so a value already in target for a missing control's
    /// key is left as it was.
    /// </summary>
    public void Collect(Dictionary<string, string?> target)
    {
        EnsureControls();
        if (_eczaneAdiToggle != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.EczaneAdiGoster", UygulamaAyarValueCodec.FromBool(_eczaneAdiToggle.IsOn));
        if (_eczaneTelefonToggle != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.EczaneTelefonGoster", UygulamaAyarValueCodec.FromBool(_eczaneTelefonToggle.IsOn));
        // Surrounding spaces are trimmed before saving; a null Text passes null on.
        if (_etiketteTelefonInput != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.EtiketteTelefon", _etiketteTelefonInput.Text?.Trim());
        // Selects save their SelectedIndex mapped back through FromSelectIndex with the same key
        // ToSelectIndex used in Apply, so the index-to-value mapping lives only in the codec.
        if (_standartTasarimSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.StandartTasarim",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.StandartTasarim", _standartTasarimSelect.SelectedIndex));
        if (_yasliTasarimSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.YasliTasarim",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.YasliTasarim", _yasliTasarimSelect.SelectedIndex));
        if (_hastaAdFormatSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.HastaAdFormat",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.HastaAdFormat", _hastaAdFormatSelect.SelectedIndex));
        if (_hastaSoyadFormatSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.HastaSoyadFormat",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.HastaSoyadFormat", _hastaSoyadFormatSelect.SelectedIndex));
        if (_doktorAdFormatSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.DoktorAdFormat",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.DoktorAdFormat", _doktorAdFormatSelect.SelectedIndex));
        if (_doktorSoyadFormatSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.DoktorSoyadFormat",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.DoktorSoyadFormat", _doktorSoyadFormatSelect.SelectedIndex));
        if (_doktorUnvanSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.DoktorUnvan",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.DoktorUnvan", _doktorUnvanSelect.SelectedIndex));
        if (_tcDilSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.TcDil",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.TcDil", _tcDilSelect.SelectedIndex));
        // A SelectedIndex of -1, meaning nothing is selected, is passed to the codec unchanged
        // like any other index.
        if (_kaydetKisayolSelect != null)
            UygulamaAyarValueCodec.Set(target, "Etiket.KaydetKisayol",
                UygulamaAyarValueCodec.FromSelectIndex("Etiket.KaydetKisayol", _kaydetKisayolSelect.SelectedIndex));
    }
}
