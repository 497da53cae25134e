/*
 * Stand-in for the SharpVectors SVG control, which no package registry here serves. An SVG
 * renderer is not rebuilt: this Viewbox only keeps the Source the app's XAML sets, so every view
 * that shows an SVG icon opens and lays out; the icon itself stays blank.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://sharpvectors.codeplex.com/svgc/", "SharpVectors.Converters")]

namespace SharpVectors.Converters;

public class SvgViewbox : Viewbox
{
    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
        nameof(Source), typeof(Uri), typeof(SvgViewbox), new PropertyMetadata(null));

    public Uri? Source
    {
        get => (Uri?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }
}
