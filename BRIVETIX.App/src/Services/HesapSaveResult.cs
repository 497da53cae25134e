/*
 * Carries the outcome of an account save: either a success flag, or an error message with an
 * optional validation-error list that Fail copies into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.Shared.Models;

namespace BRIVETIX.App.Services;

public sealed class HesapSaveResult
{
    public bool Success { get; init; }
    public string? ErrorMessage { get; init; }
    public IReadOnlyList<ValidationErrorItem>? Errors { get; init; }

    public static HesapSaveResult Ok() => new() { Success = true };

    public static HesapSaveResult Fail(string message, IList<ValidationErrorItem>? errors = null) => new()
    {
        Success = false,
        ErrorMessage = message,
        Errors = errors?.ToList(),
    };
}
