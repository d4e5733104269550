/*
 * Holds a delivery place for XmlSerializer: an optional ID of at most 20 characters and an address
 * element; a DataAnnotations validator checks the length limit, and the serializer itself never
 * does.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgDeliveryPlaceInfo")]
    [System.ComponentModel.Description("Informationen zum Lieferort")]
    public class TgDeliveryPlaceInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("IDNo")]
        [System.ComponentModel.Description("ID-Nummer für Lieferort")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string IdNo
        {
            get;
            set;
        }

        /// <summary>
        /// A null Address is written as no element and fails a Required check; an empty address
        /// object passes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse des Lieferort")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public solvino.GAEB.TgAddress Address
        {
            get;
            set;
        }
    }
}
