/*
 * A paragraph in formatted text holding spans, breaks and images in document order, with class and
 * style attributes.
 */
namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgp")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Absatz in formatiertem Text")]
    public class Tgp : HtmlElement
    {

        /// <remarks/>
        public Tgp()
        {
            // Starts empty; only the span, br and Image names are mapped to children here.
            this.Elements = new System.Collections.Generic.List<HtmlElement>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("Image", typeof(TgImage))]
        public System.Collections.Generic.List<HtmlElement> Elements { get; set; }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
    }
}
