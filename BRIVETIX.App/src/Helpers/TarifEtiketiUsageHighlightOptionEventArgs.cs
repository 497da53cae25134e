/*
 * Carries the option picked in the usage highlight menu.
 */
namespace BRIVETIX.App.Helpers;

public sealed class TarifEtiketiUsageHighlightOptionEventArgs(TarifEtiketiUsageHighlightOptionKind kind) : EventArgs
{
    public TarifEtiketiUsageHighlightOptionKind Kind { get; } = kind;
}
