/*
 * Holds one label made in the label designer. EtiketTuru and Ad are required non-null columns,
 * while the design itself is kept as JSON and XAML text of unlimited length.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Etiket tasarımcısından hazırlanan etiket kayıtları.
/// </summary>
[Table("EtiketKayit")]
public sealed class LocalEtiketKayit
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>Etiket türü.</summary>
    [Required, MaxLength(40)]
    public string EtiketTuru { get; set; } = string.Empty;

    /// <summary>Etiket adı.</summary>
    [Required, MaxLength(200)]
    public string Ad { get; set; } = string.Empty;

    [MaxLength(200)]
    public string? Subtitle { get; set; }

    [MaxLength(120)]
    public string? TemplateId { get; set; }

    /// <summary>Tasarım durumu için yapılandırılmış JSON.</summary>
    public string? DesignJson { get; set; }

    /// <summary>Etiketin birincil içeriğini temsil eden XAML fragment'i.</summary>
    public string? ContentXaml { get; set; }

    /// <summary>
    /// A second XAML fragment kept alongside ContentXaml; neither has a MaxLength, so both map to
    /// unbounded text columns.
    /// </summary>
    public string? ContentXamlSecondary { get; set; }

    [MaxLength(120)]
    public string? FontFamily { get; set; }

    public double FontSize { get; set; }

    [MaxLength(20)]
    public string? TextAlignment { get; set; }

    /// <summary>
    /// New records default to two print copies, and CreatedAt and UpdatedAt are stamped with local
    /// time, not UTC, when the object is constructed.
    /// </summary>
    public int PrintCopyCount { get; set; } = 2;

    public DateTime CreatedAt { get; set; } = DateTime.Now;
    public DateTime UpdatedAt { get; set; } = DateTime.Now;
}
