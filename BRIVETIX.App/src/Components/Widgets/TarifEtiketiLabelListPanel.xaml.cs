/*
 * Keeps the label cards of one prescription page in a wrapping grid. It builds the cards from page
 * items, sizes them to a computed column layout, styles them from design templates, and reads
 * their live data back for printing, deposit lists and later-delivery handoffs. The price-detail
 * card is a special case: hiding it moves it out of the grid into _hiddenPriceDetailCard, so
 * styling, capture and handoff still reach it, and showing it puts it back at the top. Each
 * structural change ends with ApplyCardLayout, so margins follow the new positions, and then
 * raises LabelsChanged or PriceDetailVisibilityChanged so the host can refresh. Until ApplyLayout
 * runs, cards are laid out as one column 560 wide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using TarifEtiketiPrintCaptureItem = BRIVETIX.App.Components.Widgets.TarifEtiketiPrintCaptureItem;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiLabelListPanel : UserControl
{
    /// <summary>
    /// Holds the price-detail card while it is out of LabelsGrid. Hide and show move it, so the
    /// card is in exactly one place at a time. It is reset to null by LoadPage and ClearAll. Price
    /// lookups elsewhere fall back to this field, so hidden price data still reaches prints and
    /// handoffs.
    /// </summary>
    private TarifEtiketiPriceDetailLabelCard? _hiddenPriceDetailCard;
    /// <summary>
    /// ApplyLayout sets these three fields from the layout calculator. ApplyCardLayout divides
    /// positions by _columnCount to find where each row ends.
    /// </summary>
    private int _columnCount = 1;
    private double _cardWidth = 560;
    private double _blockWidth = 560;
    /// <summary>
    /// Holds the last direction passed to ApplyLabelTextRtl. Cards created or restored later get it
    /// too.
    /// </summary>
    private bool _labelTextRtl;

    public TarifEtiketiLabelListPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Raised after the price card enters or leaves the grid. LoadPage, ClearAll and RemoveCard
    /// also raise it.
    /// </summary>
    public event RoutedEventHandler? PriceDetailVisibilityChanged;

    /// <summary>
    /// Raised after cards are added, removed or reordered. Hiding or showing the price card does
    /// not raise it, and neither does SetTarifCardsVisible.
    /// </summary>
    public event RoutedEventHandler? LabelsChanged;

    /// <summary>
    /// Forwarded from drug cards only; usage and free cards are not wired to it.
    /// </summary>
    public event EventHandler? TarifOzellestirmeChanged;

    /// <summary>
    /// Forwarded from drug and usage cards with their live drug title and checked state, both read
    /// when the event fires.
    /// </summary>
    public event EventHandler<SonraTeslimCheckboxEventArgs>? SonraTeslimCheckedChanged;

    public int ColumnCount => _columnCount;

    public double CardWidth => _cardWidth;

    /// <summary>
    /// A hidden price card counts, so a page left with only a hidden price summary still reports
    /// labels. Collapsed cards count too, because they stay in Children.
    /// </summary>
    public bool HasAnyLabels => LabelsGrid.Children.Count > 0 || _hiddenPriceDetailCard is not null;

    /// <summary>
    /// Only a price card that is in the grid counts; a hidden one does not.
    /// </summary>
    public bool IsPriceDetailVisible =>
        LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().Any();

    /// <summary>
    /// True when a hidden card is waiting to be restored by ShowPriceDetail.
    /// </summary>
    public bool CanShowPriceDetail => _hiddenPriceDetailCard is not null;

    public bool HasFreeLabel =>
        LabelsGrid.Children.OfType<TarifEtiketiFreeLabelCard>().Any();

    /// <summary>
    /// Returns true only when it created a new free card. If one already exists, it moves that card
    /// to the bottom and returns false. It also returns false when CreateCard yields null for the
    /// mapper's item.
    /// </summary>
    public bool EnsureFreeLabel()
    {
        if (HasFreeLabel)
        {
            MoveFreeLabelToBottom();
            return false;
        }

        var card = CreateCard(TarifEtiketiLabelMapper.CreateFreeLabelItem());
        if (card is null)
            return false;

        LabelsGrid.Children.Add(card);
        // The new card never saw ApplyLabelTextRtl, so it gets the stored direction here.
        ApplyCardTextRtl(card, _labelTextRtl);
        ApplyCardLayout();
        RaiseLabelsChanged();
        return true;
    }

    public void MoveFreeLabelToBottom()
    {
        // Only the first free card moves. Nothing is raised when it is already last.
        var freeCard = GetPrimaryFreeLabelCard();
        if (freeCard is null)
            return;

        var index = LabelsGrid.Children.IndexOf(freeCard);
        if (index < 0 || index == LabelsGrid.Children.Count - 1)
            return;

        // Removing and adding again puts the card at the end. The layout is redone because the
        // last card gets no bottom margin and the card before it now needs one.
        LabelsGrid.Children.Remove(freeCard);
        LabelsGrid.Children.Add(freeCard);
        ApplyCardLayout();
        RaiseLabelsChanged();
    }

    /// <summary>
    /// Serbest etiket varken reçete ilaç kartlarını gizler (panel kaybolmaz).
    /// </summary>
    public void SetTarifCardsVisible(bool visible)
    {
        // Free cards are skipped, so they stay visible. Collapsed cards stay in Children, so
        // ApplyCardLayout still counts them when it works out row ends.
        var vis = visible ? Visibility.Visible : Visibility.Collapsed;
        foreach (UIElement child in LabelsGrid.Children)
        {
            if (child is TarifEtiketiFreeLabelCard)
                continue;
            child.Visibility = vis;
        }

        ApplyCardLayout();
    }

    /// <summary>Serbest etiketi kaldırır; ilaç kartları sayfada kalır.</summary>
    public void RemoveFreeLabels()
    {
        // The list is copied first so the removals don't change the collection being enumerated.
        var freeCards = LabelsGrid.Children.OfType<TarifEtiketiFreeLabelCard>().ToList();
        if (freeCards.Count == 0)
            return;

        foreach (var card in freeCards)
            LabelsGrid.Children.Remove(card);

        ApplyCardLayout();
        RaiseLabelsChanged();
    }

    public TarifEtiketiFreeLabelCard? GetPrimaryFreeLabelCard() =>
        LabelsGrid.Children.OfType<TarifEtiketiFreeLabelCard>().FirstOrDefault();

    public void ApplyDesignToFreeLabel(LabelDesignDocument document)
    {
        // Creates the free card if needed, or moves the existing one to the bottom, then styles it
        // with no binding context.
        EnsureFreeLabel();
        GetPrimaryFreeLabelCard()?.ApplyDesignDocument(document, null);
    }

    /// <summary>
    /// Applies one design document to every card. Its background decides the yellow ground of drug,
    /// usage and price cards, including a hidden price card. Its header element sets their pharmacy
    /// header. Free cards get the whole document with the context, but not SetYellowGround;
    /// ApplyYellowGround does reach them.
    /// </summary>
    public void ApplyDesignBindings(
        LabelDesignDocument document,
        LabelDesignBindingContext? context = null)
    {
        // The default context takes data from the first drug card and the price card, whether
        // visible or hidden.
        context ??= BuildBindingContextFromCards();

        var isYellow = IsYellowCanvas(document);

        foreach (var drugCard in LabelsGrid.Children.OfType<TarifEtiketiDrugLabelCard>())
            drugCard.SetYellowGround(isYellow);

        foreach (var usageCard in LabelsGrid.Children.OfType<TarifEtiketiUsageYellowLabelCard>())
            usageCard.SetYellowGround(isYellow);

        foreach (var priceCard in LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>())
            priceCard.SetYellowGround(isYellow);

        _hiddenPriceDetailCard?.SetYellowGround(isYellow);

        var designHeader = ResolveDesignHeader(document, context);
        // A blank resolved header leaves the existing headers as they are instead of clearing
        // them.
        if (!string.IsNullOrWhiteSpace(designHeader))
        {
            foreach (var drugCard in LabelsGrid.Children.OfType<TarifEtiketiDrugLabelCard>())
                drugCard.ApplyPharmacyHeader(designHeader);

            foreach (var usageCard in LabelsGrid.Children.OfType<TarifEtiketiUsageYellowLabelCard>())
                usageCard.ApplyPharmacyHeader(designHeader);

            foreach (var priceCard in LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>())
                priceCard.ApplyPharmacyHeader(designHeader);

            _hiddenPriceDetailCard?.ApplyPharmacyHeader(designHeader);
        }

        if (HasFreeLabel)
            GetPrimaryFreeLabelCard()?.ApplyDesignDocument(document, context);
    }

    /// <summary>
    /// Applies three templates: tarifDoc and uvhDoc to every drug card, and fiyatDoc to the price
    /// card. Each drug card gets its own context built from its own Label and the shared price
    /// detail. A null tarifDoc leaves the drug cards' ground unchanged. Usage cards are not touched
    /// here.
    /// </summary>
    public void ApplyTripleTemplates(
        LabelDesignDocument? tarifDoc,
        LabelDesignDocument? uvhDoc,
        LabelDesignDocument? fiyatDoc)
    {
        // The price card is looked up before ShowPriceDetail runs, so the drug contexts get price
        // data even while the card is hidden.
        var priceCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault()
                        ?? _hiddenPriceDetailCard;

        foreach (var drugCard in LabelsGrid.Children.OfType<TarifEtiketiDrugLabelCard>())
        {
            var context = new LabelDesignBindingContext
            {
                Tarif = drugCard.Label,
                Price = priceCard?.PriceDetail
            };

            drugCard.ApplyTarifDesign(tarifDoc, context);
            drugCard.ApplyUvhDesign(uvhDoc, context);

            if (tarifDoc is not null)
                drugCard.SetYellowGround(IsYellowCanvas(tarifDoc));
        }

        if (fiyatDoc is not null)
        {
            // A price template forces the price card into view. If the page has no price card at
            // all, the lookup below finds nothing and the template is ignored.
            ShowPriceDetail();
            var fiyatCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault();
            if (fiyatCard is not null)
            {
                var firstTarif = LabelsGrid.Children.OfType<TarifEtiketiDrugLabelCard>().FirstOrDefault();
                var context = new LabelDesignBindingContext
                {
                    Tarif = firstTarif?.Label,
                    Price = fiyatCard.PriceDetail
                };

                fiyatCard.ApplyFiyatDesign(fiyatDoc, context);
                fiyatCard.SetYellowGround(IsYellowCanvas(fiyatDoc));
            }
        }
        else
        {
            // With no price template, a visible price card has its design reset with an empty
            // context and is then hidden. A card that is already hidden is not reset, because this
            // lookup only searches the grid.
            var fiyatCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault();
            fiyatCard?.ApplyFiyatDesign(null, new LabelDesignBindingContext());
            HidePriceDetail();
        }
    }

    /// <summary>
    /// A blank or missing background counts as yellow. After trimming, only "#FFFFFF", "#FFF" or
    /// "White" (any case) count as white. For example, "#ffffff" and " white " give false, while
    /// "#FFFFFFFF" gives true.
    /// </summary>
    private static bool IsYellowCanvas(LabelDesignDocument document)
    {
        var bg = document.Canvas.Background?.Trim() ?? string.Empty;
        if (string.IsNullOrWhiteSpace(bg))
            return true;

        if (string.Equals(bg, "#FFFFFF", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(bg, "#FFF", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(bg, "White", StringComparison.OrdinalIgnoreCase))
            return false;

        return true;
    }

    private LabelDesignBindingContext BuildBindingContextFromCards()
    {
        // Only drug cards supply the Tarif model; usage cards are not consulted.
        var firstDrug = LabelsGrid.Children.OfType<TarifEtiketiDrugLabelCard>().FirstOrDefault();
        var priceCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault()
                        ?? _hiddenPriceDetailCard;

        return new LabelDesignBindingContext
        {
            Tarif = firstDrug?.Label,
            Price = priceCard?.PriceDetail
        };
    }

    private static string ResolveDesignHeader(
        LabelDesignDocument document,
        LabelDesignBindingContext context)
    {
        // Takes the first element, in document order, that is a PharmacyHeader or a FirmaBilgi
        // bound to one of three keys, matched case-insensitively.
        var headerElement = document.Elements.FirstOrDefault(e =>
            e.Type == LabelDesignElementType.PharmacyHeader ||
            (e.Type == LabelDesignElementType.FirmaBilgi &&
             (string.Equals(e.BindingKey, "Header", StringComparison.OrdinalIgnoreCase) ||
              string.Equals(e.BindingKey, "EczaneBaslik", StringComparison.OrdinalIgnoreCase) ||
              string.Equals(e.BindingKey, "EczaneAdi", StringComparison.OrdinalIgnoreCase))));

        if (headerElement is null)
            return string.Empty;

        return LabelDesignBindingResolver.ResolveDisplay(headerElement, context);
    }

    /// <summary>
    /// Builds one deposit entry per distinct drug title from drug and usage cards, in grid order.
    /// It reads each card's Label model rather than GetLiveDrugTitle, and a blank barcode becomes
    /// null.
    /// </summary>
    public IReadOnlyList<EmanetDrugItemModel> GetEmanetDrugs()
    {
        var items = new List<EmanetDrugItemModel>();
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var child in LabelsGrid.Children)
        {
            var label = child switch
            {
                TarifEtiketiDrugLabelCard drugCard => drugCard.Label,
                TarifEtiketiUsageYellowLabelCard yellowCard => yellowCard.Label,
                _ => null
            };

            if (label is null || string.IsNullOrWhiteSpace(label.DrugTitle))
                continue;

            // The comparison ignores case, so "ABC 10 MG" and "abc 10 mg" make one entry, which
            // keeps the first card's barcode.
            if (!seen.Add(label.DrugTitle))
                continue;

            var (name, form) = SplitDrugTitle(label.DrugTitle);
            items.Add(new EmanetDrugItemModel
            {
                Name = name,
                Form = form,
                Barkod = string.IsNullOrWhiteSpace(label.Barkod)
                    ? null
                    : label.Barkod.Trim()
            });
        }

        return items;
    }

    /// <summary>
    /// Copies each drug and usage card's label with the copy count currently on its toolbar. Usage
    /// labels go through the mapper's detail conversion first. Copy counts are not clamped here,
    /// and free and price cards are skipped.
    /// </summary>
    public IReadOnlyList<TarifEtiketiLabelModel> CaptureDrugSources()
    {
        var sources = new List<TarifEtiketiLabelModel>();
        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard when drugCard.Label is not null:
                    sources.Add(WithLiveCopyCount(drugCard.Label, drugCard.Toolbar.CopyCount));
                    break;
                case TarifEtiketiUsageYellowLabelCard usageCard when usageCard.Label is not null:
                    sources.Add(WithLiveCopyCount(
                        TarifEtiketiLabelMapper.ToDetailSource(usageCard.Label),
                        usageCard.Toolbar.CopyCount));
                    break;
            }
        }

        return sources;
    }

    /// <summary>
    /// The price summary comes first with one copy, whether it is visible or hidden. The switch
    /// below has no price case, so a visible price card is not listed twice. The other cards follow
    /// in grid order, collapsed ones included.
    /// </summary>
    public IReadOnlyList<TarifEtiketiPrintCaptureItem> CapturePrintItems()
    {
        var items = new List<TarifEtiketiPrintCaptureItem>();

        var priceCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault()
                        ?? _hiddenPriceDetailCard;

        if (priceCard is not null)
        {
            items.Add(new TarifEtiketiPrintCaptureItem(
                null,
                1,
                false,
                priceCard.CaptureLivePriceDetail(),
                PrintTarif: true));
        }

        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard when drugCard.Label is not null:
                    // Math.Max turns a toolbar count of 0 or less into one copy.
                    items.Add(CreateDrugCapture(
                        drugCard.CaptureLiveLabel(),
                        Math.Max(1, drugCard.Toolbar.CopyCount),
                        drugCard.FooterActions));
                    break;
                case TarifEtiketiUsageYellowLabelCard usageCard when usageCard.Label is not null:
                    items.Add(CreateDrugCapture(
                        usageCard.CaptureLiveLabel(),
                        Math.Max(1, usageCard.Toolbar.CopyCount),
                        usageCard.FooterActions));
                    break;
                case TarifEtiketiFreeLabelCard freeCard:
                    // A free card has no label model; it carries the print document it captures
                    // with a null argument.
                    items.Add(new TarifEtiketiPrintCaptureItem(
                        null,
                        Math.Max(1, freeCard.Toolbar.CopyCount),
                        false,
                        null,
                        false,
                        freeCard.CapturePrintDocument(null)));
                    break;
            }
        }

        return items;
    }

    /// <summary>
    /// PrintUvh is set when the usage view is showing or the UVH box is checked.
    /// PrintTarif is set whenever the usage view is not showing. For example, view off and
    /// box checked gives (true, true), and view on gives (true, false).
    /// </summary>
    private static TarifEtiketiPrintCaptureItem CreateDrugCapture(
        TarifEtiketiLabelModel label,
        int copies,
        TarifEtiketiLabelFooterActions footer)
    {
        var isUvhView = footer.IsUvhViewActive;
        var isYellowCapture = isUvhView | footer.IsUvhChecked;
        return new TarifEtiketiPrintCaptureItem(
            label,
            copies,
            PrintUvh: isYellowCapture,
            PriceDetail: null,
            PrintTarif: !isUvhView);
    }

    /// <summary>
    /// Builds a new model instead of changing the source. A field added to TarifEtiketiLabelModel
    /// is lost in capture unless it is also listed here.
    /// </summary>
    private static TarifEtiketiLabelModel WithLiveCopyCount(TarifEtiketiLabelModel source, int copyCount) =>
        new()
        {
            PatientName = source.PatientName,
            DoctorName = source.DoctorName,
            PrescriptionDate = source.PrescriptionDate,
            DrugEndDate = source.DrugEndDate,
            PharmacyHeader = source.PharmacyHeader,
            UsageHighlight = source.UsageHighlight,
            DrugTitle = source.DrugTitle,
            Description = source.Description,
            UvhDescription = source.UvhDescription,
            Price = source.Price,
            CopyCount = copyCount,
            UsageLines = source.UsageLines,
            Barkod = source.Barkod,
            Adet = source.Adet,
            Periyot = source.Periyot,
            Doz = source.Doz,
            DesignJson = source.DesignJson
        };

    /// <summary>
    /// Splits at the first space. "ABC 500 MG TABLET" gives ("ABC", "500 MG TABLET"), and "ABC"
    /// gives ("ABC", ""). Callers pass non-blank titles, so parts is never empty.
    /// </summary>
    private static (string Name, string Form) SplitDrugTitle(string drugTitle)
    {
        var trimmed = drugTitle.Trim();
        var parts = trimmed.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 1)
            return (parts[0], string.Empty);

        return (parts[0], parts[1]);
    }

    public void LoadPage(TarifEtiketiLabelPageModel page)
    {
        // The old cards and any hidden price card are dropped. The price card from the new page
        // therefore starts out visible.
        LabelsGrid.Children.Clear();
        _hiddenPriceDetailCard = null;
        RaisePriceDetailVisibilityChanged();

        foreach (var item in page.Items)
        {
            var card = CreateCard(item);
            // Items whose kind has no matching payload give null and are skipped without notice.
            if (card is not null)
                LabelsGrid.Children.Add(card);
        }

        // The new cards take the columns and card width of the last ApplyLayout.
        ApplyCardLayout();
        RaisePriceDetailVisibilityChanged();
        RaiseLabelsChanged();
        ApplyLabelTextRtl(_labelTextRtl);
    }

    public void ClearAll()
    {
        // Drops the hidden price card as well, so CanShowPriceDetail becomes false.
        LabelsGrid.Children.Clear();
        _hiddenPriceDetailCard = null;
        RaisePriceDetailVisibilityChanged();
        RaiseLabelsChanged();
    }

    public void ApplyLabelTextRtl(bool isRtl)
    {
        _labelTextRtl = isRtl;
        // The panel's own FlowDirection stays LeftToRight, so cards keep filling the wrap from the
        // left. The direction reaches only each card's ApplyTextFlowDirection.
        FlowDirection = FlowDirection.LeftToRight;

        foreach (var child in LabelsGrid.Children)
            ApplyCardTextRtl(child, isRtl);

        _hiddenPriceDetailCard?.ApplyTextFlowDirection(isRtl);
    }

    private static void ApplyCardTextRtl(object child, bool isRtl)
    {
        // Children of any other type are ignored.
        switch (child)
        {
            case TarifEtiketiDrugLabelCard drugCard:
                drugCard.ApplyTextFlowDirection(isRtl);
                break;
            case TarifEtiketiUsageYellowLabelCard usageCard:
                usageCard.ApplyTextFlowDirection(isRtl);
                break;
            case TarifEtiketiFreeLabelCard freeCard:
                freeCard.ApplyTextFlowDirection(isRtl);
                break;
            case TarifEtiketiPriceDetailLabelCard priceCard:
                priceCard.ApplyTextFlowDirection(isRtl);
                break;
        }
    }

    /// <summary>
    /// Cards not in the grid are ignored, and a hidden price card is one of them. A removed price
    /// card is not kept in _hiddenPriceDetailCard, so ShowPriceDetail cannot bring it back. Both
    /// events are raised because the removed card may be the price card.
    /// </summary>
    public void RemoveCard(UIElement card)
    {
        if (!LabelsGrid.Children.Contains(card))
            return;

        LabelsGrid.Children.Remove(card);
        ApplyCardLayout();
        RaisePriceDetailVisibilityChanged();
        RaiseLabelsChanged();
    }

    /// <summary>
    /// Unlike ApplyDesignBindings, this also reaches free cards.
    /// </summary>
    public void ApplyYellowGround(bool isYellow)
    {
        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard:
                    drugCard.SetYellowGround(isYellow);
                    break;
                case TarifEtiketiUsageYellowLabelCard usageCard:
                    usageCard.SetYellowGround(isYellow);
                    break;
                case TarifEtiketiPriceDetailLabelCard priceCard:
                    priceCard.SetYellowGround(isYellow);
                    break;
                case TarifEtiketiFreeLabelCard freeCard:
                    freeCard.SetYellowGround(isYellow);
                    break;
            }
        }

        if (_hiddenPriceDetailCard is not null)
            _hiddenPriceDetailCard.SetYellowGround(isYellow);
    }

    public void ApplyLayout(double hostWidth, bool preferStacked = false, double? lockedCardWidth = null)
    {
        // The calculator returns the column count, the card width and the block width. The grid
        // and its host are fixed to the block width and centred.
        var result = TarifEtiketiLabelLayoutCalculator.Calculate(
            hostWidth,
            preferStacked,
            lockedCardWidth);
        _columnCount = result.Columns;
        _cardWidth = result.CardWidth;
        _blockWidth = result.BlockWidth;

        LabelsGrid.Width = _blockWidth;
        LabelsGrid.HorizontalAlignment = HorizontalAlignment.Center;
        ListHost.MaxWidth = _blockWidth;
        ListHost.Width = _blockWidth;
        ListHost.HorizontalAlignment = HorizontalAlignment.Center;
        // These 16-pixel side margins are the 32 that ContentFootprintWidth adds. For example, a
        // block of 1136 gives a footprint of 1168.
        ListHost.Margin = new Thickness(16, 0, 16, 0);
        ApplyCardLayout();
    }

    public double ContentFootprintWidth => _blockWidth + 32;

    public void HidePriceDetail()
    {
        // Only the first price card in the grid is moved, and nothing happens when none is
        // visible.
        var card = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault();
        if (card is null)
            return;

        LabelsGrid.Children.Remove(card);
        _hiddenPriceDetailCard = card;
        ApplyCardLayout();
        RaisePriceDetailVisibilityChanged();
    }

    public void ShowPriceDetail()
    {
        if (_hiddenPriceDetailCard is null)
            return;

        // A restored price card always goes back to the top, wherever it was before.
        LabelsGrid.Children.Insert(0, _hiddenPriceDetailCard);
        _hiddenPriceDetailCard.ApplyTextFlowDirection(_labelTextRtl);
        // Clearing the field keeps the card in only one place.
        _hiddenPriceDetailCard = null;
        ApplyCardLayout();
        RaisePriceDetailVisibilityChanged();
    }

    /// <summary>
    /// Each kind needs its payload: price detail for PriceDetail, a Label for the rest. A missing
    /// payload or an unknown kind gives null. The price card is wired for hiding, not deleting.
    /// </summary>
    private UIElement? CreateCard(TarifEtiketiLabelListItem item)
    {
        return item.Kind switch
        {
            TarifEtiketiLabelKind.PriceDetail when item.PriceDetail is not null
                => CreatePriceDetailCard(item.PriceDetail),
            TarifEtiketiLabelKind.DrugStandard when item.Label is not null
                => WireDeletable(new TarifEtiketiDrugLabelCard { Label = item.Label }),
            TarifEtiketiLabelKind.UsageYellow when item.Label is not null
                => WireDeletable(new TarifEtiketiUsageYellowLabelCard { Label = item.Label }),
            TarifEtiketiLabelKind.FreeLabel when item.Label is not null
                => WireDeletable(new TarifEtiketiFreeLabelCard { Label = item.Label }),
            _ => null
        };
    }

    /// <summary>
    /// Each handler captures its own card. Deleting goes through RemoveCard, so layout and events
    /// stay in step. Only drug cards forward TarifOzellestirmeChanged, and free cards get only
    /// delete.
    /// </summary>
    private UIElement WireDeletable(UIElement card)
    {
        switch (card)
        {
            case TarifEtiketiDrugLabelCard drugCard:
                drugCard.DeleteClick += (_, _) => RemoveCard(drugCard);
                drugCard.TarifOzellestirmeChanged += (_, _) => TarifOzellestirmeChanged?.Invoke(this, EventArgs.Empty);
                drugCard.SonraTeslimCheckedChanged += (_, _) =>
                    SonraTeslimCheckedChanged?.Invoke(
                        this,
                        new SonraTeslimCheckboxEventArgs(
                            drugCard.GetLiveDrugTitle(),
                            drugCard.IsSonraTeslimChecked));
                break;
            case TarifEtiketiUsageYellowLabelCard usageCard:
                usageCard.DeleteClick += (_, _) => RemoveCard(usageCard);
                usageCard.SonraTeslimCheckedChanged += (_, _) =>
                    SonraTeslimCheckedChanged?.Invoke(
                        this,
                        new SonraTeslimCheckboxEventArgs(
                            usageCard.GetLiveDrugTitle(),
                            usageCard.IsSonraTeslimChecked));
                break;
            case TarifEtiketiFreeLabelCard freeCard:
                freeCard.DeleteClick += (_, _) => RemoveCard(freeCard);
                break;
        }

        return card;
    }

    /// <summary>
    /// Lists every drug and usage card with a non-blank live title. The focused title gets quantity
    /// 1 and the others get 0. Titles are compared ignoring case and are not deduplicated, so two
    /// cards with the focused title both get 1.
    /// </summary>
    public SonraTeslimTarifHandoffModel BuildSonraTeslimHandoff(string focusedDrugKey)
    {
        var drugs = new List<SonraTeslimDrugLineModel>();
        string? patientName = null;

        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard:
                {
                    var title = drugCard.GetLiveDrugTitle();
                    if (string.IsNullOrWhiteSpace(title))
                        break;

                    // ??= keeps the first card's patient name, which is used only if the price
                    // card has none.
                    patientName ??= drugCard.GetLivePatientName();
                    var isFocused = string.Equals(title, focusedDrugKey, StringComparison.OrdinalIgnoreCase);
                    drugs.Add(new SonraTeslimDrugLineModel
                    {
                        DrugTitle = title,
                        Quantity = isFocused ? 1 : 0,
                        SourceDrugKey = title
                    });
                    break;
                }
                case TarifEtiketiUsageYellowLabelCard usageCard:
                {
                    var title = usageCard.GetLiveDrugTitle();
                    if (string.IsNullOrWhiteSpace(title))
                        break;

                    patientName ??= usageCard.GetLivePatientName();
                    var isFocused = string.Equals(title, focusedDrugKey, StringComparison.OrdinalIgnoreCase);
                    drugs.Add(new SonraTeslimDrugLineModel
                    {
                        DrugTitle = title,
                        Quantity = isFocused ? 1 : 0,
                        SourceDrugKey = title
                    });
                    break;
                }
            }
        }

        // The price card, visible or hidden, supplies the patient name when it is non-blank, plus
        // the prescription number and the remaining amount. Phone is always empty.
        var priceCard = LabelsGrid.Children.OfType<TarifEtiketiPriceDetailLabelCard>().FirstOrDefault()
                        ?? _hiddenPriceDetailCard;

        return new SonraTeslimTarifHandoffModel
        {
            FocusedDrugKey = focusedDrugKey,
            Drugs = drugs,
            Patient = new SonraTeslimPatientInfoModel
            {
                PatientName = string.IsNullOrWhiteSpace(priceCard?.GetPatientName())
                    ? patientName ?? string.Empty
                    : priceCard!.GetPatientName(),
                Phone = string.Empty,
                PrescriptionNumber = priceCard?.GetPrescriptionNumber() ?? string.Empty,
                RemainingAmount = priceCard?.GetToplamText() ?? string.Empty
            }
        };
    }

    /// <summary>
    /// A quantity of 1 or more checks a card; 0 or a missing key unchecks it. For example, {"ABC":
    /// 2, "XYZ": 0} checks ABC and unchecks XYZ and every other card. Lookups use the dictionary's
    /// own comparer, not the case-insensitive match used elsewhere.
    /// </summary>
    public void ApplySonraTeslimQuantities(IReadOnlyDictionary<string, int> quantitiesByDrugKey)
    {
        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard:
                {
                    var key = drugCard.GetLiveDrugTitle();
                    if (quantitiesByDrugKey.TryGetValue(key, out var qty))
                        drugCard.IsSonraTeslimChecked = qty >= 1;
                    else
                        drugCard.IsSonraTeslimChecked = false;
                    break;
                }
                case TarifEtiketiUsageYellowLabelCard usageCard:
                {
                    var key = usageCard.GetLiveDrugTitle();
                    if (quantitiesByDrugKey.TryGetValue(key, out var qty))
                        usageCard.IsSonraTeslimChecked = qty >= 1;
                    else
                        usageCard.IsSonraTeslimChecked = false;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Only the first card whose title matches, ignoring case, is updated. An unknown key changes
    /// nothing.
    /// </summary>
    public void SetSonraTeslimChecked(string drugKey, bool isChecked)
    {
        foreach (var child in LabelsGrid.Children)
        {
            switch (child)
            {
                case TarifEtiketiDrugLabelCard drugCard
                    when string.Equals(drugCard.GetLiveDrugTitle(), drugKey, StringComparison.OrdinalIgnoreCase):
                    drugCard.IsSonraTeslimChecked = isChecked;
                    return;
                case TarifEtiketiUsageYellowLabelCard usageCard
                    when string.Equals(usageCard.GetLiveDrugTitle(), drugKey, StringComparison.OrdinalIgnoreCase):
                    usageCard.IsSonraTeslimChecked = isChecked;
                    return;
            }
        }
    }

    private TarifEtiketiPriceDetailLabelCard CreatePriceDetailCard(TarifEtiketiPriceDetailModel detail)
    {
        var card = new TarifEtiketiPriceDetailLabelCard { PriceDetail = detail };
        // The hide button stores the card for later instead of destroying it.
        card.HideClick += (_, _) => HidePriceDetail();
        return card;
    }

    private void ApplyCardLayout()
    {
        // Example with 2 columns and 5 cards: cards 0 and 2 get a 16-pixel right margin, 1 and 3
        // end their rows, and card 4 gets neither a right nor a bottom margin.
        var count = LabelsGrid.Children.Count;
        for (var i = 0; i < count; i++)
        {
            if (LabelsGrid.Children[i] is not FrameworkElement fe)
                continue;

            // The i == count - 1 test makes the last card end its row even when that row is not
            // full.
            var isLastInRow = (i + 1) % _columnCount == 0 || i == count - 1;
            var right = _columnCount > 1 && !isLastInRow ? 16d : 0d;
            var isLastCard = i == count - 1;
            var bottom = isLastCard ? 0d : 20d;
            fe.Margin = new Thickness(0, 0, right, bottom);
            // Every card gets the same 380-pixel height, with MinHeight matching, so cards neither
            // grow nor shrink with their content.
            var rowHeight = 380d;
            fe.Width = _cardWidth;
            fe.MaxWidth = _cardWidth;
            fe.MinWidth = 0;
            fe.MinHeight = rowHeight;
            fe.Height = rowHeight;
            fe.HorizontalAlignment = HorizontalAlignment.Left;
            fe.VerticalAlignment = VerticalAlignment.Top;
        }
    }

    /// <summary>
    /// These are plain CLR events; the RoutedEventArgs carry no RoutedEvent and are not routed
    /// through the tree.
    /// </summary>
    private void RaisePriceDetailVisibilityChanged() =>
        PriceDetailVisibilityChanged?.Invoke(this, new RoutedEventArgs());

    private void RaiseLabelsChanged() =>
        LabelsChanged?.Invoke(this, new RoutedEventArgs());
}
