/*
 * Wraps the ID attribute that names the kind of quotation, written on the Kind element.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgQuotationKind", AnonymousType=true)]
    public class TgQuotationKind
    {
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        public string Id
        {
            get;
            set;
        }
    }
}
