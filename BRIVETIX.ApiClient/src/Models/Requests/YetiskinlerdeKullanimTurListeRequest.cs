/*
 * Has an empty body and no data to set.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class YetiskinlerdeKullanimTurListeRequest;
