/*
 * Collects drug rows for the prescription label screen in the shared modal shell, sized to cover
 * its owner. The quick bar holds the patient name, a drug search that adds a filled row for the
 * picked drug, and a button that adds an empty row; each row takes the drug name, morning, noon
 * and evening doses, a period and a price, and can be removed. Show returns the rows, each carrying
 * the patient name, only when Ekle is pressed; cancel, the close mark and dismissal return null.
 * Rows left without a drug are dropped later by the label mapper.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Forms;

public partial class FrmIlacEkleDialog : Window
{
    /// <summary>
    /// Parallel to ColumnTitles, seven entries each, matching the seven cells AddRow places per
    /// row; 0 marks the star column and the untitled last column holds the remove button.
    /// </summary>
    private static readonly double[] ColumnWidths = [0, 72, 72, 72, 130, 96, 40];
    private static readonly string[] ColumnTitles = ["İLAÇ ADI", "SABAH", "ÖĞLE", "AKŞAM", "PERİYOT", "FİYAT", ""];

    /// <summary>
    /// Kept in the same order as RowsHost's children; Confirm reads only this list, so a removed
    /// row has to leave both.
    /// </summary>
    private readonly List<RowInputs> _rows = new();
    /// <summary>
    /// Stays null unless Confirm runs, which is how Show tells a cancel from a confirmed add.
    /// </summary>
    private IReadOnlyList<IlacEkleRowModel>? _result;

    private FrmIlacEkleDialog(string? patientName)
    {
        InitializeComponent();
        // Dismissal goes through CloseCancel, so any way of closing other than Ekle yields null.
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 960;
        ModalShell.Title = "İlaç Ekle";
        ModalShell.Subtitle = "Reçeteye eklenecek ilaçları ve kullanım dozlarını girin";
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = false;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.PrimaryButtonText = "Ekle";
        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        ModalShell.PrimaryClick += (_, _) => Confirm();

        PatientNameInput.Text = patientName ?? string.Empty;
        DrugSearchInput.AsyncSearchProvider = ClientIlacSearchHelper.SearchMatchesAsync;
        DrugSearchInput.DrugSelected += (_, display) =>
        {
            // Only the drug name is taken from the picked display text; a blank name adds no row,
            // and an unresolved barcode becomes an empty string.
            var drugName = ClientIlacSearchHelper.ExtractDrugName(display);
            if (string.IsNullOrWhiteSpace(drugName))
                return;

            AddRow(drugName, DrugSearchInput.TryResolveBarkod(display) ?? string.Empty);
        };

        // The header grid gets the same column set as each row, so the titles line up with the row
        // cells.
        ConfigureColumns(TableHeader);
        for (var i = 0; i < ColumnTitles.Length; i++)
        {
            var title = new TextBlock
            {
                Text = ColumnTitles[i],
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 8, 0),
            };
            TableHeader.Children.Add(Cell(title, i));
        }
        // The dialog opens with one empty row ready for typing.
        AddRow(string.Empty, string.Empty);
    }

    /// <summary>
    /// Blocks until the window closes; with no owner, or one whose ActualWidth or ActualHeight is
    /// 0, that size falls back to the primary screen.
    /// </summary>
    public static IReadOnlyList<IlacEkleRowModel>? Show(Window? owner, string? patientName)
    {
        var dialog = new FrmIlacEkleDialog(patientName)
        {
            Owner = owner,
            Width = owner is { ActualWidth: > 0 } ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
            Height = owner is { ActualHeight: > 0 } ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight,
        };
        dialog.ShowDialog();
        return dialog._result;
    }

    private void AddRowButton_Click(object sender, RoutedEventArgs e)
    {
        AddRow(string.Empty, string.Empty);
    }

    private void AddRow(string drugName, string barkod)
    {
        var row = new RowInputs(barkod)
        {
            Grid = new Grid { Height = IlacEkleModalTokens.RowHeight },
        };
        ConfigureColumns(row.Grid);
        row.DrugName.Text = drugName;
        row.Period.ItemsSource = IlacEkleModalTokens.PeriodOptions;
        // The first period option is preselected, so PeriodIndex is 0 unless the user picks
        // another.
        row.Period.SelectedIndex = 0;

        var remove = new Button
        {
            Content = "✕",
            Background = System.Windows.Media.Brushes.Transparent,
            BorderThickness = new Thickness(0),
        };
        // The handler captures this row, removing its inputs from _rows and its grid from the host
        // together.
        remove.Click += (_, _) =>
        {
            _rows.Remove(row);
            RowsHost.Children.Remove(row.Grid);
        };

        // The order follows ColumnTitles: the drug name, then Dose1 under SABAH, Dose2 under ÖĞLE,
        // Quantity1 under AKŞAM, then the period, the price and the remove button.
        UIElement[] cells = [row.DrugName, row.Dose1, row.Dose2, row.Quantity1, row.Period, row.Price, remove];
        for (var i = 0; i < cells.Length; i++)
            row.Grid.Children.Add(Cell(cells[i], i));

        _rows.Add(row);
        RowsHost.Children.Add(row.Grid);
    }

    /// <summary>
    /// The patient name is trimmed once and copied onto every row; the drug, dose and price texts
    /// go out untrimmed, and rows with an empty drug are kept, so removing every row gives an empty
    /// list rather than null.
    /// </summary>
    private void Confirm()
    {
        var patientName = PatientNameInput.Text.Trim();
        _result = _rows.Select(row => new IlacEkleRowModel
        {
            PatientName = patientName,
            DrugName = row.DrugName.Text,
            Barkod = row.Barkod,
            Dose1 = row.Dose1.Text,
            Dose2 = row.Dose2.Text,
            Quantity1 = row.Quantity1.Text,
            PeriodIndex = row.Period.SelectedIndex,
            Price = row.Price.Text,
        }).ToList();
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        _result = null;
        DialogResult = false;
        Close();
    }

    /// <summary>A width of 0 marks the star column that takes the remaining space.</summary>
    private static void ConfigureColumns(Grid grid)
    {
        // Example: 72+72+72+130+96+40 = 482 pixels are fixed and the drug name column takes
        // whatever width is left.
        foreach (var width in ColumnWidths)
        {
            var length = width > 0 ? new GridLength(width) : new GridLength(1, GridUnitType.Star);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = length });
        }
    }

    /// <summary>
    /// Sets the attached column and returns the same element, so it can be added in one expression.
    /// </summary>
    private static UIElement Cell(UIElement element, int column)
    {
        Grid.SetColumn(element, column);
        return element;
    }

    /// <summary>
    /// The barcode is fixed when the row is created and cannot be changed from the dialog.
    /// </summary>
    private sealed class RowInputs(string barkod)
    {
        public required Grid Grid { get; init; }
        public string Barkod { get; } = barkod;
        public TextBox DrugName { get; } = CreateField();
        public TextBox Dose1 { get; } = CreateField();
        public TextBox Dose2 { get; } = CreateField();
        public TextBox Quantity1 { get; } = CreateField();
        public TextBox Price { get; } = CreateField();
        public ComboBox Period { get; } = new()
        {
            Height = IlacEkleModalTokens.TableFieldHeight,
            Margin = new Thickness(4, 0, 4, 0),
        };

        /// <summary>
        /// Each call builds a new TextBox, so every field of every row has its own instance.
        /// </summary>
        private static TextBox CreateField() => new()
        {
            Height = IlacEkleModalTokens.TableFieldHeight,
            Margin = new Thickness(4, 0, 4, 0),
            Padding = IlacEkleModalTokens.TableFieldPadding,
            VerticalContentAlignment = VerticalAlignment.Center,
            BorderBrush = IlacEkleModalTokens.RowInputBorderBrush,
        };
    }
}
