namespace solvino.GAEB
{


    /// <summary>
    /// <para xml:lang="de">Informationen zum zu verwendenden Metallotwert</para>
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType("tgMetalResources")]
    public class TgMetalResources
    {

        /// <summary>
        /// <para xml:lang="de">Informationen zum zu verwendenden Rohstoff</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Resource")]
        [System.ComponentModel.Description("Rohstoff AL = Aluminium PB = Blei CR = Chrom AU = Gold CD = Kadmium CU = Kupfer MG = Magnesium NI = Nickel PL = Platin AG = Silber W = Wolfram ZN = Zink SN = Zinn CUZN = Messing")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public TgMetalResourcesResource Resource { get; set; }

        /// <summary>
        /// <para xml:lang="de">Gewichtsanteilwert</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WeigthPartValue")]
        [System.ComponentModel.Description("Gewichtsanteilwert")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal WeigthPartValue { get; set; }

        /// <summary>
        /// <para xml:lang="de">Gewichtanteileinheit</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WPU")]
        [System.ComponentModel.Description("Gewichtanteileinheit")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Wpu { get; set; }

        /// <summary>
        /// <para xml:lang="de">Basiswert</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BaseValue")]
        [System.ComponentModel.Description("Basiswert")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal BaseValue { get; set; }

        /// <summary>
        /// <para xml:lang="de">Basiseinheit</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BU")]
        [System.ComponentModel.Description("Basiseinheit")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Bu { get; set; }

        /// <summary>
        /// <para xml:lang="de">Basis DEL Notierung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BaseDELQuotation")]
        [System.ComponentModel.Description("Basis DEL Notierung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal BaseDelQuotation { get; set; }

        /// <summary>
        /// <para xml:lang="de">Aktuelle DEL Notierung</para>
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CurDELQuotation")]
        [System.ComponentModel.Description("Aktuelle DEL Notierung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal CurDelQuotation { get; set; }
    }
}
