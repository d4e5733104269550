/*
 * Holds only the IDRef attribute that a price modification uses to point at a quotation by its
 * identifier.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgPriceModificationQuotation", AnonymousType=true)]
    public class TgPriceModificationQuotation
    {
        [System.Xml.Serialization.XmlAttributeAttribute("IDRef")]
        public string IdRef
        {
            get;
            set;
        }
    }
}
