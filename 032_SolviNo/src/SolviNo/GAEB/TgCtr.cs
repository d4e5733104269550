/*
 * Describes the bidder or contractor of an award as a serializable object: address, identifying
 * numbers as length-limited strings, several optional enum classifications, an
 * insurance-association record and additional texts. Each optional enum uses three members: a
 * Value property mapped to the element, a Specified flag the serializer checks before writing it,
 * and a nullable property ignored by the serializer that sets both. The AddText list is created in
 * the constructor and filled through its getter, since its setter is private.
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
    /// Informationen zum Bieter/Auftragnehmer
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("tgCTR")]
    [Description("Informationen zum Bieter/Auftragnehmer")]
    [System.Xml.Serialization.XmlInclude(typeof(TgCtr))]
    public class TgCtr {
        
        /// <summary>
        /// Only the AddText property reads or replaces this list; the constructor gives it its
        /// single instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        
        public TgCtr()
        {
            // Needed so that AddTextSpecified can call Count and the serializer has a list to add
            // parsed AddText elements to.
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [Description("Informationen zur Adresse des Bieters/AN")]
        public TgAddress Address { get; set; }

        /// <summary>
        /// The MaxLength values on these strings are validation metadata only; the setters store
        /// longer strings, and the serializer writes them unchanged.
        /// </summary>
        [MaxLength(60)]
        [System.Xml.Serialization.XmlElementAttribute("DPNo")]
        [Description("DV-Nummer")]
        public string DpNo { get; set; }

        [MaxLength(60)]
        [System.Xml.Serialization.XmlElementAttribute("AwardNo")]
        [Description("Vergabenummer")]
        public string AwardNo { get; set; }

        [MaxLength(20)]
        [System.Xml.Serialization.XmlElementAttribute("AcctsPayNo")]
        [Description("Kreditoren-Nummer")]
        public string AcctsPayNo { get; set; }

        /// <summary>
        /// BidderNo is limited to 8 characters under validation, so a 9-character bidder number
        /// passes through here but fails a data annotations check.
        /// </summary>
        [MaxLength(8)]
        [System.Xml.Serialization.XmlElementAttribute("BidderNo")]
        [Description("Bieternummer")]
        public string BidderNo { get; set; }

        /// <summary>
        /// The enum member mapped to CntryType; its Specified flag, not its value, decides whether
        /// the element appears, because a non-nullable enum always holds some value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CntryType")]
        [Description("Art des Staates")]
        public TgCntryType CntryTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CntryTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCntryType? CntryType
        {
            get
            {
                if ((this.CntryTypeValueSpecified == true))
                {
                    return this.CntryTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Example: CntryType = null resets CntryTypeValue to the enum default and clears
                // the flag, so CntryType reads back null and no element is written; any non-null
                // value sets the flag to true.
                this.CntryTypeValue = value.GetValueOrDefault();
                this.CntryTypeValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Only the length is constrained, and only by validation; nothing here checks that the
        /// three characters form a known code.
        /// </summary>
        [MaxLength(3)]
        [System.Xml.Serialization.XmlElementAttribute("CntryName")]
        [Description("Name des Staates (internationales Kfz-Kennzeichen)")]
        public string CntryName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SectorType")]
        [Description("Branche")]
        public TgSectorType SectorTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectorTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgSectorType? SectorType
        {
            get
            {
                if ((this.SectorTypeValueSpecified == true))
                {
                    return this.SectorTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.SectorTypeValue = value.GetValueOrDefault();
                this.SectorTypeValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// PrefBidType and ScType repeat the same three-member pattern; set them through the
        /// nullable property so that value and flag never disagree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PrefBidType")]
        [Description("Bevorzugter Bewerber")]
        public TgPrefBidType PrefBidTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefBidTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgPrefBidType? PrefBidType
        {
            get
            {
                if ((this.PrefBidTypeValueSpecified == true))
                {
                    return this.PrefBidTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.PrefBidTypeValue = value.GetValueOrDefault();
                this.PrefBidTypeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SCType")]
        [Description("Art der Leistung")]
        public TgScType ScTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgScType? ScType
        {
            get
            {
                if ((this.ScTypeValueSpecified == true))
                {
                    return this.ScTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ScTypeValue = value.GetValueOrDefault();
                this.ScTypeValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// A plain reference with no separate flag: null omits the InsAs element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InsAs")]
        [Description("Informationen zur Berufsgenossenschaft")]
        public TgInsAs InsAs { get; set; }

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
    }
}
