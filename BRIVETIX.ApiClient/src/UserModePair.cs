namespace BRIVETIX.ApiClient;

/// <summary>Body that names a source user and the mode an action on another user runs in.</summary>
internal sealed record UserModePair<TUser, TMode>(TUser SourceUserId, TMode Mode);
