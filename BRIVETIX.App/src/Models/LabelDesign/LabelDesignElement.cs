/*
 * One element of a label design (text, bound field, header, box, line, image or sender/recipient
 * block) with its position, size, stacking order, style and content. Every property raises
 * PropertyChanged when its value changes, so the canvas and the property grid stay in step. Colours
 * are strings such as "#111827" or "Transparent"; TextAlignment is "Left", "Center" or "Right".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Etiket tasarim bileseni.
/// </summary>
public sealed class LabelDesignElement : INotifyPropertyChanged
{
    private string _id = Guid.NewGuid().ToString("N");
    private LabelDesignElementType _type;
    private string _name = string.Empty;
    private string? _bindingKey;
    private double _x;
    private double _y;
    private double _width = 120;
    private double _height = 40;
    private int _zIndex;
    private string? _text;
    private string? _textSecondary;
    private string? _fontFamily;
    private double _fontSize = 14;
    private bool _isBold;
    private bool _isItalic;
    private string? _foreground;
    private string? _background;
    private string? _borderBrush;
    private double _borderThickness;
    private double _cornerRadius;
    private string _textAlignment = "Center";
    private double _rotationDegrees;
    private string? _lineOrientation;
    private string? _imageSource;

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Id { get => _id; set => SetField(ref _id, value); }

    public LabelDesignElementType Type { get => _type; set => SetField(ref _type, value); }

    public string Name { get => _name; set => SetField(ref _name, value ?? string.Empty); }

    /// <summary>LabelDesignBindingAlanlari anahtari; GondericiAlici icin rol anahtari.</summary>
    public string? BindingKey { get => _bindingKey; set => SetField(ref _bindingKey, value); }

    public double X { get => _x; set => SetField(ref _x, value); }

    public double Y { get => _y; set => SetField(ref _y, value); }

    public double Width { get => _width; set => SetField(ref _width, value); }

    public double Height { get => _height; set => SetField(ref _height, value); }

    public int ZIndex { get => _zIndex; set => SetField(ref _zIndex, value); }

    public string? Text { get => _text; set => SetField(ref _text, value); }

    /// <summary>GondericiAlici bileseninde alici metni.</summary>
    public string? TextSecondary { get => _textSecondary; set => SetField(ref _textSecondary, value); }

    public string? FontFamily { get => _fontFamily; set => SetField(ref _fontFamily, value); }

    public double FontSize { get => _fontSize; set => SetField(ref _fontSize, value); }

    public bool IsBold { get => _isBold; set => SetField(ref _isBold, value); }

    public bool IsItalic { get => _isItalic; set => SetField(ref _isItalic, value); }

    public string? Foreground { get => _foreground; set => SetField(ref _foreground, value); }

    public string? Background { get => _background; set => SetField(ref _background, value); }

    public string? BorderBrush { get => _borderBrush; set => SetField(ref _borderBrush, value); }

    public double BorderThickness { get => _borderThickness; set => SetField(ref _borderThickness, value); }

    public double CornerRadius { get => _cornerRadius; set => SetField(ref _cornerRadius, value); }

    public string TextAlignment { get => _textAlignment; set => SetField(ref _textAlignment, string.IsNullOrWhiteSpace(value) ? "Center" : value); }

    public double RotationDegrees { get => _rotationDegrees; set => SetField(ref _rotationDegrees, value); }

    /// <summary>Cizgi yonu: "Horizontal" veya "Vertical".</summary>
    public string? LineOrientation { get => _lineOrientation; set => SetField(ref _lineOrientation, value); }

    /// <summary>LabelDesignImageLoader'in okudugu kaynak (data URI, pack URI veya dosya yolu).</summary>
    public string? ImageSource { get => _imageSource; set => SetField(ref _imageSource, value); }

    private void SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;

        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
