/*
 * Maps tgSTLBBauCtlg, the catalogue and group key of an STLB-Bau service, as five string elements;
 * null strings are left out when serialized.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[ System.Xml.Serialization.XmlTypeAttribute("tgSTLBBauCtlg", AnonymousType=false)]
	[System.ComponentModel.Description("Schluessel fuer Katalog und Gruppe der Leistung (STLB-Bau)")]
	[System.Serializable()]
	public class TgStlbBauCtlg {
		/// <summary>
		/// The Required and MaxLength rules on these properties take effect only under
		/// DataAnnotations validation. CtlgName must be present and at most 10 characters, WCtg at
		/// most 3 and CostGrp at most 20, while AllowEmptyStrings lets an empty string pass
		/// Required.
		/// </summary>
		[System.ComponentModel.Description("Name des Katalogs")]
		[System.Xml.Serialization.XmlElementAttribute("CtlgName")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		public string CtlgName{ get; set; }
		[System.ComponentModel.Description("Datum der Version des Katalogs")]
		[System.Xml.Serialization.XmlElementAttribute("VersDate")]
		public string VersDate{ get; set; }
		[System.ComponentModel.Description("Leistungsbereich")]
		[System.Xml.Serialization.XmlElementAttribute("WCtg")]
		[ System.ComponentModel.DataAnnotations.MaxLength(3)]
		public string WCtg{ get; set; }
		[System.ComponentModel.Description("Identifikator der Gruppe")]
		[System.Xml.Serialization.XmlElementAttribute("Group")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Group{ get; set; }
		[System.ComponentModel.Description("Kostengruppe")]
		[System.ComponentModel.DataAnnotations.MaxLength(20)]
		[System.Xml.Serialization.XmlElementAttribute("CostGrp")]
		public string CostGrp{ get; set; }
	}
}
