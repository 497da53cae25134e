/*
 * Immutable result of the GLN-required prompt: Saved carries the entered number with IsSaved true,
 * and Cancelled gives IsSaved false with a null GlnNumber. The private constructor allows only
 * these two shapes.
 */
namespace BRIVETIX.App.Forms
{
    /// <summary>
    /// GLN zorunlu diyalogundan dönen sonuç modeli.
    /// </summary>
    public sealed class FrmGlnRequiredDialogResult
    {
        public bool IsSaved { get; }
        public string? GlnNumber { get; }

        private FrmGlnRequiredDialogResult(bool isSaved, string? glnNumber)
        {
            IsSaved = isSaved;
            GlnNumber = glnNumber;
        }

        public static FrmGlnRequiredDialogResult Saved(string glnNumber) => new FrmGlnRequiredDialogResult(true, glnNumber);
        public static FrmGlnRequiredDialogResult Cancelled() => new FrmGlnRequiredDialogResult(false, null);
    }
}
