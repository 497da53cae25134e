/*
 * Declares no members of its own; the query comes from TanimlamaListeRequestBase.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class EmzirenKullanimTurListeRequest : TanimlamaListeRequestBase;
