/*
 * Describes one tab in the label designer's properties panel as a required label and icon URI.
 */
using System;

namespace BRIVETIX.App.Components.LabelDesign;

/// <summary>Properties sekme (tab) tanimi: ikon URI'si ve etiket.</summary>
public sealed class LabelDesignPropertyTabItem
{
    public required string Label { get; init; }
    public required Uri Icon { get; init; }
}
