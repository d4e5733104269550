/*
 * Holds an additional text block for XML serialization: an optional multiline outline text and a
 * formatted detail text. A null property writes no element, and Required on DetailAddText is
 * checked only by a DataAnnotations validator.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgAddText")]
    [Description("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
    public class TgAddText
    {
        [System.Xml.Serialization.XmlElementAttribute("OutlineAddText")]
        public TgMlText OutlineAddText { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("DetailAddText")]
        [Required(AllowEmptyStrings = true)]
        public TgFText DetailAddText { get; set; }
    }

}
