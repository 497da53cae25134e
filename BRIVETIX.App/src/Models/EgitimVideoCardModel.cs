/*
 * One training video card of the trainings page, filled from the server item by
 * EgitimVideoUiMapper.ToCard.
 */
namespace BRIVETIX.App.Models;

public sealed class EgitimVideoCardModel
{
    public int No { get; init; }

    public string Title { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    public string Duration { get; init; } = string.Empty;

    public EgitimVideoStatus Status { get; init; }

    public Uri Thumbnail { get; init; } = default!;

    public string? VideoUrl { get; init; }

    public string? Modul { get; init; }

    public IReadOnlyList<string> Ogrenilecekler { get; init; } = [];

    public DateTime? SonIzlemeTarih { get; init; }

    public DateTime? GuncellemeTarihi { get; init; }
}
