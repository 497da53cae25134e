/*
 * Declares an empty type with no fields or properties.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirmaLisansListeRequest;
