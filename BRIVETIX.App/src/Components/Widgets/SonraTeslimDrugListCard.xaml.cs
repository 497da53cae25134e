/*
 * Keeps an editable list of drug lines and redraws every row from that list whenever the layout
 * must change, rather than updating rows in place. Each change does three things: it edits the
 * collection or a line object, rebuilds the rows if the layout changed, and raises DrugsChanged so
 * the host can read Drugs again. The changes come from SetDrugs, ClearDrugs, SetDrugQuantityByKey,
 * the quantity steppers, the delete buttons, name edits and search picks. A search row appears
 * only after the add button is pressed, and it closes on a pick, a reset or a switch to read-only.
 * IsReadOnly disables the steppers, deletion, name editing and the add button.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// Sipariş Aç ve Sonrası Al sayfalarında kullanılan barkod önizleme kartı ilaç listesi.
/// </summary>
public partial class SonraTeslimDrugListCard : UserControl
{
    /// <summary>
    /// Holds copies made in SetDrugs or new lines from the search row; the steppers and name boxes
    /// change these objects directly.
    /// </summary>
    private readonly ObservableCollection<SonraTeslimDrugLineModel> _drugs = new();
    /// <summary>
    /// Each row reads this flag only when it is built, so a change takes effect only after
    /// RebuildRows.
    /// </summary>
    private bool _isReadOnly;
    /// <summary>
    /// True only from an add click until the next pick, reset or switch to read-only; RebuildRows
    /// draws the search row only while this is true and the card is editable.
    /// </summary>
    private bool _isSearchRowVisible;

    /// <summary>
    /// Carries no details and also fires on every keystroke in a name box, so listeners should
    /// re-read Drugs each time.
    /// </summary>
    public event EventHandler? DrugsChanged;

    /// <summary>
    /// Each read returns a new list, but its items are the live line objects, so changing their
    /// properties from outside alters the card without a rebuild or an event.
    /// </summary>
    public IReadOnlyList<SonraTeslimDrugLineModel> Drugs => _drugs.ToList();

    /// <summary>
    /// True iken ilaç adı değiştirilemez, miktar değiştirilemez, silme devre dışı kalır, İlaç Ekle gizlenir.
    /// </summary>
    public bool IsReadOnly
    {
        get => _isReadOnly;
        set
        {
            // Returning early avoids rebuilding every row when the value is unchanged.
            if (_isReadOnly == value)
                return;

            _isReadOnly = value;
            // Entering read-only closes an open search row; leaving read-only does not reopen it.
            if (_isReadOnly)
                _isSearchRowVisible = false;

            SyncAddDrugButton();
            // Existing rows took the old flag when they were built, so they must be recreated.
            RebuildRows();
        }
    }

    public SonraTeslimDrugListCard()
    {
        InitializeComponent();
        // Brings the add button into line with the initial editable state before any property is
        // set.
        SyncAddDrugButton();
    }

    public void SetDrugs(IEnumerable<SonraTeslimDrugLineModel> drugs)
    {
        _drugs.Clear();
        foreach (SonraTeslimDrugLineModel drug in drugs)
        {
            // Each line is copied, so later edits never touch the caller's objects; a null
            // SourceDrugKey falls back to the title, so a line titled "X" with no key gets the key
            // "X" for later lookups.
            _drugs.Add(new SonraTeslimDrugLineModel
            {
                DrugTitle = drug.DrugTitle,
                Quantity = drug.Quantity,
                SourceDrugKey = drug.SourceDrugKey ?? drug.DrugTitle
            });
        }

        _isSearchRowVisible = false;
        RebuildRows();
        RaiseChanged();
    }

    public void ClearDrugs()
    {
        _drugs.Clear();
        _isSearchRowVisible = false;
        RebuildRows();
        RaiseChanged();
    }

    public void SetDrugQuantityByKey(string sourceKey, int quantity)
    {
        // Compares the key, or the title when the key is null, ignoring case, and takes only the
        // first match; an unknown key does nothing and raises no event.
        SonraTeslimDrugLineModel? drug = _drugs.FirstOrDefault(d =>
            string.Equals(d.SourceDrugKey ?? d.DrugTitle, sourceKey, StringComparison.OrdinalIgnoreCase));

        if (drug is null)
            return;

        // Negative values are clamped to zero, and a zero line stays in the list rather than being
        // removed.
        drug.Quantity = Math.Max(0, quantity);
        RebuildRows();
        RaiseChanged();
    }

    private void RebuildRows()
    {
        // Throws away every row element, so focus and any text selection in the rows are lost on
        // each rebuild.
        RowsHost.Children.Clear();
        foreach (SonraTeslimDrugLineModel drug in _drugs)
            RowsHost.Children.Add(CreateDrugRow(drug));

        // The search row is always recreated, so text typed into it is lost if a stepper or delete
        // click rebuilds while it is open.
        SearchRowHost.Child = null;
        if (_isSearchRowVisible && !_isReadOnly)
            SearchRowHost.Child = CreateSearchRow();
    }

    private void SyncAddDrugButton()
    {
        AddDrugButton.IsEnabled = !_isReadOnly;
        AddDrugButton.Opacity = _isReadOnly ? 0.35 : 1;
        AddDrugButton.Visibility = _isReadOnly ? Visibility.Collapsed : Visibility.Visible;
    }

    private void FocusSearchInput()
    {
        // Nothing to focus when the search row is hidden.
        if (SearchRowHost.Child is not Grid grid)
            return;

        DrugNameAutocompleteInput? search = grid.Children.OfType<DrugNameAutocompleteInput>().FirstOrDefault();
        if (search is null)
            return;

        // Queued at Input priority, so the focus call runs after the current click handling and
        // rebuild have finished rather than at once on a control just added.
        Dispatcher.BeginInvoke(DispatcherPriority.Input, () => search.FocusInput());
    }

    private UIElement CreateDrugRow(SonraTeslimDrugLineModel drug)
    {
        Grid grid = new()
        {
            Margin = SonraTeslimTokens.DrugRowGap,
            Height = 36
        };
        // The five columns are a 96-pixel stepper, a 12-pixel gap, the star-sized name field,
        // another 12-pixel gap and the auto-sized delete button; the stepper takes column 0 by
        // default.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        grid.Children.Add(CreateQtyStepper(drug));

        Border nameFrame = new()
        {
            Background = SonraTeslimTokens.FieldBackgroundBrush,
            BorderBrush = SonraTeslimTokens.FieldBorderBrush,
            BorderThickness = new Thickness(1),
            CornerRadius = SonraTeslimTokens.FieldCornerRadiusValue
        };
        Grid.SetColumn(nameFrame, 2);

        Grid nameContent = new();
        SvgViewbox pillIcon = new()
        {
            Width = 9.33,
            Height = 12,
            Margin = new Thickness(12, 0, 0, 0),
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
            Stretch = Stretch.Uniform,
            Source = SonraTeslimIcons.DrugPill,
            IsHitTestVisible = false
        };

        // The left margin of 37 leaves room for the pill icon, which sits 12 pixels in within the
        // same cell behind the text box.
        TextBox nameBox = new()
        {
            Text = drug.DrugTitle,
            Margin = new Thickness(37, 0, 13, 0),
            VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.Medium,
            Foreground = SonraTeslimTokens.TitleBrush,
            Tag = drug,
            IsReadOnly = _isReadOnly
        };

        // Stores the trimmed text on each keystroke but does not rebuild, so the box keeps focus;
        // the trimmed value is never written back, and SourceDrugKey is left as it was.
        nameBox.TextChanged += (_, _) =>
        {
            drug.DrugTitle = nameBox.Text?.Trim() ?? string.Empty;
            RaiseChanged();
        };

        nameContent.Children.Add(pillIcon);
        nameContent.Children.Add(nameBox);
        nameFrame.Child = nameContent;
        grid.Children.Add(nameFrame);

        Button deleteButton = CreateIconButton(SonraTeslimIcons.DeleteRow, 19);
        Grid.SetColumn(deleteButton, 4);
        // In read-only mode the button is dimmed and gets no click handler at all.
        if (_isReadOnly)
        {
            deleteButton.IsEnabled = false;
            deleteButton.Opacity = 0.35;
        }
        else
        {
            deleteButton.Click += (_, _) =>
            {
                // Removes this exact line object by reference, so another line with the same title
                // stays.
                _drugs.Remove(drug);
                RebuildRows();
                RaiseChanged();
            };
        }

        grid.Children.Add(deleteButton);

        return grid;
    }

    private UIElement CreateSearchRow()
    {
        Grid grid = new()
        {
            Height = 36
        };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // A dimmed, fixed "1" that matches the Quantity of 1 given to a picked drug; it cannot be
        // edited.
        Border quantityFrame = new()
        {
            Background = SonraTeslimTokens.FieldBackgroundBrush,
            BorderBrush = SonraTeslimTokens.FieldBorderBrush,
            BorderThickness = new Thickness(1),
            CornerRadius = SonraTeslimTokens.FieldCornerRadiusValue,
            Opacity = 0.6,
            Child = new TextBlock
            {
                Text = "1",
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                FontFamily = new FontFamily("Inter"),
                FontSize = 14,
                FontWeight = FontWeights.Medium,
                Foreground = SonraTeslimTokens.TitleBrush
            }
        };
        grid.Children.Add(quantityFrame);

        DrugNameAutocompleteInput search = new()
        {
            Placeholder = "İlaç ara...",
            FieldHeight = 36,
            ContentPadding = new Thickness(37, 0, 13, 0),
            AsyncSearchProvider = BRIVETIX.App.Helpers.ClientIlacSearchHelper.SearchMatchesAsync
        };
        // A blank selection, or one from which ExtractDrugName returns nothing, is ignored and the
        // search row stays open.
        search.DrugSelected += (_, name) =>
        {
            if (string.IsNullOrWhiteSpace(name))
                return;

            string extractedName = BRIVETIX.App.Helpers.ClientIlacSearchHelper.ExtractDrugName(name);
            if (string.IsNullOrWhiteSpace(extractedName))
                return;

            // There is no duplicate check, so picking a drug already in the list adds a second
            // line.
            _drugs.Add(new SonraTeslimDrugLineModel
            {
                DrugTitle = extractedName,
                Quantity = 1,
                SourceDrugKey = search.TryResolveBarkod(name) ?? extractedName
            });
            _isSearchRowVisible = false;
            RebuildRows();
            RaiseChanged();
        };
        Grid.SetColumn(search, 2);
        grid.Children.Add(search);

        return grid;
    }

    private UIElement CreateQtyStepper(SonraTeslimDrugLineModel drug)
    {
        Border frame = new()
        {
            Background = Brushes.White,
            BorderBrush = SonraTeslimTokens.FieldBorderBrush,
            BorderThickness = new Thickness(1),
            CornerRadius = SonraTeslimTokens.FieldCornerRadiusValue
        };
        Grid grid = new();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        Button minus = CreateTextButton("-");
        // Disabled in read-only mode; the click handler also checks the flag.
        minus.IsEnabled = !_isReadOnly;
        minus.Opacity = _isReadOnly ? 0.35 : 1;
        minus.Click += (_, _) =>
        {
            if (_isReadOnly)
                return;

            // The count stops at zero: 2 becomes 1, 1 becomes 0, and 0 stays 0.
            drug.Quantity = Math.Max(0, drug.Quantity - 1);
            // The number is a plain TextBlock with no binding, so the row must be rebuilt to show
            // the new value.
            RebuildRows();
            RaiseChanged();
        };

        TextBlock value = new()
        {
            Text = drug.Quantity.ToString(),
            HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
            FontFamily = new FontFamily("Inter"),
            FontSize = 14,
            FontWeight = FontWeights.Medium,
            Foreground = SonraTeslimTokens.TitleBrush
        };
        Grid.SetColumn(value, 1);

        Button plus = CreateTextButton("+");
        plus.IsEnabled = !_isReadOnly;
        plus.Opacity = _isReadOnly ? 0.35 : 1;
        plus.Click += (_, _) =>
        {
            if (_isReadOnly)
                return;

            // There is no upper limit on the count.
            drug.Quantity += 1;
            RebuildRows();
            RaiseChanged();
        };
        Grid.SetColumn(plus, 2);

        grid.Children.Add(minus);
        grid.Children.Add(value);
        grid.Children.Add(plus);
        frame.Child = grid;
        return frame;
    }

    private static Button CreateTextButton(string text)
    {
        Button button = new()
        {
            Content = text,
            Width = 24,
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 14,
            Foreground = SonraTeslimTokens.LabelBrush,
            Cursor = System.Windows.Input.Cursors.Hand,
            FocusVisualStyle = null,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
            Template = CreateFlatHoverButtonTemplate()
        };
        Components.Buttons.LabelToolbarHoverHelper.Attach(button);
        return button;
    }

    private static Button CreateIconButton(Uri icon, double size)
    {
        Button button = new()
        {
            Width = 30.63,
            Height = 30.63,
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Cursor = System.Windows.Input.Cursors.Hand,
            FocusVisualStyle = null,
            Padding = new Thickness(6),
            Template = CreateFlatHoverButtonTemplate(),
            Content = new SvgViewbox
            {
                Width = size,
                Height = size,
                Stretch = Stretch.Uniform,
                Source = icon
            }
        };
        Components.Buttons.LabelToolbarHoverHelper.Attach(button);
        return button;
    }

    private static ControlTemplate CreateFlatHoverButtonTemplate()
    {
        // The template holds only a centered ContentPresenter, so the button's Background and
        // BorderThickness are not drawn; what shows is the content alone.
        ControlTemplate template = new(typeof(Button));
        FrameworkElementFactory content = new(typeof(ContentPresenter));
        content.SetValue(HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
        content.SetValue(VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
        template.VisualTree = content;
        return template;
    }

    private void AddDrug_Click(object sender, RoutedEventArgs e)
    {
        // Checked again even though the button is hidden in read-only mode.
        if (_isReadOnly)
            return;

        _isSearchRowVisible = true;
        RebuildRows();
        FocusSearchInput();
    }

    private void RaiseChanged()
    {
        DrugsChanged?.Invoke(this, EventArgs.Empty);
    }
}
