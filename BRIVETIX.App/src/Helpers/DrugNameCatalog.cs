/*
 * The local drug name list a DrugNameAutocompleteInput filters when no search provider is set.
 * No list ships with the application: every drug search input of the app is given
 * ClientIlacSearchHelper.SearchMatchesAsync, which searches the pharmacy's drugs through the API.
 */
namespace BRIVETIX.App.Helpers;

public static class DrugNameCatalog
{
    public static IReadOnlyList<string> All { get; } = [];
}
