namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum Rechnungsempfänger</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgInvoiceRecipient")]
    public class TgInvoiceRecipient
    {

        /// <summary>
        /// <para xml:lang="de">Adresse des Rechnungsempfängers</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Adresse des Rechnungsempfängers")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgAddress Address { get; set; }

        /// <summary>
        /// <para xml:lang="de">Steuernummer des Rechnungsempfängers</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TaxNo")]
        [System.ComponentModel.Description("Steuernummer Rechnungsempfänger")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        public string TaxNo { get; set; }
    }
}
