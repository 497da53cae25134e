/*
 * Has an empty body, so its query is exactly TanimlamaListeRequestBase.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class KullanimTurListeRequest : TanimlamaListeRequestBase;
