/*
 * Defines the outcomes a dosage-instruction customization dialog hands back to whoever opened it.
 */
using System.Text.Json.Serialization;

namespace BRIVETIX.App.Models;

public enum TarifOzellestirmeDialogAction
{
	Cancel,
	Save,
	RestoreDefault
}
