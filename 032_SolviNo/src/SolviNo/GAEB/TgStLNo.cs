/*
 * Maps tgStLNo, a standard service number held as element text, with an optional Type attribute
 * that is written only when TypeValueSpecified is true.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[XmlType("tgStLNo")]
	[System.Serializable()]
	public class TgStLNo {
		/// <summary>
		/// The pattern must match the whole string, so empty or up to 17 digits is valid; for
		/// example "0123" passes and "12-3" fails.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		[ System.ComponentModel.DataAnnotations.RegularExpression("[0-9]{0,17}")]
		public string Value{ get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("Type")]
		public TgStLNoType TypeValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TypeValueSpecified { get; set; }
		[XmlIgnore]
		public TgStLNoType? Type{
			get{
				if (TypeValueSpecified)
					return TypeValue;
				else
					return null;
			}
			set{
				TypeValue = value.GetValueOrDefault();
				TypeValueSpecified = value != null;
			}
		}
	}
}
