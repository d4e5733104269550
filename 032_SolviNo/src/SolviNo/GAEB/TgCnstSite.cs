/*
 * Describes one construction site entry of an award as a serializable object: an optional address,
 * an ID number and a name limited to 20 and 60 characters under validation, and any number of
 * additional text blocks, kept in a list the serializer appends to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;

namespace solvino.GAEB
{
    /// <summary>
    /// Informationen zum Ausfuehrungsort
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("tgCnstSite")]
    [Description("Informationen zum Ausfuehrungsort")]
    [System.Xml.Serialization.XmlInclude(typeof(TgCnstSite))]
    public class TgCnstSite {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        
        /// <summary>
        /// The list must exist before deserialization, because with a private setter the serializer
        /// adds AddText items through the getter.
        /// </summary>
        public TgCnstSite()
        {
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [Description("Informationen zur Adresse des Ausfuehrungsortes")]
        public TgAddress Address { get; set; }

        [MaxLength(20)]
        [System.Xml.Serialization.XmlElementAttribute("CnstSiteIDNo")]
        [Description("Identifizierungs-Nummer Ausfuehrungsort")]
        public string CnstSiteIdNo { get; set; }

        [MaxLength(60)]
        [System.Xml.Serialization.XmlElementAttribute("CnstSiteName")]
        [Description("Name Ausfuehrungsort (LiegenschaftsVerzeichnis)")]
        public string CnstSiteName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [Description("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public List<TgAddText> AddText
        {
            get
            {
                return this._addText;
            }
            private set
            {
                this._addText = value;
            }
        }

        /// <summary>
        /// False for an empty list, so an entry with no additional text yields no AddText element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddTextSpecified
        {
            get
            {
                return this.AddText.Count != 0;
            }
        }
    }
}
