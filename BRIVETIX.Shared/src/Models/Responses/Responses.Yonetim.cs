/*
 * Carries two account-management results: a list of error types with their counts, and one
 * company's contact and tax data together with its error type and message. Both have a Success
 * flag and an optional Message.
 */
namespace BRIVETIX.Shared.Models.Responses
{
    public class VademecumHesapYonetimiHataTipiGruplariResponse
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
        /// <summary>
        /// Data starts as an empty array, so a result with Success false still serializes an empty
        /// list rather than null.
        /// </summary>
        public IReadOnlyList<VademecumHesapYonetimiHataTipiItemResponse> Data { get; set; } = Array.Empty<VademecumHesapYonetimiHataTipiItemResponse>();
    }

    public class VademecumHesapYonetimiHataTipiItemResponse
    {
        public string HataTipi { get; set; } = string.Empty;
        public int Adet { get; set; }
    }

    public class VademecumHesapYonetimiFirmaBilgiResponse
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
        public string? Ad { get; set; }
        public string? Telefon { get; set; }
        public string? CepTelefon { get; set; }
        public string? EPosta { get; set; }
        public string? VergiNumarasi { get; set; }
        public string? HataTipi { get; set; }
        public string? HataMesaji { get; set; }
    }
}
