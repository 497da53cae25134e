/*
 * An interface that gives the version as a string, a numeric build number, and display text.
 */
namespace BRIVETIX.Shared.Services;

public interface IAppVersionService
{
    string GetVersion();
    int GetBuildNumber();
    string GetDisplayVersion();
}
