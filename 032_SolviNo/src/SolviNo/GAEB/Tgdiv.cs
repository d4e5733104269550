/*
 * A div inside formatted text, holding only spans and line breaks as children, plus class and
 * style attributes.
 */
namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgdiv")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Abschnitt in formatiertem Text")]
    public class Tgdiv : HtmlElement
    {

        /// <remarks/>
        public Tgdiv()
        {
            // Starts empty so children can be added directly. Only the br and span names are
            // mapped, so no other element names are mapped to children here.
            this.Elements = new System.Collections.Generic.List<HtmlElement>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        public System.Collections.Generic.List<HtmlElement> Elements { get; set; }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }


    }
}
