/*
 * A settings field: a caption above a drop-down. SelectedIndex is the field's own dependency
 * property, kept in step with the drop-down both ways, so an index set before the items arrive is
 * kept and shown once ItemsSource is given.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledSelect : UserControl
{
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(LabeledSelect),
            new PropertyMetadata(string.Empty, (d, e) => ((LabeledSelect)d).LabelText.Text = e.NewValue as string ?? string.Empty));

    public static readonly DependencyProperty SelectedIndexProperty =
        DependencyProperty.Register(
            nameof(SelectedIndex),
            typeof(int),
            typeof(LabeledSelect),
            new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedIndexChanged));

    /// <summary>
    /// True while the items are replaced, so the drop-down's own reset to -1 does not overwrite
    /// SelectedIndex.
    /// </summary>
    private bool _syncing;

    public LabeledSelect()
    {
        InitializeComponent();
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    public IEnumerable? ItemsSource
    {
        get => Combo.ItemsSource;
        set
        {
            _syncing = true;
            try
            {
                Combo.ItemsSource = value;
                Combo.SelectedIndex = SelectedIndex;
            }
            finally
            {
                _syncing = false;
            }
        }
    }

    private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var select = (LabeledSelect)d;
        if (select.Combo.SelectedIndex != (int)e.NewValue)
            select.Combo.SelectedIndex = (int)e.NewValue;
    }

    private void Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncing || Combo.Items.Count == 0)
            return;

        SelectedIndex = Combo.SelectedIndex;
    }
}
