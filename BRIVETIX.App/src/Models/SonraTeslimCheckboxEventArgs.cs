/*
 * Raised when a drug card's "deliver later" box changes: the drug it belongs to and the new state.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimCheckboxEventArgs(string drugKey, bool isChecked) : EventArgs
{
    public string DrugKey { get; } = drugKey;

    public bool IsChecked { get; } = isChecked;
}
