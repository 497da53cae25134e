/*
 * Reply to saving a counter sale, carrying the sale number and a medicine count.
 */
using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientEldenSatisKaydetResponse
    {
        public int EldenSatisNo { get; set; }
        public int IlacAdet { get; set; }
    }
}
