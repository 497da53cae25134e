/*
 * Carries the chosen template id for each group and the name of the group that changed.
 */
using System;

namespace BRIVETIX.App.Components.Widgets;

public sealed class LabelTripleTemplateSelectionEventArgs : EventArgs
{
    public string? TarifId { get; init; }
    public string? UvhId { get; init; }
    public string? FiyatId { get; init; }
    public string? SerbestId { get; init; }
    public string ChangedGroup { get; init; } = string.Empty;
}
