using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;

namespace BRIVETIX.ApiClient;

/// <summary>API-client för Filhanteraren.</summary>
public interface IFileManagerApiClient
{
    /// <summary>Hämta tillgängliga scopes (mappningar till fysiska mappar).</summary>
    Task<ApiResponse<IReadOnlyList<FileManagerScopeItemResponse>>> GetScopesAsync(CancellationToken cancellationToken = default);

    /// <summary>Lista innehållet i en mapp.</summary>
    Task<ApiResponse<FileManagerBrowseResponse>> BrowseAsync(FileManagerBrowseRequest request, CancellationToken cancellationToken = default);

    /// <summary>Ladda upp filer i angiven mapp.</summary>
    Task<ApiResponse<FileManagerUploadResponse>> UploadAsync(string scope, string path, IReadOnlyList<IFormFile> files, string? allowedExtensions, CancellationToken cancellationToken = default);

    /// <summary>Skapa ny mapp.</summary>
    Task<ApiResponse<bool>> MkdirAsync(FileManagerMkdirRequest request, CancellationToken cancellationToken = default);

    /// <summary>Byt namn på fil eller mapp.</summary>
    Task<ApiResponse<bool>> RenameAsync(FileManagerRenameRequest request, CancellationToken cancellationToken = default);

    /// <summary>Ta bort filer och/eller mappar.</summary>
    Task<ApiResponse<int>> DeleteAsync(FileManagerDeleteRequest request, CancellationToken cancellationToken = default);

    /// <summary>Flytta filer/mappar till annan mapp i samma scope.</summary>
    Task<ApiResponse<bool>> MoveAsync(FileManagerMoveRequest request, CancellationToken cancellationToken = default);
}
