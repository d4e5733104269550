/*
 * Maps tgCompleteText, which holds a short text, a long text and two yes/no flags for text
 * complements. Each flag is held as a plain value plus a Specified bool, which XmlSerializer reads
 * to decide whether to write the element. The nullable ComplTsa and ComplTsb wrappers keep the
 * value and its flag in step.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[XmlType("tgCompleteText")]
	[System.ComponentModel.Description("Kurz- und Langtext")]
	[System.Serializable()]
	public class TgCompleteText {
		[System.Xml.Serialization.XmlElementAttribute("ComplTSA")]
		[System.ComponentModel.Description("Kennzeichen Textergaenzung des Ausschreibenden im Langtext")]
		public TgYesNo ComplTsaValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ComplTsaValueSpecified { get; set; }
		/// <summary>
		/// Setting null stores the enum's default value and clears the flag, so the element is
		/// omitted and the getter returns null. Any other value is stored and flagged.
		/// </summary>
		[XmlIgnore]
		public TgYesNo? ComplTsa{
			get{
				if (ComplTsaValueSpecified)
					return ComplTsaValue;
				else
					return null;
			}
			set{
				ComplTsaValue = value.GetValueOrDefault();
				ComplTsaValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("ComplTSB")]
		[System.ComponentModel.Description("Kennzeichen Textergaenzung des Bieters im Langtext")]
		public TgYesNo ComplTsbValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ComplTsbValueSpecified { get; set; }
		[XmlIgnore]
		public TgYesNo? ComplTsb{
			get{
				if (ComplTsbValueSpecified)
					return ComplTsbValue;
				else
					return null;
			}
			set{
				ComplTsbValue = value.GetValueOrDefault();
				ComplTsbValueSpecified = value != null;
			}
		}
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[System.Xml.Serialization.XmlElementAttribute("DetailTxt")]
		[System.ComponentModel.Description("Langtext")]
		public TgBoQText DetailTxt{ get; set; }
		[System.ComponentModel.Description("Kurztext")]
		[System.Xml.Serialization.XmlElementAttribute("OutlineText")]
		public TgOutlineText OutlineText{ get; set; }
	}
}
