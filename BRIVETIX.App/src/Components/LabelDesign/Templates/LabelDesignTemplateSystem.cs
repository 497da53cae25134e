/*
 * Offers two ways to supply a built-in label template: wrapping a factory delegate, or subclassing
 * an abstract UserControl that builds the document itself. Both derive their preview control and
 * their info record from CreateDocument, calling it anew each time, so the preview, the info
 * record and any document a caller edits each come from a separate call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates
{
    public sealed class LabelDesignFunctionalTemplate : ILabelDesignSystemTemplate
    {
        private readonly Func<LabelDesignDocument> _factory;
        public string TemplateId { get; }
        public string DisplayName { get; }
        public string EtiketTuru { get; }
        public string Description { get; }

        public LabelDesignFunctionalTemplate(string templateId, string displayName, string etiketTuru, string description, Func<LabelDesignDocument> factory)
        {
            TemplateId = templateId;
            DisplayName = displayName;
            EtiketTuru = etiketTuru;
            Description = description;
            // A null factory fails here at construction rather than on the first CreateDocument
            // call.
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <summary>
        /// Every call invokes the factory again and passes its result through LabelDesignJson.Clone
        /// before returning it.
        /// </summary>
        public LabelDesignDocument CreateDocument() => LabelDesignJson.Clone(_factory());

        public FrameworkElement CreatePreview()
        {
            // Renders at 182 by 100, the preview control's own defaults, with the control height
            // set to the same 100.
            return new LabelDesignDocumentPreview
            {
                Height = 100,
                Document = CreateDocument(),
                PreviewWidth = 182,
                PreviewHeight = 100
            };
        }

        public LabelDesignTemplateInfo ToInfo() => new()
        {
            Id = TemplateId,
            Name = DisplayName,
            EtiketTuru = EtiketTuru,
            Description = Description,
            Document = CreateDocument()
        };
    }

    public abstract class LabelDesignSystemTemplateBase : UserControl, ILabelDesignSystemTemplate
    {
        public abstract string TemplateId { get; }
        public abstract string DisplayName { get; }
        public abstract string EtiketTuru { get; }
        public abstract LabelDesignDocument CreateDocument();
        /// <summary>
        /// Defaults to the display name when a subclass gives no description.
        /// </summary>
        public virtual string Description => DisplayName;

        public virtual FrameworkElement CreatePreview()
        {
            return new LabelDesignDocumentPreview
            {
                Height = 100,
                Document = CreateDocument(),
                PreviewWidth = 182,
                PreviewHeight = 100
            };
        }

        /// <summary>
        /// The info document comes from its own CreateDocument call, separate from any preview's
        /// document.
        /// </summary>
        public LabelDesignTemplateInfo ToInfo() => new()
        {
            Id = TemplateId,
            Name = DisplayName,
            EtiketTuru = EtiketTuru,
            Description = Description,
            Document = CreateDocument()
        };
    }
}
