/*
 * Defines the formatted-text model: an abstract HtmlElement base, empty break and page markers,
 * the top-level tgFTextTC container, paragraphs, sections and text complements, and the decimal
 * and integer bodies a complement can carry. Each container keeps its children in one
 * List<HtmlElement>. When reading, XmlSerializer picks each child's type from its element name;
 * when writing, it picks the element name from the runtime type, so mixed content keeps its order.
 * The XmlElement attributes on each Elements property decide which child types that container
 * accepts.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;
	using System.Collections.Generic;

	/// <summary>
	/// A common base with no members, so that one list can hold every kind of child element.
	/// </summary>
	public abstract class HtmlElement { }
	/// <summary>
	/// Break and page markers carry no data and are written as empty br and page elements.
	/// </summary>
	[ System.Xml.Serialization.XmlTypeAttribute("tgBreak", AnonymousType=false)]
	public sealed class TgBreak : HtmlElement { }
	[ System.Xml.Serialization.XmlTypeAttribute("tgPage", AnonymousType=false)]
	public sealed class TgPage : HtmlElement { }

	[System.ComponentModel.Description("Formatierte Textbeschreibung mit Textergänzung")]
	[XmlType("tgFTextTC")]
	[System.Serializable()]
	public class TgFTextTc {
		/// <summary>
		/// Elements starts empty, and an empty list writes no child elements.
		/// </summary>
		public TgFTextTc() {
			this.Elements = new List<HtmlElement>();
		}
		/// <summary>
		/// Maps element names to types for the top-level text: ol, Image, ul, br, table, page, div,
		/// p, TextComplement and span. Writing an item whose runtime type is not one of these ten
		/// is rejected by the serializer with an exception.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ol", typeof(TgolTc))]
		[System.Xml.Serialization.XmlElementAttribute("Image", typeof(TgImage))]
		[System.Xml.Serialization.XmlElementAttribute("ul", typeof(TgulTc))]
		[System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
		[System.Xml.Serialization.XmlElementAttribute("table", typeof(TgtableTc))]
		[System.Xml.Serialization.XmlElementAttribute("page", typeof(TgPage))]
		[System.Xml.Serialization.XmlElementAttribute("div", typeof(TgdivTc))]
		[System.Xml.Serialization.XmlElementAttribute("p", typeof(TgpTc))]
		[System.Xml.Serialization.XmlElementAttribute("TextComplement", typeof(TgTextComplement))]
		[System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
		public List<HtmlElement> Elements { get; set; }
		/// <summary>
		/// Both attributes are unqualified and are omitted when null.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("style", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.Description("Oberster Style für formatierten Text")]
		public string Style { get; set; }
		[System.Xml.Serialization.XmlAttribute("textWidth", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TextWidth { get; set; }
	}

	[XmlType("tgpTC")]
	[System.ComponentModel.Description("Absatz in formatiertem Text mit Textergänzung")]
	[System.Serializable()]
	public class TgpTc : HtmlElement {
		public TgpTc() {
			this.Elements = new List<HtmlElement>();
		}
		/// <summary>
		/// Paragraphs accept only TextComplement, span, br and Image children, so a page, div,
		/// table or list placed here cannot be serialized.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("TextComplement", typeof(TgTextComplement))]
		[System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
		[System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
		[System.Xml.Serialization.XmlElementAttribute("Image", typeof(TgImage))]
		public List<HtmlElement> Elements { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("class")]
		public string Class { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("style", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Style { get; set; }
	}

	[XmlRoot("tgTextComplement")]
	[System.ComponentModel.Description("Textergaenzung")]
	[XmlInclude(typeof(TgTextComplement))]
	[System.Serializable()]
	public class TgTextComplement : HtmlElement {
		/// <summary>
		/// The catalogue list is created here so CtlgAssignSpecified can check its count; no
		/// CtlgAssign element is written while it is empty.
		/// </summary>
		public TgTextComplement() {
			this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
		}
		[System.Xml.Serialization.XmlElementAttribute("ComplCaption")]
		[System.ComponentModel.Description("Textergaenzung Anfang")]
		public TgMlText ComplCaption{ get; set; }
		/// <summary>
		/// ComplBodyDec and ComplBodyInt are separate optional elements next to the required
		/// ComplBody, and each is written only when non-null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ComplBodyDec")]
		[System.ComponentModel.Description("In ComplBody wird der Inhalt wiederholt")]
		public TgComplBodyDec ComplBodyDec{ get; set; }
		[System.ComponentModel.Description("In ComplBody wird der Inhalt wiederholt")]
		[System.Xml.Serialization.XmlElementAttribute("ComplBodyInt")]
		public TgComplBodyInt ComplBodyInt{ get; set; }
		[System.ComponentModel.Description("Textergaenzung Hauptteil")]
		[System.Xml.Serialization.XmlElementAttribute("ComplBody")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public TgMlText ComplBody{ get; set; }
		[System.ComponentModel.Description("Textergaenzung Ende")]
		[System.Xml.Serialization.XmlElementAttribute("ComplTail")]
		public TgMlText ComplTail{ get; set; }
		[System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
		public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign { get => this._ctlgAssign; private set => this._ctlgAssign = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CtlgAssignSpecified => this.CtlgAssign.Count != 0;
		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string MarkLbl { get; set; }
		/// <summary>
		/// Both attribute names come from the property names. Kind has no Specified companion, so
		/// it is always written, using the enum default if never set, while MarkLbl is omitted when
		/// null.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public TgAttKind Kind { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("Empty")]
		public TgYes EmptyValue { get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EmptyValueSpecified { get; set; }
		/// <summary>
		/// Null clears EmptyValueSpecified and drops the Empty attribute; any TgYes value sets the
		/// flag and writes the attribute.
		/// </summary>
		[XmlIgnore]
		public TgYes? Empty{
			get{
				if (EmptyValueSpecified)
					return EmptyValue;
				else
					return null;
			}
			set{
				EmptyValue = value.GetValueOrDefault();
				EmptyValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute("ArtChrIdent")]
		[System.ComponentModel.Description("Identifikator des STLB-Bau Beschreibungsmerkmals")]
		public string ArtChrIdent { get; set; }
		[XmlIgnore]
		private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;
	}

	/// <summary>
	/// Carries a decimal in an optional Value attribute. Value = 2.5m writes Value="2.5", null
	/// writes the element with no attribute, and a missing attribute reads back as null.
	/// </summary>
	[ System.Xml.Serialization.XmlTypeAttribute("tgComplBodyDec", AnonymousType=false)]
	[System.Serializable()]
	public class TgComplBodyDec {
		[System.Xml.Serialization.XmlAttributeAttribute("Value")]
		public decimal ValueValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ValueValueSpecified { get; set; }
		[XmlIgnore]
		public decimal? Value{
			get{
				if (ValueValueSpecified)
					return ValueValue;
				else
					return null;
			}
			set{
				ValueValue = value.GetValueOrDefault();
				ValueValueSpecified = value != null;
			}
		}
	}

	/// <summary>
	/// Keeps its Value attribute as a string, named after the property and left out when null; the
	/// text is not parsed as a number here.
	/// </summary>
	[ System.Xml.Serialization.XmlTypeAttribute("tgComplBodyInt", AnonymousType=false)]
	[System.Serializable()]
	public class TgComplBodyInt {
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value{ get; set; }
	}

	[XmlType("tgdivTC")]
	[System.ComponentModel.Description("Abschnitt in formatiertem Text mit Textergänzung")]
	[System.Serializable()]
	public class TgdivTc : HtmlElement {
		public TgdivTc() {
			this.Elements = new List<HtmlElement>();
		}
		/// <summary>
		/// Sections accept only span, TextComplement and br children, a narrower set than
		/// paragraphs, which also take Image.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
		[System.Xml.Serialization.XmlElementAttribute("TextComplement", typeof(TgTextComplement))]
		[System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
		public List<HtmlElement> Elements { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("class")]
		public string Class { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute("style", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Style { get; set; }
	}
}
