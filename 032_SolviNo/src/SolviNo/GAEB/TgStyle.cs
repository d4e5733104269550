/*
 * Maps tgStyle, a style definition held as element text with an optional type attribute. The
 * nullable Type property sets TypeValue and TypeValueSpecified together, and the attribute is
 * written only when the flag is true.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[ System.Xml.Serialization.XmlTypeAttribute("tgStyle", AnonymousType=false)]
	[System.Serializable()]
	public class TgStyle {
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value{ get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("type")]
		public TgStyleType TypeValue { get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TypeValueSpecified { get; set; }
		[XmlIgnore]
		public TgStyleType? Type{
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
