/*
 * Numbered list in formatted text: a collection of Li entries plus class, style and start
 * attributes. Start is kept as a plain string and is not parsed or checked.
 */
namespace solvino.GAEB
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgol")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Nummerierte Liste in formatiertem Text")]
    public class Tgol : HtmlElement
    {
        /// <summary>
        /// Backing list for Li, created in the constructor.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<Tgli> _li;


        /// <remarks/>
        public Tgol()
        {
            // Never null, so entries can be added through Li right after construction.
            this._li = new System.Collections.Generic.List<Tgli>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("li")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Listenpunkt in formatiertem Text")]
        public System.Collections.Generic.List<Tgli> Li
        {
            // Returns the live list; the private setter keeps callers from replacing it.
            get
            {
                return this._li;
            }
            private set
            {
                this._li = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("start")]
        public string Start { get; set; }


    }
}
