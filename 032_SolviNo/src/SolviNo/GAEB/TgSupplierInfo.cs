/*
 * Carries supplier details for XmlSerializer: number, address, tax number and registration number,
 * with all but the number marked Required.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgSupplierInfo")]
    [System.ComponentModel.Description("Informationen zum Lieferanten")]
    public class TgSupplierInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("IDNo")]
        [System.ComponentModel.Description("Lieferanten-Nummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string IdNo
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse des Lieferanten")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public solvino.GAEB.TgAddress Address
        {
            get;
            set;
        }

        /// <summary>
        /// Required with AllowEmptyStrings lets an empty tax number pass validation while null
        /// fails; MaxLength(80) caps the length, but only when a DataAnnotations validator runs.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TaxNo")]
        [System.ComponentModel.Description("Steuernummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string TaxNo
        {
            get;
            set;
        }

        /// <summary>
        /// As with TaxNo, an empty string is accepted and null is rejected; a null RegNo is also
        /// left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RegNo")]
        [System.ComponentModel.Description("Unternehmens / Ortsregistrierungsnummer WEEE Registrierungsnummer")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string RegNo
        {
            get;
            set;
        }
    }
}
