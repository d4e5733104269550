/*
 * One list entry inside ol or ul. It can hold spans, breaks, paragraphs, divs and nested ol and
 * ul, which makes lists recursive. Unlike its siblings it does not derive from HtmlElement, so it
 * is used through the Li collections of the list classes.
 */
namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgli")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Listenpunkt in formatiertem Text")]
    public class Tgli
    {

        /// <remarks/>
        public Tgli()
        {
            // The mapped element names decide which subclass each child becomes, and mixed
            // children keep their document order in this single list.
            this.Elements = new System.Collections.Generic.List<HtmlElement>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("ul", typeof(Tgul))]
        [System.Xml.Serialization.XmlElementAttribute("div", typeof(Tgdiv))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(Tgp))]
        [System.Xml.Serialization.XmlElementAttribute("ol", typeof(Tgol))]
        public System.Collections.Generic.List<HtmlElement> Elements { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
    }
}
