/*
 * The rich tooltip of the label designer: a white card with an optional icon and a title, an
 * optional badge (a category or a danger note), a body text and an optional hint line (a shortcut
 * or how to use the item), styled and timed by BrivetixAdvancedToolTipTokens. AttachPaletteChip
 * writes the text of a palette chip from what the chip adds to the canvas.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models.LabelDesign;
using SharpVectors.Converters;

namespace BRIVETIX.App.Helpers;

/// <summary>
/// Each Attach sets the target's ToolTip property and its timing values, so attaching to the same
/// element again keeps only the newest card.
/// </summary>
public static class BrivetixAdvancedToolTip
{
    /// <summary>
    /// tehlike is the badge text and kisayol the hint line; either one that is null or blank is
    /// left out, while the title and body are always shown.
    /// </summary>
    public static void Attach(
        FrameworkElement target,
        string title,
        string body,
        Uri? icon = null,
        string? tehlike = null,
        string? kisayol = null)
    {
        // The icon, when given, sits left of the title in one row, both centred vertically.
        var header = new StackPanel { Orientation = Orientation.Horizontal };
        if (icon != null)
        {
            header.Children.Add(new SvgViewbox
            {
                Width = BrivetixAdvancedToolTipTokens.IconSize,
                Height = BrivetixAdvancedToolTipTokens.IconSize,
                Source = icon,
                Margin = new Thickness(0, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center
            });
        }

        header.Children.Add(new TextBlock
        {
            Text = title,
            FontSize = BrivetixAdvancedToolTipTokens.TitleFontSize,
            FontWeight = FontWeights.SemiBold,
            Foreground = BrivetixAdvancedToolTipTokens.TitleBrush,
            VerticalAlignment = VerticalAlignment.Center
        });

        // The maximum width makes the body and hint wrap onto more lines instead of widening the
        // card.
        var content = new StackPanel { MaxWidth = BrivetixAdvancedToolTipTokens.MaxContentWidth };
        content.Children.Add(header);

        if (!string.IsNullOrWhiteSpace(tehlike))
        {
            // Left alignment keeps the badge as wide as its text instead of stretching across the
            // card.
            content.Children.Add(new Border
            {
                Background = BrivetixAdvancedToolTipTokens.BadgeBackgroundBrush,
                CornerRadius = new CornerRadius(6),
                Padding = BrivetixAdvancedToolTipTokens.BadgePadding,
                Margin = new Thickness(0, 6, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = new TextBlock
                {
                    Text = tehlike,
                    FontSize = BrivetixAdvancedToolTipTokens.MetaFontSize,
                    FontWeight = FontWeights.SemiBold,
                    Foreground = BrivetixAdvancedToolTipTokens.BadgeForegroundBrush
                }
            });
        }

        content.Children.Add(new TextBlock
        {
            Text = body,
            Margin = new Thickness(0, 6, 0, 0),
            FontSize = BrivetixAdvancedToolTipTokens.BodyFontSize,
            Foreground = BrivetixAdvancedToolTipTokens.BodyBrush,
            TextWrapping = TextWrapping.Wrap
        });

        if (!string.IsNullOrWhiteSpace(kisayol))
        {
            content.Children.Add(new TextBlock
            {
                Text = kisayol,
                Margin = new Thickness(0, 6, 0, 0),
                FontSize = BrivetixAdvancedToolTipTokens.MetaFontSize,
                Foreground = BrivetixAdvancedToolTipTokens.MetaBrush,
                TextWrapping = TextWrapping.Wrap
            });
        }

        // The ToolTip's own background, border, padding and system shadow are cleared, so the
        // Border below, with its own downward DropShadowEffect, is the only visible frame.
        target.ToolTip = new ToolTip
        {
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(0),
            HasDropShadow = false,
            Content = new Border
            {
                Background = BrivetixAdvancedToolTipTokens.BackgroundBrush,
                BorderBrush = BrivetixAdvancedToolTipTokens.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(BrivetixAdvancedToolTipTokens.CornerRadius),
                Padding = BrivetixAdvancedToolTipTokens.ContentPadding,
                // The shadow needs room around the card, or the tooltip window clips it.
                Margin = new Thickness(BrivetixAdvancedToolTipTokens.ShadowBlurRadius / 2),
                Effect = new DropShadowEffect
                {
                    Color = BrivetixAdvancedToolTipTokens.ShadowColor,
                    Opacity = BrivetixAdvancedToolTipTokens.ShadowOpacity,
                    BlurRadius = BrivetixAdvancedToolTipTokens.ShadowBlurRadius,
                    ShadowDepth = BrivetixAdvancedToolTipTokens.ShadowDepth,
                    Direction = 270
                },
                Child = content
            }
        };
        // All three timings are set per target in milliseconds, so each element with this tooltip
        // shows, stays and re-opens the same way.
        ToolTipService.SetInitialShowDelay(target, BrivetixAdvancedToolTipTokens.InitialShowDelayMs);
        ToolTipService.SetShowDuration(target, BrivetixAdvancedToolTipTokens.ShowDurationMs);
        ToolTipService.SetBetweenShowDelay(target, BrivetixAdvancedToolTipTokens.BetweenShowDelayMs);
    }

    /// <summary>
    /// The payload is what the chip adds: an element type name, "qr", or "bound:" with a field key
    /// (see LabelDesignElementFactory.CreateFromPalettePayload).
    /// </summary>
    public static void AttachPaletteChip(FrameworkElement chip, string label, string payload, Uri? icon = null)
    {
        string body;
        string badge;
        // The "bound:" prefix is matched ignoring case; any such payload gets the data-field badge
        // and text, whatever its field key.
        if (payload.StartsWith("bound:", StringComparison.OrdinalIgnoreCase))
        {
            body = "Yazdırırken bu alana eczane, reçete veya etiket verisi yerleştirilir.";
            badge = "Veri alanı";
        }
        else
        {
            badge = "Bileşen";
            // The QR payload is checked first, then the payload is parsed as an element type
            // ignoring case, so "line" gets the line text; a parsed type not listed gets the
            // free-text line, and a payload that does not parse falls back to the chip's label as
            // body.
            body = string.Equals(payload, LabelDesignElementFactory.QrPalettePayload, StringComparison.OrdinalIgnoreCase)
                ? "QR kod üretin veya bilgisayarınızdan resim yükleyin."
                : Enum.TryParse<LabelDesignElementType>(payload, true, out var type) ? type switch
                {
                    LabelDesignElementType.Rectangle => "Çerçeve veya zemin olarak bir kutu ekler.",
                    LabelDesignElementType.Line => "Bölümleri ayırmak için bir çizgi ekler.",
                    LabelDesignElementType.Image => "Logo veya görsel için bir resim alanı ekler.",
                    LabelDesignElementType.PharmacyHeader => "Eczane adı ve telefonunu içeren başlık şeridini ekler.",
                    LabelDesignElementType.GondericiAlici => "Gönderici ve alıcı metinlerini taşıyan kargo bloğunu ekler.",
                    _ => "Serbestçe yazabileceğiniz bir metin kutusu ekler."
                } : label;
        }

        // The chip's label becomes the title, and every chip gets the same click-or-drag hint.
        Attach(chip, label, body, icon, badge, "Tıklayarak ekleyin veya tuvale sürükleyin");
    }
}
