/*
 * The contract of a built-in label template, met by LabelDesignFunctionalTemplate and
 * LabelDesignSystemTemplateBase: its identity, a fresh document on each call, a preview control and
 * an info record.
 */
using System.Windows;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates;

public interface ILabelDesignSystemTemplate
{
    string TemplateId { get; }

    string DisplayName { get; }

    string EtiketTuru { get; }

    string Description { get; }

    LabelDesignDocument CreateDocument();

    FrameworkElement CreatePreview();

    LabelDesignTemplateInfo ToInfo();
}
