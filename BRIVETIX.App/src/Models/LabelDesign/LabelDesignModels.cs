/*
 * Two enumerations classify label designer content: the data group a field binds to, and the kind
 * of element drawn.
 */
using System.Text.Json.Serialization;
using System.Windows;

namespace BRIVETIX.App.Models.LabelDesign;

public enum LabelDesignBindingGroup
{
	Drawing,
	Firma,
	Tarif,
	Fiyat,
	Tarih,
	Emanet,
	SonraTeslim
}

public enum LabelDesignElementType
{
	Text,
	PharmacyHeader,
	Rectangle,
	Line,
	Image,
	FirmaBilgi,
	GondericiAlici,
	Freetext,
	HizliEtiket
}
