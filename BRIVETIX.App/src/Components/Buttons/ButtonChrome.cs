/*
 * Builds the one button template the code-only buttons share: a rounded border painted from the
 * button's own Background, BorderBrush, BorderThickness and Padding around a centred content
 * presenter. A disabled button is drawn at half opacity.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Buttons;

internal static class ButtonChrome
{
    public static ControlTemplate Create(CornerRadius cornerRadius)
    {
        var border = new FrameworkElementFactory(typeof(Border));
        border.SetValue(Border.CornerRadiusProperty, cornerRadius);
        border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
        border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
        border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
        border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Control.PaddingProperty));

        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        content.SetValue(FrameworkElement.HorizontalAlignmentProperty, new TemplateBindingExtension(Control.HorizontalContentAlignmentProperty));
        content.SetValue(FrameworkElement.VerticalAlignmentProperty, new TemplateBindingExtension(Control.VerticalContentAlignmentProperty));
        border.AppendChild(content);

        var template = new ControlTemplate(typeof(Button)) { VisualTree = border };
        var disabled = new Trigger { Property = UIElement.IsEnabledProperty, Value = false };
        disabled.Setters.Add(new Setter(UIElement.OpacityProperty, 0.5));
        template.Triggers.Add(disabled);
        return template;
    }

    /// <summary>Sets the shared template and the centred, hand-cursor defaults on a button.</summary>
    public static void Apply(Button button, CornerRadius cornerRadius)
    {
        button.Template = Create(cornerRadius);
        button.Cursor = System.Windows.Input.Cursors.Hand;
        button.FocusVisualStyle = null;
        button.HorizontalContentAlignment = HorizontalAlignment.Center;
        button.VerticalContentAlignment = VerticalAlignment.Center;
    }
}
