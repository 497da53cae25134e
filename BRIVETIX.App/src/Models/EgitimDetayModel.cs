/*
 * The texts of the training video detail page, built by EgitimVideoUiMapper.ToDetail from a card.
 */
namespace BRIVETIX.App.Models;

/// <summary>
/// Every property is init-only, so a detail model cannot change once built; to show a changed card,
/// build a new model instead of editing this one.
/// </summary>
public sealed class EgitimDetayModel
{
    public int No { get; init; }

    public string Title { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    public EgitimVideoStatus Status { get; init; }

    public string Modul { get; init; } = string.Empty;

    public string Sure { get; init; } = string.Empty;

    public string SonIzleme { get; init; } = string.Empty;

    public string Guncellendi { get; init; } = string.Empty;

    public string YoutubeVideoId { get; init; } = string.Empty;

    /// <summary>
    /// An unset list defaults to an empty collection, as an unset string defaults to empty text, so
    /// a view can bind it with no null check unless the builder assigns null.
    /// </summary>
    public IReadOnlyList<string> LearnItems { get; init; } = [];

    public string YazilimVersiyonu { get; init; } = string.Empty;

    public string DokumanNo { get; init; } = string.Empty;

    public IReadOnlyList<EgitimVideoCardModel> RelatedVideos { get; init; } = [];
}
