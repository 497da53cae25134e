/*
 * Fills a drug-information panel from a ClientIlacBilgilendirmeResponse and switches between a
 * fixed general view and per-section card lists. Callers push state through ApplyDrug,
 * ApplyLoading, ApplyData or ApplyError, which all write the general-view text blocks. Navigation
 * items map to string keys; selecting a key swaps GenelBilgiPanel for SectionPanel, rebuilds
 * SectionPanel's cards from the stored response and replays a fade-and-slide animation. The stored
 * response (_data) and the active key (_activeKey) are the shared state that lets ApplyData
 * refresh an open section and lets section rebuilds fall back to placeholders when nothing is
 * loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.Shared.Models.Responses;

using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Modals;

public partial class IlacBilgilendirmeModalContent : UserControl
{
    /// <summary>
    /// Maps each nav item to its section key; used both to resolve clicks and to toggle every
    /// item's IsActive flag.
    /// </summary>
    private readonly Dictionary<Navigation.ContextMenuLinkItem, string> _navKeys = new();
    /// <summary>
    /// Starts at "genel" to match the XAML, where GenelBilgiPanel is visible and SectionPanel is
    /// collapsed.
    /// </summary>
    private string _activeKey = "genel";
    /// <summary>
    /// Kept so a new transition can stop the previous one before restarting.
    /// </summary>
    private System.Windows.Media.Animation.Storyboard? _transitionStoryboard;
    /// <summary>
    /// Last successful response; null before any data arrives and after ApplyError, which makes
    /// section rebuilds produce placeholder rows.
    /// </summary>
    private ClientIlacBilgilendirmeResponse? _data;

    public IlacBilgilendirmeModalContent()
    {
        InitializeComponent();

        // The key strings registered here must match the cases in ResolveSectionRows,
        // ResolveSectionIcon and ResolveSectionTitle, or a section falls through to the default
        // "Bilgi" placeholder and general icon.
        RegisterNav(NavGenelBilgi, "genel");
        RegisterNav(NavUyarilar, "uyarilar");
        RegisterNav(NavYanEtkiler, "yan-etkiler");
        RegisterNav(NavGebelik, "gebelik");
        RegisterNav(NavSaklama, "saklama");
        RegisterNav(NavEtkilesimler, "etkilesimler");
        RegisterNav(NavDoz, "doz");
        RegisterNav(NavRafOmru, "raf-omru");
        RegisterNav(NavHazirlama, "hazirlama");
    }

    public void ApplyDrug(string drugTitle, string? drugForm = null)
    {
        // Blank or whitespace-only values show an em dash instead of an empty header.
        DrugTitleText.Text = string.IsNullOrWhiteSpace(drugTitle) ? "—" : drugTitle;
        DrugFormText.Text = string.IsNullOrWhiteSpace(drugForm) ? "—" : drugForm;
    }

    public void ApplyData(ClientIlacBilgilendirmeResponse data)
    {
        _data = data;
        // A blank IlacAd keeps whatever title is already shown, so a title set earlier through
        // ApplyDrug survives; the form has no such fallback and becomes "—" when blank.
        var title = string.IsNullOrWhiteSpace(data.IlacAd) ? DrugTitleText.Text : data.IlacAd;
        ApplyDrug(title, data.Form);
        // No italic flag is passed here, so each block's italics follow whatever IsBosAlan reports
        // for the final text.
        SetCardText(TxtUyariOnlem, data.UyariOnlem);
        SetCardText(TxtYanEtki, data.YanEtki);
        SetCardText(TxtGebelik, data.GebelikteKullanim);
        SetCardText(TxtKesinlikleKullanilmama, data.KesinlikleKullanilmama);
        SetCardText(TxtSaklama, data.SaklamaKosullari);
        SetCardText(TxtIlacEtkilesim, data.IlacIlacEtkilesimi);
        SetCardText(TxtBesinEtkilesim, data.IlacBesinEtkilesimi);
        SetCardText(TxtDozUnutma, data.DozUnutulmasi);
        SetCardText(TxtEmzirme, data.EmzirenlerdeKullanim);
        SetCardText(TxtMakinaArac, data.MakinaAracKullanimi);
        SetCardText(TxtDozAsimi, data.DozAsimi);
        SetCardText(TxtRafOmru, data.RafOmru);
        SetCardText(TxtHazirlama, data.Hazirlama);
        // The general panel was just updated above; an open section must be rebuilt explicitly
        // because its cards were created from the previous response.
        if (_activeKey != "genel")
        {
            RebuildSectionRows(_activeKey);
        }
    }

    public void ApplyLoading()
    {
        // Passing true forces italics for the loading text. _data is left unchanged, so an open
        // section keeps showing rows from the previous response.
        SetCardText(TxtUyariOnlem, "Yükleniyor...", true);
        SetCardText(TxtYanEtki, "Yükleniyor...", true);
        SetCardText(TxtGebelik, "Yükleniyor...", true);
        SetCardText(TxtKesinlikleKullanilmama, "Yükleniyor...", true);
        SetCardText(TxtSaklama, "Yükleniyor...", true);
        SetCardText(TxtIlacEtkilesim, "Yükleniyor...", true);
        SetCardText(TxtBesinEtkilesim, "Yükleniyor...", true);
        SetCardText(TxtDozUnutma, "Yükleniyor...", true);
        SetCardText(TxtEmzirme, "Yükleniyor...", true);
        SetCardText(TxtMakinaArac, "Yükleniyor...", true);
        SetCardText(TxtDozAsimi, "Yükleniyor...", true);
        SetCardText(TxtRafOmru, "Yükleniyor...", true);
        SetCardText(TxtHazirlama, "Yükleniyor...", true);
    }

    public void ApplyError(string? message)
    {
        // A null or blank message becomes a generic failure text, so the blocks never end up
        // empty.
        var text = string.IsNullOrWhiteSpace(message) ? "Bilgiler yüklenemedi." : message;
        SetCardText(TxtUyariOnlem, text, true);
        SetCardText(TxtYanEtki, text, true);
        SetCardText(TxtGebelik, text, true);
        SetCardText(TxtKesinlikleKullanilmama, text, true);
        SetCardText(TxtSaklama, text, true);
        SetCardText(TxtIlacEtkilesim, text, true);
        SetCardText(TxtBesinEtkilesim, text, true);
        SetCardText(TxtDozUnutma, text, true);
        SetCardText(TxtEmzirme, text, true);
        SetCardText(TxtMakinaArac, text, true);
        SetCardText(TxtDozAsimi, text, true);
        SetCardText(TxtRafOmru, text, true);
        SetCardText(TxtHazirlama, text, true);
        // Cleared after the texts are written so any later section rebuild shows placeholder rows
        // instead of stale data.
        _data = null;
    }

    private static void SetCardText(TextBlock block, string? value, bool? italic = null)
    {
        // Blank input becomes the placeholder text; other input is trimmed, e.g. "  Oda sıcaklığı
        // " becomes "Oda sıcaklığı".
        var text = string.IsNullOrWhiteSpace(value) ? "Bu alan güncellenmektedir" : value.Trim();
        block.Text = text;
        // An explicit italic value wins; with null, italics are applied only when IsBosAlan
        // reports the text as an empty-field marker.
        var useItalic = italic ?? ClientIlacBilgilendirmeDisplay.IsBosAlan(text);
        block.FontStyle = useItalic ? FontStyles.Italic : FontStyles.Normal;
    }

    private void RegisterNav(Navigation.ContextMenuLinkItem item, string key)
    {
        // Indexer assignment, so registering the same item twice overwrites its key instead of
        // throwing.
        _navKeys[item] = key;
    }

    private void NavItem_Click(object sender, RoutedEventArgs e)
    {
        // Senders that are not registered nav items are ignored.
        if (sender is not Navigation.ContextMenuLinkItem item || !_navKeys.TryGetValue(item, out var key))
        {
            return;
        }

        SelectSection(key);
    }

    private void SelectSection(string key)
    {
        // Re-selecting the active section returns early, so no rebuild and no animation replay
        // happen.
        if (_activeKey == key)
        {
            return;
        }

        _activeKey = key;

        foreach (var pair in _navKeys)
        {
            // Only the item whose key matches becomes active; all others are cleared.
            pair.Key.IsActive = pair.Value == key;
        }

        var showGeneral = key == "genel";
        GenelBilgiPanel.Visibility = showGeneral ? Visibility.Visible : Visibility.Collapsed;
        SectionPanel.Visibility = showGeneral ? Visibility.Collapsed : Visibility.Visible;
        if (!showGeneral)
        {
            // The general panel holds static blocks filled by the Apply methods, so only the other
            // sections need their cards regenerated.
            RebuildSectionRows(key);
        }
        PlayContentEnterAnimation();
    }

    private void PlayContentEnterAnimation()
    {
        // Stops an unfinished transition so rapid clicks restart from the beginning instead of
        // stacking animations.
        _transitionStoryboard?.Stop();

        var duration = TimeSpan.FromMilliseconds(220);
        // Starting values are set before Begin so the content is hidden and offset from the first
        // frame.
        ContentTransitionHost.Opacity = 0;
        // A fresh TranslateTransform is assigned each time because the slide animation's property
        // path only resolves when RenderTransform is a TranslateTransform.
        ContentTransitionHost.RenderTransform = new TranslateTransform(18, 0);

        // Ease-out: the 18-pixel slide and the fade move fastest at the start and settle over 220
        // ms.
        var easing = new System.Windows.Media.Animation.QuadraticEase { EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut };
        var fadeAnimation = new System.Windows.Media.Animation.DoubleAnimation
        {
            From = 0,
            To = 1,
            Duration = duration,
            EasingFunction = easing
        };
        var slideAnimation = new System.Windows.Media.Animation.DoubleAnimation
        {
            From = 18,
            To = 0,
            Duration = duration,
            EasingFunction = easing
        };

        System.Windows.Media.Animation.Storyboard.SetTarget(fadeAnimation, ContentTransitionHost);
        System.Windows.Media.Animation.Storyboard.SetTargetProperty(fadeAnimation, new PropertyPath(OpacityProperty));
        System.Windows.Media.Animation.Storyboard.SetTarget(slideAnimation, ContentTransitionHost);
        System.Windows.Media.Animation.Storyboard.SetTargetProperty(
            slideAnimation,
            new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

        var storyboard = new System.Windows.Media.Animation.Storyboard();
        storyboard.Children.Add(fadeAnimation);
        storyboard.Children.Add(slideAnimation);
        _transitionStoryboard = storyboard;
        storyboard.Begin();
    }

    private void RebuildSectionRows(string key)
    {
        // Old cards are discarded before new ones are built; an empty row list leaves the panel
        // empty.
        SectionPanel.Children.Clear();
        var icon = ResolveSectionIcon(key);
        var rows = ResolveSectionRows(key);
        for (var i = 0; i < rows.Count; i++)
        {
            var row = rows[i];
            // Every card except the last gets a bottom gap; with 3 rows, indices 0 and 1 get 16 px
            // and index 2 gets none.
            var hasBottomMargin = i < rows.Count - 1;
            SectionPanel.Children.Add(CreateSingleRowCard(icon, row.Title, row.Body, hasBottomMargin));
        }
    }

    private IReadOnlyList<ClientIlacBilgilendirmeSatirDto> ResolveSectionRows(string key)
    {
        // With no loaded data, a section shows one placeholder card titled after the section, e.g.
        // "doz" gives "Doz".
        if (_data is null)
        {
            var title = ResolveSectionTitle(key);
            return
            [
                new ClientIlacBilgilendirmeSatirDto
                {
                    Title = title,
                    Body = "Bu alan güncellenmektedir"
                }
            ];
        }

        // Row lists come straight from the response; any unmatched key, including "genel", yields
        // a single "Bilgi" placeholder row.
        return key switch
        {
            "uyarilar" => _data.UyariOnlemSatirlari,
            "yan-etkiler" => _data.YanEtkiSatirlari,
            "gebelik" => _data.GebelikSatirlari,
            "saklama" => _data.SaklamaSatirlari,
            "etkilesimler" => _data.EtkilesimSatirlari,
            "doz" => _data.DozSatirlari,
            "raf-omru" => _data.RafOmruSatirlari,
            "hazirlama" => _data.HazirlamaSatirlari,
            _ => [new ClientIlacBilgilendirmeSatirDto { Title = "Bilgi", Body = "Bu alan güncellenmektedir" }],
        };
    }

    private static string ResolveSectionIcon(string key)
    {
        // Unknown keys fall back to the general-information icon.
        return key switch
        {
            "uyarilar" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavUyarilar.svg",
            "yan-etkiler" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavYanEtkiler.svg",
            "gebelik" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavGebelik.svg",
            "saklama" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavSaklama.svg",
            "etkilesimler" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavEtkilesimler.svg",
            "doz" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavDoz.svg",
            "raf-omru" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavRafOmru.svg",
            "hazirlama" => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavHazirlama.svg",
            _ => "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavGenelBilgi.svg",
        };
    }

    private static string ResolveSectionTitle(string key)
    {
        // Used only for the placeholder card shown when no data is loaded.
        return key switch
        {
            "uyarilar" => "Uyarılar",
            "yan-etkiler" => "Yan Etkiler",
            "gebelik" => "Gebelik",
            "saklama" => "Saklama",
            "etkilesimler" => "Etkileşimler",
            "doz" => "Doz",
            "raf-omru" => "Raf Ömrü",
            "hazirlama" => "Hazırlama",
            _ => "Bilgi",
        };
    }

    private static System.Windows.Controls.Border CreateSingleRowCard(string iconPath, string title, string body, bool hasBottomMargin)
    {
        // The 16×16 icon is top-aligned so it stays beside the title when the body wraps onto
        // several lines.
        var icon = new SvgViewbox
        {
            Width = 16,
            Height = 16,
            Stretch = Stretch.Uniform,
            VerticalAlignment = VerticalAlignment.Top,
            Source = new Uri(iconPath, UriKind.RelativeOrAbsolute)
        };

        var titleBlock = new TextBlock
        {
            Text = title,
            FontFamily = new FontFamily("Inter"),
            FontSize = 14,
            FontWeight = FontWeights.Bold,
            Foreground = IlacBilgilendirmeModalTokens.InfoCardDefaultTitleBrush,
            LineHeight = 20
        };

        // Bodies reported as an empty-field marker are italicised, matching SetCardText's rule for
        // the general panel.
        var isPlaceholder = ClientIlacBilgilendirmeDisplay.IsBosAlan(body);
        var bodyBlock = new TextBlock
        {
            Text = body,
            Margin = new Thickness(0, 3, 0, 0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 14,
            FontStyle = isPlaceholder ? FontStyles.Italic : FontStyles.Normal,
            Foreground = IlacBilgilendirmeModalTokens.InfoCardDefaultBodyBrush,
            LineHeight = 23,
            TextWrapping = TextWrapping.Wrap
        };

        // The 16 px left margin separates the text column from the icon in the horizontal row.
        var textStack = new StackPanel { Margin = new Thickness(16, 0, 0, 0) };
        textStack.Children.Add(titleBlock);
        textStack.Children.Add(bodyBlock);

        var row = new DockPanel { LastChildFill = true };
        row.Children.Add(icon);
        row.Children.Add(textStack);

        var card = new System.Windows.Controls.Border
        {
            Margin = hasBottomMargin ? new Thickness(0, 0, 0, 16) : new Thickness(0),
            Background = IlacBilgilendirmeModalTokens.InfoCardDefaultBackgroundBrush,
            BorderBrush = IlacBilgilendirmeModalTokens.InfoCardDefaultBorderBrush,
            BorderThickness = new Thickness(1),
            CornerRadius = IlacBilgilendirmeModalTokens.InfoCardCornerRadiusValue,
            Padding = IlacBilgilendirmeModalTokens.InfoCardPadding,
            Effect = new System.Windows.Media.Effects.DropShadowEffect
            {
                Color = ElevatedCardTokens.ShadowColor,
                Opacity = 0.06,
                BlurRadius = 40,
                ShadowDepth = 1
            },
            Child = row
        };

        return card;
    }
}
