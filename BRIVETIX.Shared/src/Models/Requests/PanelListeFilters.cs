namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Column filters of a panel list. ListePermissionHelper hands back an empty one when the user
/// may not search.
/// </summary>
public class PanelListeFilters;
