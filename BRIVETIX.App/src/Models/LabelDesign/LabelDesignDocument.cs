/*
 * Holds one label design: its type key, version, name, description, paper size key, canvas
 * settings and element list. It raises PropertyChanged when a scalar property or the canvas
 * reference changes. Setters replace null with a default, so the text properties and the canvas
 * never hold null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Etiket tasarim dokumani.
/// </summary>
public sealed class LabelDesignDocument : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    private string _etiketTuru = LabelDesignEtiketTurleri.Serbest;
    private int _version = 1;
    private string _name = "Yeni tasarım";
    private string _description = string.Empty;
    private string _paperSize = LabelDesignPaperSizes.Size50x30;
    private LabelDesignCanvasSettings _canvas = new();

    [JsonPropertyName("etiketTuru")]
    public string EtiketTuru
    {
        get => _etiketTuru;
        set => SetField(ref _etiketTuru, value ?? LabelDesignEtiketTurleri.Serbest);
    }

    [JsonPropertyName("version")]
    public int Version
    {
        get => _version;
        set => SetField(ref _version, value);
    }

    [JsonPropertyName("name")]
    public string Name
    {
        get => _name;
        set => SetField(ref _name, value ?? "Yeni tasarım");
    }

    [JsonPropertyName("description")]
    public string Description
    {
        get => _description;
        set => SetField(ref _description, value ?? string.Empty);
    }

    [JsonPropertyName("paperSize")]
    public string PaperSize
    {
        get => _paperSize;
        // Unlike the other text setters, blank or whitespace input also falls back to the 50x30
        // key, not just null.
        set => SetField(ref _paperSize, string.IsNullOrWhiteSpace(value) ? LabelDesignPaperSizes.Size50x30 : value);
    }

    [JsonPropertyName("canvas")]
    public LabelDesignCanvasSettings Canvas
    {
        get => _canvas;
        set => SetField(ref _canvas, value ?? new LabelDesignCanvasSettings());
    }

    /// <summary>
    /// Plain auto-property: replacing the collection raises no PropertyChanged, and only the
    /// collection's own change events report element edits.
    /// </summary>
    [JsonPropertyName("elements")]
    public ObservableCollection<LabelDesignElement> Elements { get; set; } = new();

    private void SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        // Uses object.Equals, which for Canvas compares references, so assigning a new settings
        // object with equal values still raises the event.
        if (Equals(field, value))
        {
            return;
        }

        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
