/*
 * Maps a customer entry to and from XML through XmlSerializer, carrying the supplier-side customer
 * number and an address; the DataAnnotations attributes take effect only when a validator runs,
 * not during serialization.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgCustomerInfo")]
    [System.ComponentModel.Description("Informationen zum Besteller (Kunden)")]
    public class TgCustomerInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("IDNo")]
        [System.ComponentModel.Description("Kunden-Nummer beim Lieferanten")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string IdNo
        {
            get;
            set;
        }

        /// <summary>
        /// Required with empty strings allowed rejects only null here, so a missing Address fails
        /// validation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse des Kunden")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public solvino.GAEB.TgAddress Address
        {
            get;
            set;
        }
    }
}
