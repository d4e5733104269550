/*
 * Holds the award part of an exchange document as a tree of objects that XmlSerializer turns into
 * XML and back, one property per child element. Single children are plain references, so a null
 * one is simply left out of the output. Repeatable children are lists created in the constructor
 * and filled by the serializer through their getters, since their setters are private. Each list
 * has a read-only companion flag that is true only while the list holds items, following the
 * serializer's Specified naming convention. In practice the serializer writes elements in the
 * order the properties are declared, so moving a property changes the element order of the output.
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
    /// Vergabe
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("tgAward")]
    [Description("Vergabe")]
    [System.Xml.Serialization.XmlInclude(typeof(TgAward))]
    public class TgAward {
        
        /// <summary>
        /// The four backing lists are private and reached only through the list properties below;
        /// each is created once in the constructor and no shown code replaces it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgRequester> _requester;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgCnstSite> _cnstSite;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgNotifSite> _notifSite;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        
        /// <summary>
        /// Creating every list here is required: the private setters keep the serializer from
        /// assigning a new list, so on reading it appends parsed elements to the list the getter
        /// returns, and the Specified flags call Count, which would throw on null.
        /// </summary>
        public TgAward()
        {
            this._requester = new System.Collections.Generic.List<TgRequester>();
            this._cnstSite = new System.Collections.Generic.List<TgCnstSite>();
            this._notifSite = new System.Collections.Generic.List<TgNotifSite>();
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }

        /// <summary>
        /// Required only asks for a non-null reference when data annotations are validated; neither
        /// this setter nor the serializer enforces it, so a null Dp is just left out of the written
        /// XML.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("DP")]
        [Description("GAEB-Datenaustauschphase")]
        public TgDp Dp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AwardInfo")]
        [Description("Informationen zur Vergabe")]
        public TgAwardInfo AwardInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IndivAgrInfo")]
        public TgIndivAgrInfo IndivAgrInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OWN")]
        [Description("Informationen zum Auftraggeber")]
        public TgOwn Own { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Requester")]
        [Description("Informationen zum Bedarfstraeger")]
        public List<TgRequester> Requester
        {
            get
            {
                return this._requester;
            }
            private set
            {
                this._requester = value;
            }
        }

        /// <summary>
        /// Computed from Count on each call rather than stored, so it follows adds and removes; for
        /// example, two requesters give true and a cleared list gives false, and then no Requester
        /// element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequesterSpecified
        {
            get
            {
                return this.Requester.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CTR")]
        [Description("Informationen zum Bieter/Auftragnehmer")]
        public TgCtr Ctr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CnstSite")]
        [Description("Informationen zum Ausfuehrungsort")]
        public List<TgCnstSite> CnstSite
        {
            get
            {
                return this._cnstSite;
            }
            private set
            {
                this._cnstSite = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CnstSiteSpecified
        {
            get
            {
                return this.CnstSite.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NotifSite")]
        [Description("Informationen zum Benachrichtigungsort")]
        public List<TgNotifSite> NotifSite
        {
            get
            {
                return this._notifSite;
            }
            private set
            {
                this._notifSite = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotifSiteSpecified
        {
            get
            {
                return this.NotifSite.Count != 0;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddTextSpecified
        {
            get
            {
                return this.AddText.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BoQ")]
        [Description("Leistungsverzeichnis")]
        public TgBoQ BoQ { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("WgChange")]
        [Description("Lohnaenderung")]
        public TgWgChange WgChange { get; set; }
    }
}
