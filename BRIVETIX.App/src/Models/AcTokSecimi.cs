/*
 * The meal-timing choice of a dosage customisation; None means nothing was chosen.
 */
namespace BRIVETIX.App.Models;

public enum AcTokSecimi
{
    None,
    Prospektus,
    Ac,
    Tok,
    AcVeyaTok
}
