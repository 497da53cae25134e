/*
 * The input masks a settings text field can apply: none, digits only, a 13-digit GLN or a Turkish
 * phone number.
 */
namespace BRIVETIX.App.Helpers;

public enum SettingsTextFieldMaskKind
{
    None,
    Digits,
    Gln,
    PhoneTr
}
