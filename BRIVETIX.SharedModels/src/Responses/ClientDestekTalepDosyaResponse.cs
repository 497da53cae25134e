/*
 * Describes one file attached to a support ticket: its number, file name, size and creation time.
 */
using System;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientDestekTalepDosyaResponse
    {
        public int No { get; set; }
        public string DosyaAdi { get; set; } = string.Empty;
        public long Boyut { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
    }
}
