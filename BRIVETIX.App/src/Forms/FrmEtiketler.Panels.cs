/*
 * Switches the visible workspace. Each Show method collapses every other panel, makes its own
 * panel visible through SetPanelState, records its key in _activeTabKey and starts that panel's
 * reload or activation without awaiting it. The animate flag is computed from _activeTabKey before
 * the field is overwritten, so a panel fades in only when reached from a different key; showing
 * the current panel again just snaps it to full opacity. Collapsing never animates, so the animate
 * arguments on the inactive calls have no effect. The methods set WPF element properties directly,
 * so they must run on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler
    {
        /// <summary>
        /// The prescription workspace activation always runs again, even when the panel is already
        /// shown, because ActivateTab has no repeat guard for this key.
        /// </summary>
        public void ShowTarifEtiketi()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(SerbestEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            // This comparison runs before _activeTabKey is set on the next line. Swapping the two
            // lines would stop the panel from ever animating.
            SetPanelState(TarifEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "tarif", StringComparison.Ordinal));
            _activeTabKey = "tarif";
            // HideSerbestEtiket is called on the prescription panel itself; it is separate from
            // the free-form panel collapsed above.
            TarifEtiketiPanel.HideSerbestEtiket();
            // The task is discarded, so the switch does not wait for activation and any error from
            // it is not observed here.
            _ = TarifEtiketiPanel.ActivateTarifWorkspaceAsync();
        }

        public void ShowSerbestEtiket()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(SerbestEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "serbest", StringComparison.Ordinal));
            _activeTabKey = "serbest";
            // Templates are reloaded on every show, not only the first time, using the default
            // argument of ReloadTemplatesAsync.
            _ = SerbestEtiketiPanel.ReloadTemplatesAsync();
        }

        public void ShowHazirSablonlar(string? preferredEtiketTuru = null)
        {
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);

            // A null, empty or whitespace type means the plain gallery. For example, "  " gives
            // the key "hazir-sablonlar" and calls ActivateAsync(null).
            var hasSpecificTemplateType = !string.IsNullOrWhiteSpace(preferredEtiketTuru);
            // With a specific type the panel animates even when the plain gallery is already
            // shown. For example, moving from "hazir-sablonlar" to a type key fades the panel in
            // again.
            SetPanelState(
                HazirSablonlarPanel,
                isActive: true,
                animate: !string.Equals(_activeTabKey, "hazir-sablonlar", StringComparison.Ordinal) || hasSpecificTemplateType);
            // The active key becomes the type key itself. ActiveContextMenuKey then reports that
            // key, and ActivateTab's repeat guard compares against it.
            _activeTabKey = hasSpecificTemplateType ? preferredEtiketTuru! : "hazir-sablonlar";
            _ = HazirSablonlarPanel.ActivateAsync(hasSpecificTemplateType ? preferredEtiketTuru : null);
        }

        public void ShowSonraTeslim(bool fromTarifCheckbox = false)
        {
            // OpenFromMenu runs only on the menu path. On the checkbox path, the handler has
            // already called OpenFromTarif with the handoff just before this method.
            if (!fromTarifCheckbox)
            {
                SonraTeslimPanel.OpenFromMenu();
            }

            // The side menu is collapsed before the switch. When the control is not hosted in
            // FrmMain, GetMainWindow returns null and this step is skipped.
            GetMainWindow()?.SetContextSideMenuExpanded(false);
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(SerbestEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            // The prescription panel is collapsed like the others. Its animate argument has no
            // effect because SetPanelState animates only active panels.
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: !string.Equals(_activeTabKey, "sonra-teslim", StringComparison.Ordinal));
            // fromTarifCheckbox forces the fade-in, so every checkbox navigation replays the
            // animation even if this panel is already shown.
            SetPanelState(
                SonraTeslimPanel,
                isActive: true,
                animate: !string.Equals(_activeTabKey, "sonra-teslim", StringComparison.Ordinal) || fromTarifCheckbox);
            _activeTabKey = "sonra-teslim";
        }

        public void ShowMajistralEtiketi()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(MajistralEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "majistral", StringComparison.Ordinal));
            _activeTabKey = "majistral";
            // The reload starts after the panel is visible and its key is recorded, and it is not
            // awaited.
            _ = MajistralEtiketiPanel.ReloadTemplatesAsync();
        }

        public void ShowYerliUrunEtiketi()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "yerli-urun", StringComparison.Ordinal));
            _activeTabKey = "yerli-urun";
            _ = YerliUrunEtiketiPanel.ReloadTemplatesAsync();
        }

        public void ShowKargoEtiketi()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(KargoEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "kargo", StringComparison.Ordinal));
            _activeTabKey = "kargo";
            _ = KargoEtiketiPanel.ReloadTemplatesAsync();
        }

        public void ShowRafEtiketi()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(RafEtiketiPanel, isActive: true, animate: !string.Equals(_activeTabKey, "raf", StringComparison.Ordinal));
            _activeTabKey = "raf";
            _ = RafEtiketiPanel.ReloadTemplatesAsync();
        }

        public void ShowSizinTarifleriniz()
        {
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(EgitimlerPanel, false);
            SetPanelState(SizinTariflerinizPanel, isActive: true, animate: !string.Equals(_activeTabKey, "sizin-tarifleriniz", StringComparison.Ordinal));
            _activeTabKey = "sizin-tarifleriniz";
            // This panel uses ReloadAsync instead of a template reload, and the call is likewise
            // not awaited.
            _ = SizinTariflerinizPanel.ReloadAsync();
        }

        public void ShowEgitimler()
        {
            // Unlike the other Show methods, this one starts its refresh before the panels change,
            // and the task is discarded.
            _ = EgitimlerPanel.RefreshAsync();
            SetPanelState(HazirSablonlarPanel, false);
            SetPanelState(SonraTeslimPanel, false);
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: false);
            SetPanelState(SerbestEtiketiPanel, isActive: false, animate: false);
            SetPanelState(MajistralEtiketiPanel, false);
            SetPanelState(YerliUrunEtiketiPanel, false);
            SetPanelState(KargoEtiketiPanel, false);
            SetPanelState(RafEtiketiPanel, false);
            SetPanelState(SizinTariflerinizPanel, false);
            SetPanelState(EgitimlerPanel, isActive: true, animate: !string.Equals(_activeTabKey, "egitimler", StringComparison.Ordinal));
            _activeTabKey = "egitimler";
        }
    }
}
