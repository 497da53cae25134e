/*
 * Event type strings for panel log entries, where each value equals its constant's name.
 */
namespace BRIVETIX.Shared.Models;

public static class PanelGirisLogEventTypes
{
    public const string Login = "Login";
    public const string Logout = "Logout";
}
