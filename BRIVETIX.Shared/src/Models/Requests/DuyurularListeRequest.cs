/*
 * Adds no members; the whole list query comes from PanelContentListeRequestBase.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class DuyurularListeRequest : PanelContentListeRequestBase;
