/*
 * Holds the client's data: address, exchange file number, award number, account number, country
 * type and name, and extra text. It is written as the OWN element of TgInvoice, and under the root
 * name tgOWN when serialized on its own. The MaxLength limits are checked only by a
 * DataAnnotations validator; the XML serializer writes longer strings unchanged. The country type
 * uses the value, flag and nullable trio, and the text list uses the getter-only,
 * computed-Specified pattern.
 */
namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum Auftraggeber</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(TgOwn))]
    [System.Xml.Serialization.XmlRootAttribute("tgOWN")]
    [System.ComponentModel.Description("Informationen zum Auftraggeber")]
    public class TgOwn
    {
        /// <summary>
        /// <para xml:lang="de">Informationen zur Adresse des AG</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse des AG")]
        public TgAddress Address { get; set; }

        /// <summary>
        /// <para xml:lang="de">Eindeutige Identifikationsnummer der DV-Austauschdatei, welche das Leitungsverzeichnis oder Bestandteile des Leitungsverzeichnisses enthält.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DPNo")]
        [System.ComponentModel.Description("DV-Nummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string DpNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Vergabenummer(max 60 Zeichen)</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AwardNo")]
        [System.ComponentModel.Description("Vergabenummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string AwardNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Debitornummer (Order number)(max 20 Zeichen)</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AcctRecNo")]
        [System.ComponentModel.Description("Debitoren-Nummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string AcctRecNo { get; set; }

        /// <summary>
        /// <para xml:lang="de">Staat des internationalen Kfz-Kennzeichens (D, F, NL, B, L etc.)</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CntryType")]
        [System.ComponentModel.Description("Art des Staates")]
        public TgCntryType CntryTypeValue { get; set; }
        /// <summary>
        /// Controls whether CntryType is written, and is set by XmlSerializer when a CntryType
        /// element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CntryTypeValueSpecified { get; set; }
        /// <summary>
        /// Nullable view of the country type. Null clears the flag, so only CntryName, if set, says
        /// anything about the country.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TgCntryType? CntryType
        {
            get
            {
                if (CntryTypeValueSpecified)
                {
                    return CntryTypeValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                CntryTypeValue = value ?? default(TgCntryType);
                // Assigning any enum member sets the flag, including the default member, so an
                // explicitly chosen default is still written.
                CntryTypeValueSpecified = value != null;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Name des Staates (internationales Kfz-Kennzeichen) (max 3 Zeichen)</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CntryName")]
        [System.ComponentModel.Description("Name des Staates (internationales Kfz-Kennzeichen)")]
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string CntryName { get; set; }

        /// <summary>
        /// The client's own text list, separate from the invoice's AddText. It is created in the
        /// constructor, so AddTextSpecified can read Count.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TgAddText> _addText;
        /// <summary>
        /// <para xml:lang="de">Zusätzliche Textinformation können hier abgelegt werden.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddText")]
        [System.ComponentModel.Description("Zusaetzlicher Text; Zusätzliche Textinformation können hier abgelegt werden.")]
        public System.Collections.Generic.List<TgAddText> AddText
        {
            get
            {
                return _addText;
            }
            private set
            {
                _addText = value;
            }
        }
        /// <summary>
        /// Computed flag: AddText elements are written under OWN only when the list has at least
        /// one item.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Boolean AddTextSpecified
        {
            get
            {
                return AddText.Count != 0;
            }
        }

        /// <summary>
        /// Creates the only list. Address and the strings stay null and are left out of the XML
        /// until set.
        /// </summary>
        public TgOwn()
        {
            this._addText = new System.Collections.Generic.List<TgAddText>();
        }
    }
}
