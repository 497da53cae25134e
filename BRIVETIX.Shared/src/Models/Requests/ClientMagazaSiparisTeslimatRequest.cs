namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Delivery part of a store order body.
/// </summary>
public class ClientMagazaSiparisTeslimatRequest;
