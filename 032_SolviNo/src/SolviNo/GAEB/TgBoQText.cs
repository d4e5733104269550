/*
 * Maps the long-text element type tgBoQText for XmlSerializer: an optional Style element,
 * repeatable Text, TextComplement and attachment elements, and a style attribute. Each list is
 * created in the constructor and has a computed Specified flag, so an empty list is left out of
 * the output rather than written.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;
	using System.Collections.Generic;

	[ System.Xml.Serialization.XmlTypeAttribute("tgBoQText", AnonymousType=false)]
	[System.ComponentModel.Description("Langtext")]
	[System.Serializable()]
	public class TgBoQText {
		/// <summary>
		/// The lists must exist before use. XmlSerializer cannot call the private setters, so when
		/// reading it adds items to these instances, and the Specified properties would throw on a
		/// null list.
		/// </summary>
		public TgBoQText() {
			this._text = new List<TgFTextTc>();
			this._textComplement = new List<TgTextComplement>();
			this._attachment = new List<string>();
		}
		[System.ComponentModel.Description("Definitionen für styles")]
		[System.Xml.Serialization.XmlElementAttribute("Style")]
		public TgStyle Style{ get; set; }
		[System.Xml.Serialization.XmlElementAttribute("Text")]
		[System.ComponentModel.Description("Textbeschreibung ohne Einschraenkungen")]
		public List<TgFTextTc> Text { get => this._text; private set => this._text = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TextSpecified => this.Text.Count != 0;
		[System.ComponentModel.Description("Textergaenzung")]
		[System.Xml.Serialization.XmlElementAttribute("TextComplement")]
		public List<TgTextComplement> TextComplement { get => this._textComplement; private set => this._textComplement = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TextComplementSpecified => this.TextComplement.Count != 0;
		[System.Xml.Serialization.XmlElementAttribute("attachment")]
		[System.ComponentModel.Description("Anhang ( URI )")]
		public List<string> Attachment { get => this._attachment; private set => this._attachment = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AttachmentSpecified => this.Attachment.Count != 0;
		[System.Xml.Serialization.XmlAttributeAttribute("style", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.Description("Oberster Style für den Langtext")]
		public string Style1{ get; set; }
		[XmlIgnore]
		private List<TgFTextTc> _text;
		[XmlIgnore]
		private List<TgTextComplement> _textComplement;
		[XmlIgnore]
		private List<string> _attachment;
	}
}
