/*
 * Bullet list in formatted text, shaped like Tgol except that it has no start attribute.
 */
namespace solvino.GAEB
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgul")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Aufzählungsliste in formatiertem Text")]
    public class Tgul : HtmlElement
    {
        /// <summary>
        /// Backing list for Li; it is replaced only through the private setter.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<Tgli> _li;


        /// <remarks/>
        public Tgul()
        {
            // Never null, so Li can be read or appended to right after construction.
            this._li = new System.Collections.Generic.List<Tgli>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("li")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("Listenpunkt in formatiertem Text")]
        public System.Collections.Generic.List<Tgli> Li
        {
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


    }
}
