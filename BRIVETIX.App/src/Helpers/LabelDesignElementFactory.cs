/*
 * Builds new label design elements with a starting position, size, style and text for each palette
 * entry, and turns a drag-and-drop palette payload into one of them. CreateFromPalettePayload
 * handles drops: it sends "bound:" payloads to CreateBoundField, the QR payload to CreateQrImage
 * and enum names to Create, then applies the drop point. Every element gets the caller's zIndex
 * unchanged, so the caller manages stacking order.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignElementFactory
{
    /// <summary>
    /// Data format key that carries a palette item's payload string during drag and drop, so the
    /// drag source and the drop target must use the same key.
    /// </summary>
    public const string PaletteDragFormat = "BRIVETIX.LabelDesign.PaletteItem";
    public const string QrPalettePayload = "qr";

    public static LabelDesignElement Create(LabelDesignElementType type, int zIndex)
    {
        // Each call returns a new element, so callers may change the result freely. FirmaBilgi is
        // built through CreateBoundField with the "EczaneAdi" key. Any enum value without its own
        // case falls through to the Text defaults, and that recursion stops at once because Text
        // has a case.
        return type switch
        {
            LabelDesignElementType.Text => new LabelDesignElement
            {
                Type = LabelDesignElementType.Text,
                Name = "Metin",
                X = 24,
                Y = 24,
                Width = 200,
                Height = 40,
                ZIndex = zIndex,
                Text = "Yeni metin",
                FontSize = 14,
                IsBold = true,
                TextAlignment = "Center"
            },
            LabelDesignElementType.Rectangle => new LabelDesignElement
            {
                Type = LabelDesignElementType.Rectangle,
                Name = "Kutu",
                X = 40,
                Y = 40,
                Width = 120,
                Height = 60,
                ZIndex = zIndex,
                Background = "#FFFFFF",
                BorderBrush = "#94A3B8",
                BorderThickness = 1,
                CornerRadius = 8
            },
            LabelDesignElementType.Line => new LabelDesignElement
            {
                Type = LabelDesignElementType.Line,
                Name = "Çizgi",
                X = 24,
                Y = 80,
                Width = 240,
                Height = 4,
                ZIndex = zIndex,
                Background = "#111827",
                BorderBrush = "Transparent",
                BorderThickness = 0,
                LineOrientation = "Horizontal"
            },
            LabelDesignElementType.Image => new LabelDesignElement
            {
                Type = LabelDesignElementType.Image,
                Name = "Resim",
                X = 24,
                Y = 24,
                Width = 96,
                Height = 96,
                ZIndex = zIndex,
                Background = "#F1F5F9",
                BorderBrush = "#CBD5E1",
                BorderThickness = 1,
                CornerRadius = 8,
                Text = "Resim"
            },
            LabelDesignElementType.FirmaBilgi => CreateBoundField("EczaneAdi", zIndex),
            LabelDesignElementType.PharmacyHeader => new LabelDesignElement
            {
                Type = LabelDesignElementType.PharmacyHeader,
                Name = "Eczane başlığı",
                X = 0,
                Y = 160,
                Width = 320,
                Height = 40,
                ZIndex = zIndex,
                BindingKey = "Header",
                Text = "GallaRa 0 212 XXX XX XX",
                FontSize = 12,
                IsBold = true,
                Foreground = "#FFFFFF",
                Background = "#111827",
                TextAlignment = "Center"
            },
            LabelDesignElementType.GondericiAlici => new LabelDesignElement
            {
                Type = LabelDesignElementType.GondericiAlici,
                Name = "Gönderici / Alıcı",
                X = 16,
                Y = 48,
                Width = 248,
                Height = 72,
                ZIndex = zIndex,
                BindingKey = "Gonderici",
                Text = "Gönderici metni",
                TextSecondary = "Alıcı metni",
                FontSize = 14,
                IsBold = true,
                TextAlignment = "Center",
                Foreground = "#111827",
                Background = "Transparent"
            },
            _ => Create(LabelDesignElementType.Text, zIndex)
        };
    }

    /// <summary>
    /// ImageSource points at DefaultQrPackUri, so LabelDesignImageLoader.TryLoad reads the picture
    /// from application resources and needs no file on disk.
    /// </summary>
    public static LabelDesignElement CreateQrImage(int zIndex)
    {
        return new LabelDesignElement
        {
            Type = LabelDesignElementType.Image,
            Name = "Barkod/QR",
            X = 24,
            Y = 24,
            Width = 72,
            Height = 72,
            ZIndex = zIndex,
            Background = "#FFFFFF",
            BorderBrush = "Transparent",
            BorderThickness = 0,
            CornerRadius = 0,
            Text = "QR",
            ImageSource = LabelDesignImageLoader.DefaultQrPackUri
        };
    }

    public static LabelDesignElement CreateBoundField(string bindingKey, int zIndex)
    {
        // An unknown key still gives an element that carries that key; only the name and the
        // preview fall back.
        var field = LabelDesignBindingAlanlari.Find(bindingKey);
        var name = field?.Label ?? "Alan";
        // The name falls back to "Alan" and the preview falls back to the name, so Text is never
        // null here.
        var preview = field?.Preview ?? name;
        // Every bound field gets Type FirmaBilgi whatever its key, so LabelDesignBindingResolver
        // resolves its text through BindingKey.
        return new LabelDesignElement
        {
            Type = LabelDesignElementType.FirmaBilgi,
            Name = name,
            X = 16,
            Y = 16,
            Width = 280,
            Height = 36,
            ZIndex = zIndex,
            BindingKey = bindingKey,
            Text = preview,
            FontSize = 13,
            IsBold = true,
            TextAlignment = "Center",
            Foreground = "#111827",
            Background = "Transparent"
        };
    }

    public static LabelDesignElement CreateFromPalettePayload(string payload, int zIndex, double? x = null, double? y = null)
    {
        LabelDesignElement element;
        // The order of the checks matters: the "bound:" prefix comes first, then the exact QR
        // payload, then an enum name. A null payload throws on StartsWith.
        if (payload.StartsWith("bound:", StringComparison.OrdinalIgnoreCase))
        {
            // Everything after the prefix is the key, so "bound:Telefon" gives "Telefon". The
            // prefix may be in any case, but the key keeps its own case.
            var key = payload["bound:".Length..];
            element = CreateBoundField(key, zIndex);
        }
        else if (string.Equals(payload, QrPalettePayload, StringComparison.OrdinalIgnoreCase))
        {
            element = CreateQrImage(zIndex);
        }
        else if (Enum.TryParse<LabelDesignElementType>(payload, true, out var type))
        {
            // Enum.TryParse with ignoreCase accepts names in any case, such as "rectangle", and
            // also numeric strings.
            element = Create(type, zIndex);
        }
        else
        {
            // A payload that matches nothing still creates an element, namely the default Text
            // element.
            element = Create(LabelDesignElementType.Text, zIndex);
        }

        // Drop coordinates replace the defaults but are clamped at zero, so a drop at x = -15
        // gives X = 0. No upper bound is applied here.
        if (x.HasValue)
            element.X = Math.Max(0, x.Value);
        if (y.HasValue)
            element.Y = Math.Max(0, y.Value);
        return element;
    }
}
