/*
 * Models multiline formatted text as a list of HTML-like child elements. TgMlText accepts br, p,
 * span and div children, and TgpMlText accepts only br and span. Both keep all children in one
 * list, so document order survives reading and writing, and both carry optional style attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgMLText")]
    [Description("Mehrzeilige Textbeschreibung")]
    public class TgMlText
    {

        /// <summary>
        /// Starts with an empty list so Elements is not null before any content is added.
        /// </summary>
        public TgMlText()
        {
            Elements = new List<HtmlElement>();
        }
        /// <summary>
        /// XmlSerializer chooses the element name from each item's runtime type and, when reading,
        /// the type from the element name. An HtmlElement subtype not listed here cannot be
        /// serialized in this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("p", typeof(Tgp))]
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        [System.Xml.Serialization.XmlElementAttribute("div", typeof(Tgdiv))]
        public List<HtmlElement> Elements { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        [Description("Oberster Style für mehrzeiligen Text")]
        public string Style { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("textWidth")]
        public string TextWidth { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgpMLText")]
    [Description("Absatz")]
    public class TgpMlText
    {
        public TgpMlText()
        {
            Elements = new List<HtmlElement>();
        }
        /// <summary>
        /// Narrower content model than TgMlText: a paragraph may contain only line breaks and
        /// spans.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(TgBreak))]
        [System.Xml.Serialization.XmlElementAttribute("span", typeof(Tgspan))]
        public List<HtmlElement> Elements { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("style")]
        public string Style { get; set; }
    }

}
