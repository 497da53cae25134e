/*
 * Shows the hooked-application list of the data method settings, one application per line, with a
 * count under it. ApplicationsText is kept as given, so it saves back unchanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SelectedApplicationsPanel : UserControl
{
    public static readonly DependencyProperty ApplicationsTextProperty =
        DependencyProperty.Register(
            nameof(ApplicationsText),
            typeof(string),
            typeof(SelectedApplicationsPanel),
            new PropertyMetadata(string.Empty, (d, e) => ((SelectedApplicationsPanel)d).ApplicationsTextBlock.Text = e.NewValue as string ?? string.Empty));

    public static readonly DependencyProperty ApplicationCountProperty =
        DependencyProperty.Register(
            nameof(ApplicationCount),
            typeof(int),
            typeof(SelectedApplicationsPanel),
            new PropertyMetadata(0, (d, e) => ((SelectedApplicationsPanel)d).UpdateCount()));

    public SelectedApplicationsPanel()
    {
        InitializeComponent();
        UpdateCount();
    }

    public string ApplicationsText
    {
        get => (string)GetValue(ApplicationsTextProperty);
        set => SetValue(ApplicationsTextProperty, value);
    }

    public int ApplicationCount
    {
        get => (int)GetValue(ApplicationCountProperty);
        set => SetValue(ApplicationCountProperty, value);
    }

    private void UpdateCount()
    {
        CountText.Text = $"{ApplicationCount} uygulama seçili";
    }
}
