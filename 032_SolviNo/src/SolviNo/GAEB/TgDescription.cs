/*
 * Maps tgDescription, the text organisation of an item. It holds optional catalogue keys (STLBBau,
 * StLNo, WICNo), the complete or short text, a submission comment and an ID attribute.
 * XmlSerializer omits null members and writes elements in the order the properties are declared.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	/// <summary>
	/// Lets the serializer accept a TgPerfDescription instance where a TgDescription is declared.
	/// </summary>
	[XmlInclude(typeof(TgDescription))]
	[XmlInclude(typeof(TgPerfDescription))]
	[XmlRoot("tgDescription")]
	[System.ComponentModel.Description("Textorganisation")]
	[System.Serializable()]
	public class TgDescription {
		[System.Xml.Serialization.XmlElementAttribute("STLBBau")]
		[System.ComponentModel.Description("Schluessel STLB-Bau")]
		public TgStlbBau StlbBau{ get; set; }
		[System.ComponentModel.Description("Standardleistungsnummer (StLB/STLK)")]
		[System.Xml.Serialization.XmlElementAttribute("StLNo")]
		public TgStLNo StLNo{ get; set; }
		/// <summary>
		/// MaxLength is checked only by DataAnnotations validation; XmlSerializer writes and reads
		/// longer strings unchanged.
		/// </summary>
		[ System.ComponentModel.DataAnnotations.MaxLength(40)]
		[System.Xml.Serialization.XmlElementAttribute("WICNo")]
		[System.ComponentModel.Description("Katalognummer (Mutter-LV)")]
		public string WicNo{ get; set; }
		[System.Xml.Serialization.XmlElementAttribute("CompleteText")]
		[System.ComponentModel.Description("Kurz- und Langtext")]
		public TgCompleteText CompleteText{ get; set; }
		[System.ComponentModel.Description("Kurztext")]
		[System.Xml.Serialization.XmlElementAttribute("OutlineText")]
		public TgOutlineText OutlineText{ get; set; }
		[System.ComponentModel.Description("Nur in 84P-Dateien")]
		[System.Xml.Serialization.XmlElementAttribute("SubmissionComment")]
		public TgMlText SubmissionComment{ get; set; }
		[System.ComponentModel.Description("Die ID muss in 83 - &gt; 84 Austausch erhalten bleiben. Damit können Descriptions eindeutig Identifiziert werden.")]
		[System.Xml.Serialization.XmlAttribute("ID")]
		public string Id { get; set; }
	}
}
