/*
 * Reloads the template list of one label workspace, chosen by a label-type key. Any key not
 * listed, including the prescription key, goes to the prescription panel, whose work is
 * synchronous, so a completed task is returned.
 */
using System.Threading.Tasks;
using System.Windows;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler
    {
        public Task RefreshTemplatesForTypeAsync(string etiketTuru, bool applyActive = false)
        {
            // Keys are matched exactly and case-sensitively, so "Kargo" falls to the default
            // branch and reloads the prescription panel.
            switch (etiketTuru)
            {
                case "serbest":
                    return SerbestEtiketiPanel.ReloadTemplatesAsync(applyActive);
                case "majistral":
                    return MajistralEtiketiPanel.ReloadTemplatesAsync(applyActive);
                case "raf":
                    return RafEtiketiPanel.ReloadTemplatesAsync(applyActive);
                case "kargo":
                    return KargoEtiketiPanel.ReloadTemplatesAsync(applyActive);
                case "yerli-urun":
                    return YerliUrunEtiketiPanel.ReloadTemplatesAsync(applyActive);
                default:
                    return RefreshTarifTemplatesAsync(applyActive);
            }
        }

        private Task RefreshTarifTemplatesAsync(bool applyActive)
        {
            // applyActive chooses between applying the active template and only refilling the
            // template dropdown.
            if (applyActive)
            {
                TarifEtiketiPanel.ApplyActiveTemplate();
            }
            else
            {
                TarifEtiketiPanel.ReloadTemplateDropdown();
            }
            return Task.CompletedTask;
        }
    }
}
