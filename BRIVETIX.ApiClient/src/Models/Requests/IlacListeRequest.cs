/*
 * Has an empty body, so an instance holds no data.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class IlacListeRequest;
