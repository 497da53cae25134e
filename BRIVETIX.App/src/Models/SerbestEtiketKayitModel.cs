/*
 * One saved free label in the free label dialog's list. Every property raises PropertyChanged, so
 * the list redraws and the dialog recounts the selection when a row is ticked or renamed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BRIVETIX.App.Models;

public sealed class SerbestEtiketKayitModel : INotifyPropertyChanged
{
    private string _name = string.Empty;
    private string _dateText = string.Empty;
    private bool _isSelected;

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string DateText
    {
        get => _dateText;
        set => SetField(ref _dateText, value);
    }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetField(ref _isSelected, value);
    }

    private void SetField<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;

        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
