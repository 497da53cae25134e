/*
 * Routes side-menu keys to the matching panel and carries deferred-delivery data between the
 * prescription workspace and the deferred-delivery workspace. ActivateTab is the single entry for
 * a menu selection: it compares the requested key with _activeTabKey, skips a repeated animated
 * selection and calls the matching Show method, which records the new key. The prescription
 * panel's events either open the deferred-delivery panel with a handoff for one drug or zero that
 * drug's quantity there. Going back copies quantities keyed by source key into the prescription
 * panel before that panel is shown.
 */
using System;
using System.Linq;
using System.Windows;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler
    {
        /// <summary>
        /// OpenFromTarif runs before ShowSonraTeslim. Passing fromTarifCheckbox: true keeps
        /// ShowSonraTeslim from calling OpenFromMenu and makes the panel fade in even when it is
        /// already shown.
        /// </summary>
        private void TarifEtiketiPanel_SonraTeslimNavigationRequested(object? sender, SonraTeslimCheckboxEventArgs e)
        {
            var handoff = TarifEtiketiPanel.BuildSonraTeslimHandoff(e.DrugKey);
            SonraTeslimPanel.OpenFromTarif(handoff);
            ShowSonraTeslim(fromTarifCheckbox: true);
        }

        private void TarifEtiketiPanel_SonraTeslimUnchecked(object? sender, string drugKey)
        {
            SonraTeslimPanel.ZeroDrugQuantity(drugKey);
        }

        private void ReturnToTarifFromSonraTeslim()
        {
            // The quantities are applied before the prescription panel is activated, not after.
            TarifEtiketiPanel.ApplySonraTeslimQuantities(SonraTeslimPanel.GetQuantitiesBySourceKey());
            ActivateTab("tarif", animate: true);
        }

        private void ActivateTab(string tabKey, bool animate = true, bool fromTarifCheckbox = false)
        {
            // The prescription key has no repeat guard. ShowTarifEtiketi always runs and
            // reactivates the workspace, and it animates only when another tab was active.
            if (string.Equals(tabKey, "tarif", StringComparison.Ordinal))
            {
                ShowTarifEtiketi();
                return;
            }

            if (string.Equals(tabKey, "sonra-teslim", StringComparison.Ordinal))
            {
                // A repeated animated selection of the active key does nothing, but a call that
                // comes from the prescription checkbox always goes through.
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate && !fromTarifCheckbox)
                {
                    return;
                }

                ShowSonraTeslim(fromTarifCheckbox);
                return;
            }

            if (string.Equals(tabKey, "majistral", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowMajistralEtiketi();
                return;
            }

            if (string.Equals(tabKey, "serbest", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowSerbestEtiket();
                return;
            }

            if (string.Equals(tabKey, "yerli-urun", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowYerliUrunEtiketi();
                return;
            }

            if (string.Equals(tabKey, "kargo", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowKargoEtiketi();
                return;
            }

            if (string.Equals(tabKey, "raf", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowRafEtiketi();
                return;
            }

            if (string.Equals(tabKey, "sizin-tarifleriniz", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowSizinTarifleriniz();
                return;
            }

            if (string.Equals(tabKey, "egitimler", StringComparison.Ordinal))
            {
                if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate)
                {
                    return;
                }

                ShowEgitimler();
                return;
            }

            // This is the shared guard for the template gallery and the label-type keys. Keys
            // handled above never reach it.
            if (string.Equals(_activeTabKey, tabKey, StringComparison.Ordinal) && animate && !fromTarifCheckbox)
            {
                return;
            }

            if (string.Equals(tabKey, "hazir-sablonlar", StringComparison.Ordinal))
            {
                ShowHazirSablonlar();
                return;
            }

            // A label-type key opens the template gallery filtered to that type.
            // ShowHazirSablonlar stores the type key itself as active, so the guard above catches
            // a repeated selection of it.
            if (LabelDesignEtiketTurleri.All.Contains(tabKey, StringComparer.OrdinalIgnoreCase))
            {
                ShowHazirSablonlar(tabKey);
                return;
            }

            // Any other key collapses every panel and leaves the grid empty, yet it is still
            // recorded as the active key. The animate argument has no effect here because the
            // panel is being collapsed.
            HazirSablonlarPanel.Visibility = Visibility.Collapsed;
            SonraTeslimPanel.Visibility = Visibility.Collapsed;
            MajistralEtiketiPanel.Visibility = Visibility.Collapsed;
            SerbestEtiketiPanel.Visibility = Visibility.Collapsed;
            YerliUrunEtiketiPanel.Visibility = Visibility.Collapsed;
            KargoEtiketiPanel.Visibility = Visibility.Collapsed;
            RafEtiketiPanel.Visibility = Visibility.Collapsed;
            SizinTariflerinizPanel.Visibility = Visibility.Collapsed;
            EgitimlerPanel.Visibility = Visibility.Collapsed;
            SetPanelState(TarifEtiketiPanel, isActive: false, animate: animate);
            _activeTabKey = tabKey;
        }
    }
}
