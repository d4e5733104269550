/*
 * Holds project-level data of an exchange file: names, identifier, label, description, currency,
 * bidder permissions, additional texts, unit-price precision and the CtlgAssign list. Lists are
 * created empty in the constructor and exposed with private setters, and their Specified getters
 * suppress empty elements on write. Optional value-type elements use a raw value, a Specified flag
 * and a nullable wrapper that keeps both in step. The MaxLength and Range annotations are metadata
 * only; nothing in this class enforces them.
 */
namespace solvino.GAEB
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgPrjInfo")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("Informationen zum Projekt")]
    public class TgPrjInfo
    {
        /// <summary>
        /// Backing lists for AddText and CtlgAssign; they are created in the constructor and
        /// reassigned only through the private setters.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<TgAddText> _addText;
        [XmlIgnore]
        private System.Collections.Generic.List<TgCtlgAssign> _ctlgAssign;


        /// <remarks/>
        public TgPrjInfo()
        {
            // Non-null from the start, so AddTextSpecified and CtlgAssignSpecified can read Count
            // without a null check.
            this._addText = new System.Collections.Generic.List<TgAddText>();
            this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NamePrj")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DescriptionAttribute("Projektname (Lesbarer Identifikator)")]
        public string NamePrj { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrjID")]
        [System.ComponentModel.DescriptionAttribute("ID des Projektes")]
        public string PrjId { get; set; }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LblPrj")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung des Projektes")]
        public string LblPrj { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Descrip")]
        [System.ComponentModel.DescriptionAttribute("Kurzbeschreibung des Projektes")]
        public TgFText Descrip { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cur")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.ComponentModel.DescriptionAttribute("Waehrung")]
        public string Cur { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CurLbl")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        [System.ComponentModel.DescriptionAttribute("Bezeichnung der Waehrung")]
        public string CurLbl { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BidCommPerm")]
        [System.ComponentModel.DescriptionAttribute("Bieter Kommentar zugelassen")]
        public TgYesNo BidCommPermValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool BidCommPermValueSpecified { get; set; }


        /// <summary>
        /// Nullable wrapper for BidCommPerm; a null value removes the element from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYesNo? BidCommPerm
        {
            get
            {
                if (this.BidCommPermValueSpecified)
                {
                    return new TgYesNo?(this.BidCommPermValue);
                }
                else
                {
                    // Without the flag, the getter returns null even if BidCommPermValue holds a
                    // value.
                    return new TgYesNo?();
                }
            }
            set
            {
                // Both members are written together: null stores the enum default and clears the
                // flag.
                this.BidCommPermValue = value.GetValueOrDefault();
                this.BidCommPermValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlterBidPerm")]
        [System.ComponentModel.DescriptionAttribute("Nebenangebot zulassen; Bei Nebenangeboten sollten die Elemente AlterBidStatus gesetzt sein")]
        public TgYes AlterBidPermValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool AlterBidPermValueSpecified { get; set; }


        /// <summary>
        /// Same wrapper pattern for AlterBidPerm; when it is null, the AlterBidPerm element is
        /// omitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgYes? AlterBidPerm
        {
            get
            {
                if (this.AlterBidPermValueSpecified)
                {
                    return new TgYes?(this.AlterBidPermValue);
                }
                else
                {
                    return new TgYes?();
                }
            }
            set
            {
                // Stores the enum default when the value is null and sets the flag from HasValue.
                this.AlterBidPermValue = value.GetValueOrDefault();
                this.AlterBidPermValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [System.ComponentModel.DescriptionAttribute("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            // Returns the live list; callers add additional text entries here.
            get
            {
                return this._addText;
            }
            private set
            {
                this._addText = value;
            }
        }

        [XmlIgnore]
        public bool AddTextSpecified
        {
            get
            {
                // An empty AddText list writes no AddText element.
                return this.AddText.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UPFracDig")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(byte), "2", "3")]
        [System.ComponentModel.DescriptionAttribute("Die Einheitspreise sind mit zwei oder drei Nachkommasstellen zu erstellen bzw. werden so übertragen.")]
        public byte UpFracDigValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool UpFracDigValueSpecified { get; set; }


        /// <summary>
        /// The Range attribute (2 to 3) is only metadata: neither this wrapper nor XmlSerializer
        /// rejects other byte values. For example, setting 5 is stored and written as is.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte? UpFracDig
        {
            get
            {
                if (this.UpFracDigValueSpecified)
                {
                    return new byte?(this.UpFracDigValue);
                }
                else
                {
                    // An unset flag reads as null even if UpFracDigValue holds a number.
                    return new byte?();
                }
            }
            set
            {
                // Setting null stores 0 and clears the flag, so no UPFracDig element is written.
                this.UpFracDigValue = value.GetValueOrDefault();
                this.UpFracDigValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
        public System.Collections.Generic.List<TgCtlgAssign> CtlgAssign
        {
            // Returns the live list; like AddText, it is never null.
            get
            {
                return this._ctlgAssign;
            }
            private set
            {
                this._ctlgAssign = value;
            }
        }

        [XmlIgnore]
        public bool CtlgAssignSpecified
        {
            get
            {
                // An empty CtlgAssign list writes no CtlgAssign element.
                return this.CtlgAssign.Count != 0;
            }
        }
    }
}
