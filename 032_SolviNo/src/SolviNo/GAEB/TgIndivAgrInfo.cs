/*
 * Holds the contact people and place of execution for an individual order as a serializable
 * object; since it is tagged with XmlType rather than XmlRoot, its element name comes from the
 * parent's IndivAgrInfo element.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// Informationen zu Einzelauftrag
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgIndivAgrInfo")]
    [Description("Informationen zu Einzelauftrag")]
    public class TgIndivAgrInfo {
        
        public TgIndivAgrInfo()
        {
        }

        /// <summary>
        /// Both names are limited to 80 characters only under data annotations validation; null
        /// omits the element.
        /// </summary>
        [MaxLength(80)]
        [System.Xml.Serialization.XmlElementAttribute("InfoPerson")]
        [Description("Auskunftserteilung durch")]
        public string InfoPerson { get; set; }

        [MaxLength(80)]
        [System.Xml.Serialization.XmlElementAttribute("AttestPerson")]
        [Description("Bescheinigung von Stundenlohnzetteln durch")]
        public string AttestPerson { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CnstSiteLoc")]
        [Description("Ort der Ausführung des Einzelauftrags")]
        public TgMlText CnstSiteLoc { get; set; }
    }
}
