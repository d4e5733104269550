/*
 * Holds formatted text as one ordered list of HTML-like elements, plus optional style and text
 * width attributes, for XML serialization.
 */
namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgFText")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Formatierte Textbeschreibung")]
    public class TgFText
    {

        /// <remarks/>
        public TgFText()
        {
            // Each XmlElement attribute on Elements maps an element name to a subclass. Tables,
            // lists, pages, breaks, divs, paragraphs, spans and images read in mixed order
            // therefore land in this one list in document order. The list starts empty, not null.
            this.Elements = new System.Collections.Generic.List<HtmlElement>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(Tgtable))]
        [System.Xml.Serialization.XmlElementAttribute("ol", typeof(Tgol))]
        [System.Xml.Serialization.XmlElementAttribute("page", typeof(TgPage))]
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("div", typeof(Tgdiv))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(Tgp))]
        [System.Xml.Serialization.XmlElementAttribute("ul", typeof(Tgul))]
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("Image", typeof(TgImage))]
        public System.Collections.Generic.List<HtmlElement> Elements { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        [System.ComponentModel.DescriptionAttribute("Oberster Style für formatierten Text")]
        public string Style { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("textWidth")]
        public string TextWidth { get; set; }

    }
}
