/*
 * A centred placeholder for an empty list or an empty detail pane: the notification icon in a
 * soft circle over a title and a subtitle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Layout;

public partial class ContentEmptyState : UserControl
{
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(ContentEmptyState),
            new PropertyMetadata(string.Empty, (d, e) => ((ContentEmptyState)d).TitleText.Text = e.NewValue as string ?? string.Empty));

    public static readonly DependencyProperty SubtitleProperty =
        DependencyProperty.Register(
            nameof(Subtitle),
            typeof(string),
            typeof(ContentEmptyState),
            new PropertyMetadata(string.Empty, (d, e) => ((ContentEmptyState)d).SubtitleText.Text = e.NewValue as string ?? string.Empty));

    public ContentEmptyState()
    {
        InitializeComponent();
        IconView.Source = new Uri(BilgilendirmePageTokens.EmptyListIconPath, UriKind.Relative);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Subtitle
    {
        get => (string)GetValue(SubtitleProperty);
        set => SetValue(SubtitleProperty, value);
    }
}
