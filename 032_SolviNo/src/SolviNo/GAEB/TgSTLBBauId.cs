/*
 * Maps tgSTLBBauID, the key of one characteristic value: a required characteristic identifier, an
 * optional index, an optional value identifier and an OutlTextPart marker. The marker is stored as
 * a TgYes value plus a Specified flag, so whether its element appears depends only on
 * OutlTextPartValueSpecified.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[ System.Xml.Serialization.XmlTypeAttribute("tgSTLBBauID", AnonymousType=false)]
	[System.ComponentModel.Description("Schlüssel einer Ausprägung (STLB-Bau Identifier)")]
	[System.Serializable()]
	public class TgStlbBauId {
		[System.ComponentModel.Description("Identifikator des Beschreibungsmerkmals")]
		[System.Xml.Serialization.XmlElementAttribute("ArtChrIdent")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string ArtChrIdent{ get; set; }
		[System.ComponentModel.Description("Index zum Beschreibungsmerkmal (entfällt bei Textergaenzungen)")]
		[System.Xml.Serialization.XmlElementAttribute("ArtChIdx")]
		public string ArtChIdx{ get; set; }
		[System.ComponentModel.Description("Identifikator der Auspraegung (entfällt bei Textergaenzungen)")]
		[System.Xml.Serialization.XmlElementAttribute("ChVIdent")]
		public string ChVIdent{ get; set; }
		[System.ComponentModel.Description("Existiert nur, wenn das Beschreibungsmerkmal einen Teil des Kurztextes liefert.")]
		[System.Xml.Serialization.XmlElementAttribute("OutlTextPart")]
		public TgYes OutlTextPartValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OutlTextPartValueSpecified { get; set; }
		/// <summary>
		/// Assigning null clears the flag and resets the stored value to its default, so no
		/// OutlTextPart element is written. The getter returns null until a value is assigned or
		/// the element is deserialized.
		/// </summary>
		[XmlIgnore]
		public TgYes? OutlTextPart{
			get{
				if (OutlTextPartValueSpecified)
					return OutlTextPartValue;
				else
					return null;
			}
			set{
				OutlTextPartValue = value.GetValueOrDefault();
				OutlTextPartValueSpecified = value != null;
			}
		}
	}
}
