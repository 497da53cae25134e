/*
 * Hosts the template editor panel and keeps the enclosing FrmEtiketler screen in step with it.
 * ActivateAsync picks the label type the editor opens with. The panel's save and template-change
 * events both refresh that ancestor for the editor's current type, and only a save applies the
 * active template.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Forms
{
    public partial class FrmHazirSablonlar : UserControl
    {
        /// <summary>
        /// Set only after EditorPanel.ActivateAsync completes, so a first activation that throws
        /// leaves it false.
        /// </summary>
        private bool _activated;

        public FrmHazirSablonlar()
        {
            InitializeComponent();
            EditorPanel.DesignSaved += (_, _) => NotifyMatchingTemplateScreen(applyActive: true);
            EditorPanel.UserTemplatesChanged += (_, _) => NotifyMatchingTemplateScreen(applyActive: false);
        }

        /// <summary>
        /// Editörü verilen etiket türüyle hazırlar.
        /// Tür verilmezse, daha önce açılmışsa editördeki geçerli tür korunur.
        /// </summary>
        public async Task ActivateAsync(string? preferredEtiketTuru = null)
        {
            var etiketTuru = preferredEtiketTuru;
            if (string.IsNullOrWhiteSpace(etiketTuru))
            {
                // Without a requested type, the editor's current type is reused only if activation
                // has already happened and that type is in LabelDesignEtiketTurleri.All, compared
                // case-insensitively; otherwise null is passed. Example: a first call without an
                // argument passes null.
                etiketTuru = _activated
                    && LabelDesignEtiketTurleri.All.Contains(
                        EditorPanel.EtiketTuru,
                        StringComparer.OrdinalIgnoreCase)
                    ? EditorPanel.EtiketTuru
                    : null;
            }

            await EditorPanel.ActivateAsync(etiketTuru);
            _activated = true;
        }

        private void NotifyMatchingTemplateScreen(bool applyActive)
        {
            var shell = FindParentEtiketler();
            if (shell == null)
                return;

            // The refresh task is discarded, so the event handler returns without waiting for it.
            _ = shell.RefreshTemplatesForTypeAsync(
                EditorPanel.EtiketTuru,
                applyActive);
        }

        /// <summary>
        /// Walks upward from this control, using the visual parent for Visual nodes and the logical
        /// parent otherwise, and returns null if no FrmEtiketler is found.
        /// </summary>
        private FrmEtiketler? FindParentEtiketler()
        {
            DependencyObject? current = this;
            while (current != null)
            {
                if (current is FrmEtiketler shell)
                    return shell;

                current = current is Visual
                    ? VisualTreeHelper.GetParent(current)
                    : LogicalTreeHelper.GetParent(current);
            }

            return null;
        }
    }
}
