/*
 * Holds one diagnosis row, a code and its description, both empty by default.
 */
namespace BRIVETIX.Medula
{
    public class Icd10Tani
    {
        public string Kod { get; set; } = string.Empty;
        public string Tani { get; set; } = string.Empty;
    }
}
