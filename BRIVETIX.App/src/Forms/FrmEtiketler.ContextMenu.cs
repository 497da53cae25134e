/*
 * Supplies the side-menu contract for the label screen: the title, the ordered entries, the key to
 * highlight, the handler for a selection, a printer footer and the expanded-state hook. A
 * selection goes through ActivateTab, which updates _activeTabKey, and ActiveContextMenuKey reads
 * that same field back.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Navigation;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler
    {
        public string ContextMenuTitle => "ETİKETLER";

        /// <summary>
        /// A new list is built on every call, and entry order is menu order. Each Key is the value
        /// OnContextMenuItemSelected later passes to ActivateTab. The template gallery entry has a
        /// 45-unit top spacing and a divider, which start a second group.
        /// </summary>
        public IReadOnlyList<ContextSideMenuEntry> GetContextMenuEntries()
        {
            return
            [
                new ContextSideMenuEntry
                {
                    // Keys must match the strings ActivateTab compares against. A key matched by
                    // none of its branches, and not a LabelDesignEtiketTurleri entry, leaves every
                    // panel collapsed.
                    Key = "tarif",
                    Title = "Tarif Etiketi",
                    IconSource = "/Assets/Icons/Labels/TarifEtiketi.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "majistral",
                    Title = "Majistral Etiketi",
                    IconSource = "/Assets/Icons/Labels/MenuInfo.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "raf",
                    Title = "Raf Etiketi",
                    IconSource = "/Assets/Icons/Labels/RafEtiketi.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "serbest",
                    Title = "Serbest Etiket",
                    IconSource = "/Assets/Icons/Labels/SerbestEtiket.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "kargo",
                    Title = "Kargo Etiketi",
                    IconSource = "/Assets/Icons/Labels/KargoEtiketi.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "sonra-teslim",
                    Title = "Sonra Teslim",
                    IconSource = "/Assets/Icons/Labels/KargoEtiketi.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "yerli-urun",
                    Title = "Yerli Ürün Etiketi",
                    IconSource = "/Assets/Icons/Labels/KargoEtiketi.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "hazir-sablonlar",
                    Title = "Hazır Şablonlar",
                    IconSource = "/Assets/Icons/Labels/MenuInfo.svg",
                    SectionTopSpacing = 45,
                    ShowSectionDividerBefore = true
                },
                new ContextSideMenuEntry
                {
                    Key = "raporlar",
                    Title = "Raporlar",
                    IconSource = "/Assets/Icons/Labels/MenuInfo.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "egitimler",
                    Title = "Eğitimler",
                    IconSource = "/Assets/Icons/Labels/MenuInfo.svg"
                },
                new ContextSideMenuEntry
                {
                    Key = "sizin-tarifleriniz",
                    Title = "Sizin Tarifleriniz",
                    IconSource = "/Assets/Icons/Labels/MenuInfo.svg"
                }
            ];
        }

        /// <summary>
        /// The value can be a label-type key set by ShowHazirSablonlar rather than one of the keys
        /// in the list above.
        /// </summary>
        public string ActiveContextMenuKey => _activeTabKey;

        /// <summary>
        /// animate keeps its default of true, so picking the entry that is already active is
        /// ignored. The prescription entry is the exception: it reruns ShowTarifEtiketi without
        /// animation.
        /// </summary>
        public void OnContextMenuItemSelected(string key)
        {
            ActivateTab(key);
        }

        /// <summary>
        /// A new footer element is created on every call.
        /// </summary>
        public UIElement CreateContextMenuFooter() => new ContextSideMenuPrinterFooter();

        /// <summary>
        /// Only the prescription panel receives the state, and only if it implements
        /// IContextSideMenuCollapseAware; otherwise the call does nothing.
        /// </summary>
        public void ApplyContextSideMenuExpandedState(bool isExpanded)
        {
            (TarifEtiketiPanel as IContextSideMenuCollapseAware)?.ApplyContextSideMenuExpandedState(isExpanded);
        }
    }
}
