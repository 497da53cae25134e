/*
 * Key is the primary key, so each setting name has one row; UpdatedAt is stamped in UTC when the
 * object is constructed and is not refreshed automatically here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Anasayfa ayarlarını anahtar/değer olarak saklayan tablo.
/// </summary>
[Table("DashboardPrefs")]
public sealed class LocalDashboardPrefs
{
    [Key, MaxLength(64)]
    public string Key { get; set; } = string.Empty;

    public string? Value { get; set; }

    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
}
