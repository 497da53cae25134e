/*
 * A scope enum that starts at one, so zero matches no named member.
 */
namespace BRIVETIX.Shared.UygulamaAyar;

public enum UygulamaAyarKapsam
{
    Firma = 1,
    Istemci = 2
}
