using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// <para>Waehrung mit ISO Kennzeichen im Attribut</para>
    /// <para>Complex Type: tgISOCur</para>
    /// 
    /// </summary> 
    [Serializable, XmlType(TypeName = "tgISOCur"), System.ComponentModel.DescriptionAttribute("Waehrung mit ISO Kennzeichen im Attribut")]
    public class TgIsoCur
    {
        /// <summary>
        /// Iso is written as an attribute and Text as element content, e.g. ISO="EUR" with the text
        /// Euro.
        /// </summary>
        public TgIsoCur()
        {
        }

        /// <summary>
        /// <para>ISO Waehrung, EUR, CHF, ...</para>
        /// 
        /// </summary> 
        [XmlAttribute("ISO")]
        public string Iso { get; set; }
        /// <summary>
        /// <para>Beispiel: "Euro"</para>
        /// 
        /// </summary> 
        [XmlText()]
        public string[] Text { get; set; }
    } 
}
