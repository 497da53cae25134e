/*
 * What a LabeledTextBox accepts: any text, whole numbers, or decimal numbers with one separator.
 */
namespace BRIVETIX.App.Helpers;

public enum NumericInputMode
{
    Text,
    Integer,
    Decimal
}
