/*
 * Defines no members, so an instance holds no data.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientUygulamaHakkindaRequest;
