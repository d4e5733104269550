namespace solvino.GAEB
{

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgspan")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Teilabschnitt in formatiertem Text")]
    public class Tgspan : HtmlElement
    {

        /// <remarks/>
        public Tgspan()
        {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
    }
}
