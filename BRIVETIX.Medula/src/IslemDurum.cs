/*
 * Carries an operation result: a success flag, a message, the payload in Deger, an optional
 * exception and a message type; a new instance reports success.
 */
namespace BRIVETIX.Medula
{
    public class IslemDurum
    {
        public bool Durum { get; set; } = true;
        public string Mesaj { get; set; } = string.Empty;
        public object Deger { get; set; } = default!;
        public Exception? Hata { get; set; }
        public IslemMesajTip Tip { get; set; } = IslemMesajTip.Basarili;

        public enum IslemMesajTip
        {
            Basarili = 1,
            Hata = 2,
            Uyari = 3,
            Bilgi = 4
        }
    }
}
