/*
 * The watch state of a training video as the screens show it; EgitimVideoUiMapper converts it to
 * and from the server's byte.
 */
namespace BRIVETIX.App.Models;

public enum EgitimVideoStatus
{
    Izlenmedi,
    DevamEdiyor,
    Tamamlandi
}
