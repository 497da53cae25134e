/*
 * Declares no members of its own; paging and search come from TanimlamaListeRequestBase.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class DozAsimListeRequest : TanimlamaListeRequestBase;
