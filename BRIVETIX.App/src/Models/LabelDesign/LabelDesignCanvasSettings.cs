/*
 * Holds a label canvas as both pixel and millimetre sizes, plus four margins and a background
 * colour. Each property raises PropertyChanged only when its value actually changes, so bound
 * views update. Every setter clamps its input and ignores changes smaller than 0.01. The pixel
 * size does not follow the millimetre size by itself: SyncPixelsFromMm must run after the
 * millimetre values are set, as LabelDesignPaperSizes.ApplyToCanvas does.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Etiket tuvali; px ve mm boyut ile non-printable margin alanlari.
/// </summary>
public sealed class LabelDesignCanvasSettings : INotifyPropertyChanged
{
    private double _width = 320;
    private double _height = 160;
    private double _widthMm = 40;
    private double _heightMm = 20;
    private double _marginTop;
    private double _marginRight;
    private double _marginBottom;
    private double _marginLeft;
    private string _background = "#FEFF00";

    public event PropertyChangedEventHandler? PropertyChanged;

    [JsonPropertyName("width")]
    public double Width
    {
        get => _width;
        set
        {
            if (Math.Abs(_width - value) < 0.01)
            {
                return;
            }

            // Clamps to at least 40 px; for example, 25 is stored as 40.
            _width = Math.Max(40, value);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Width)));
        }
    }

    [JsonPropertyName("height")]
    public double Height
    {
        get => _height;
        set
        {
            if (Math.Abs(_height - value) < 0.01)
            {
                return;
            }

            _height = Math.Max(40, value);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Height)));
        }
    }

    [JsonPropertyName("widthMm")]
    public double WidthMm
    {
        get => _widthMm;
        set
        {
            if (Math.Abs(_widthMm - value) < 0.01)
            {
                return;
            }

            // Millimetre sizes have a floor of 10, so 5 becomes 10; at 8 px per mm that is 80 px
            // after syncing, above the 40 px pixel floor.
            _widthMm = Math.Max(10, value);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WidthMm)));
        }
    }

    [JsonPropertyName("heightMm")]
    public double HeightMm
    {
        get => _heightMm;
        set
        {
            if (Math.Abs(_heightMm - value) < 0.01)
            {
                return;
            }

            _heightMm = Math.Max(10, value);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HeightMm)));
        }
    }

    public void SyncPixelsFromMm()
    {
        // Reads the backing fields and goes through the pixel setters, so clamping and change
        // events apply; for example, 50 x 30 mm gives 400 x 240 px.
        Width = _widthMm * LabelDesignPaperSizes.PixelsPerMm;
        Height = _heightMm * LabelDesignPaperSizes.PixelsPerMm;
    }

    [JsonPropertyName("marginTop")]
    public double MarginTop
    {
        get => _marginTop;
        // Negative margins are stored as 0; the clamp happens before the change test in SetSimple.
        set => SetSimple(ref _marginTop, Math.Max(0, value), nameof(MarginTop));
    }

    [JsonPropertyName("marginRight")]
    public double MarginRight
    {
        get => _marginRight;
        set => SetSimple(ref _marginRight, Math.Max(0, value), nameof(MarginRight));
    }

    [JsonPropertyName("marginBottom")]
    public double MarginBottom
    {
        get => _marginBottom;
        set => SetSimple(ref _marginBottom, Math.Max(0, value), nameof(MarginBottom));
    }

    [JsonPropertyName("marginLeft")]
    public double MarginLeft
    {
        get => _marginLeft;
        set => SetSimple(ref _marginLeft, Math.Max(0, value), nameof(MarginLeft));
    }

    [JsonPropertyName("background")]
    public string Background
    {
        get => _background;
        set
        {
            // Null, empty or whitespace input falls back to white, so Background is never blank.
            var next = string.IsNullOrWhiteSpace(value) ? "#FFFFFF" : value;
            if (_background == next) return;
            _background = next;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Background)));
        }
    }

    private void SetSimple(ref double field, double value, string name)
    {
        // Differences below 0.01 count as no change; for example, moving from 2.000 to 2.005 keeps
        // 2.000 and raises nothing.
        if (Math.Abs(field - value) < 0.01) return;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
