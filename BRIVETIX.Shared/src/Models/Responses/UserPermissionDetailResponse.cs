namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bir kullanıcının bir permission için etkin durumu.
/// <see cref="FromRole"/> rolden gelen değer, <see cref="UserOverride"/> kullanıcı özelinde ezilmiş değer
/// (null → eziliyor değil). <see cref="Effective"/> iki değerin hesaplanmış hali.
/// </summary>
public class UserPermissionDetailResponse
{
    public string PermissionName { get; set; } = string.Empty;

    public bool FromRole { get; set; }

    public bool? UserOverride { get; set; }

    public bool Effective { get; set; }
}
