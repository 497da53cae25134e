/*
 * One entry in a support ticket's status history: the status, an optional note and actor name, and
 * when it was recorded.
 */
using System;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientDestekTalepDurumGecmisiResponse
    {
        public int No { get; set; }
        public string Durum { get; set; } = string.Empty;
        public string? Aciklama { get; set; }
        public string? ActorAd { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
    }
}
