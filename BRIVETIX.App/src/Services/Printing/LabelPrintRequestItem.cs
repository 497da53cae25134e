/*
 * One label to print: the design document, the data its bound fields read, how many copies and
 * the label type key it came from.
 */
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Services.Printing;

public sealed class LabelPrintRequestItem
{
    public required LabelDesignDocument Document { get; init; }

    public LabelDesignBindingContext? Context { get; init; }

    public int Copies { get; init; } = 1;

    public string? Key { get; init; }
}
