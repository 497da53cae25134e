/*
 * Holds a picked date range, with no check that Start precedes End.
 */
using System;

namespace BRIVETIX.App.Components.Inputs;

/// <summary>
/// Equality also compares DisplayText, so the same dates with different text are unequal.
/// </summary>
public readonly record struct DateRangeSelection(DateTime Start, DateTime End, string DisplayText);
