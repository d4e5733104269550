namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zur gestellten Rechnung</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgInvoiceMadeOut")]
    public class TgInvoiceMadeOut
    {

        /// <summary>
        /// <para xml:lang="de">Summe der MwSt.</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TotalVAT")]
        [System.ComponentModel.Description("Summe der MwSt.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal TotalVat { get; set; }

        /// <summary>
        /// <para xml:lang="de">Rechnungssumme Netto <br/>
        /// </para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Total")]
        [System.ComponentModel.Description("Rechnungssumme Netto")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal Total { get; set; }

        /// <summary>
        /// <para xml:lang="de">Datum der Rechnung im Format JJJJ-MM-TT</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceDate", DataType = "date")]
        [System.ComponentModel.Description("Datum der Rechnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime InvoiceDate { get; set; }

        /// <summary>
        /// <para xml:lang="de">Art der Rechnung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceType")]
        [System.ComponentModel.Description("Art der Rechnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgInvoiceType InvoiceType { get; set; }

        /// <summary>
        /// <para xml:lang="de">Rechnungsnummer</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceNo")]
        [System.ComponentModel.Description("Rechnungsnummer")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string InvoiceNo { get; set; }
    }
}
