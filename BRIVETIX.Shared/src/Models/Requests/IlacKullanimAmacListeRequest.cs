/*
 * Adds no members; the whole list query comes from TanimlamaListeRequestBase.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class IlacKullanimAmacListeRequest : TanimlamaListeRequestBase;
