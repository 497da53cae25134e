/*
 * Defines the Entity Framework Core context for a local SQLite store, with one DbSet per local
 * entity type obtained through Set<T>(). When no options are passed in, OnConfiguring falls back
 * to the connection supplied by LocalDbPaths, and options given to the second constructor take
 * precedence. OnModelCreating links child rows (ilac, tani, history) to their parent through
 * foreign keys with cascade delete. It also adds unique and lookup indexes on the event, crash and
 * summary tables.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData;

public sealed class BrivetixLocalDbContext : DbContext
{
    /// <summary>
    /// This constructor leaves the options unset, so OnConfiguring supplies the SQLite connection.
    /// </summary>
    public BrivetixLocalDbContext()
    {
    }

    /// <summary>
    /// Used when the options are built outside the context, for example by dependency injection or
    /// tests. IsConfigured is then true, and the default path is skipped.
    /// </summary>
    public BrivetixLocalDbContext(DbContextOptions<BrivetixLocalDbContext> options)
        : base(options)
    {
    }

    public DbSet<LocalRecete> Recetes => Set<LocalRecete>();

    public DbSet<LocalReceteIlac> ReceteIlacs => Set<LocalReceteIlac>();

    public DbSet<LocalIcd10Tani> Icd10Tanis => Set<LocalIcd10Tani>();

    public DbSet<LocalEldenSatis> EldenSatislar => Set<LocalEldenSatis>();

    public DbSet<LocalEldenSatisIlac> EldenSatisIlaclar => Set<LocalEldenSatisIlac>();

    public DbSet<LocalSonraTeslim> SonraTeslimler => Set<LocalSonraTeslim>();

    public DbSet<LocalSonraTeslimIlac> SonraTeslimIlaclar => Set<LocalSonraTeslimIlac>();

    public DbSet<LocalSonraTeslimHistory> SonraTeslimHistory => Set<LocalSonraTeslimHistory>();

    public DbSet<LocalEtiketKayit> EtiketKayitlar => Set<LocalEtiketKayit>();

    public DbSet<LocalRaporOlay> RaporOlaylar => Set<LocalRaporOlay>();

    public DbSet<LocalRaporOzetFirma> RaporOzetFirmalar => Set<LocalRaporOzetFirma>();

    public DbSet<LocalCokmeRapor> CokmeRaporlar => Set<LocalCokmeRapor>();

    public DbSet<LocalDashboardPrefs> DashboardPrefs => Set<LocalDashboardPrefs>();

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Without this check, a provider supplied by the caller would be replaced by the default
        // SQLite file.
        if (!optionsBuilder.IsConfigured)
        {
            LocalDbPaths.EnsureDirectoryExists();
            optionsBuilder.UseSqlite(LocalDbPaths.ConnectionString);
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Cascade delete means removing a LocalRecete also removes its LocalReceteIlac rows, and
        // the next block does the same for its ICD-10 tani rows.
        modelBuilder.Entity<LocalReceteIlac>()
            .HasOne(x => x.Recete)
            .WithMany(r => r.Ilaclar)
            .HasForeignKey(x => x.ReceteNo)
            .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<LocalIcd10Tani>()
            .HasOne(x => x.Recete)
            .WithMany(r => r.TanilarListesi)
            .HasForeignKey(x => x.ReceteNo)
            .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<LocalEldenSatisIlac>()
            .HasOne(x => x.EldenSatis)
            .WithMany(e => e.Ilaclar)
            .HasForeignKey(x => x.EldenSatisNo)
            .OnDelete(DeleteBehavior.Cascade);

        // This index is unique, so saving two LocalSonraTeslim rows with the same SequenceNumber
        // fails with a constraint error.
        modelBuilder.Entity<LocalSonraTeslim>()
            .HasIndex(x => x.SequenceNumber)
            .IsUnique();

        modelBuilder.Entity<LocalSonraTeslimIlac>()
            .HasOne(x => x.SonraTeslim)
            .WithMany(s => s.Ilaclar)
            .HasForeignKey(x => x.SonraTeslimId)
            .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<LocalSonraTeslimHistory>()
            .HasOne(x => x.SonraTeslim)
            .WithMany(s => s.History)
            .HasForeignKey(x => x.SonraTeslimId)
            .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<LocalEtiketKayit>()
            .HasIndex(x => new { x.EtiketTuru, x.UpdatedAt });

        // ClientEventId must be unique, so an event recorded twice with the same id is rejected on
        // save instead of being stored twice. LocalCokmeRapor.ClientCrashId below follows the same
        // rule.
        modelBuilder.Entity<LocalRaporOlay>()
            .HasIndex(x => x.ClientEventId)
            .IsUnique();

        modelBuilder.Entity<LocalRaporOlay>()
            .HasIndex(x => new { x.OccurredAtUtc, x.EventType });

        // This is a non-unique index on the Synced flag, and the crash table gets the same one
        // below.
        modelBuilder.Entity<LocalRaporOlay>()
            .HasIndex(x => x.Synced);

        modelBuilder.Entity<LocalRaporOzetFirma>()
            .HasIndex(x => x.FirmaNo)
            .IsUnique();

        modelBuilder.Entity<LocalCokmeRapor>()
            .HasIndex(x => x.ClientCrashId)
            .IsUnique();

        modelBuilder.Entity<LocalCokmeRapor>()
            .HasIndex(x => x.Synced);

        // Limits Key to 64 characters in the model's column definition.
        modelBuilder.Entity<LocalDashboardPrefs>()
            .Property(x => x.Key)
            .HasMaxLength(64);
    }
}
