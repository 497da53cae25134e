/*
 * Defines the file manager bodies for browsing, creating a folder, renaming, deleting several
 * paths and moving one item. Each carries an optional Scope beside its paths. Required names and
 * paths default to empty strings and Paths to an empty list, so an omitted field is never null.
 */
namespace BRIVETIX.Shared.Models.Requests;

public sealed class FileManagerBrowseRequest
{
    public string? Scope { get; set; }
    public string? Path { get; set; }
    public string? Search { get; set; }
}

public sealed class FileManagerMkdirRequest
{
    public string? Scope { get; set; }
    public string? Path { get; set; }
    public string Name { get; set; } = string.Empty;
}

public sealed class FileManagerRenameRequest
{
    public string? Scope { get; set; }
    public string Path { get; set; } = string.Empty;
    public string NewName { get; set; } = string.Empty;
}

public sealed class FileManagerDeleteRequest
{
    public string? Scope { get; set; }
    /// <summary>
    /// Takes several paths so one request can delete many items; when Paths is omitted it is an
    /// empty list.
    /// </summary>
    public IReadOnlyList<string> Paths { get; set; } = [];
}

public sealed class FileManagerMoveRequest
{
    public string? Scope { get; set; }
    public string SourcePath { get; set; } = string.Empty;
    public string TargetDirectoryPath { get; set; } = string.Empty;
}
