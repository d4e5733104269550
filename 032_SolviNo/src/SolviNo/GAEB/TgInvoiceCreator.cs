namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum Rechnungsersteller</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgInvoiceCreator")]
    public class TgInvoiceCreator
    {

        /// <summary>
        /// <para xml:lang="de">Adresse des Rechnungsersteller</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Adresse des Rechnungsersteller")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgAddress Address { get; set; }

        /// <summary>
        /// <para xml:lang="de">Steuernummer des Rechnungsersteller</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TaxNo")]
        [System.ComponentModel.Description("Steuernummer Rechnungsersteller")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        public string TaxNo { get; set; }
    }
}
