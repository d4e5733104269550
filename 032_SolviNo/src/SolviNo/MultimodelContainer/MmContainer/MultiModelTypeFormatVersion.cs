using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace solvino.MultimodelContainer.MmContainer
{
    [System.SerializableAttribute()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1173.0")]
    [XmlType("MultiModelTypeFormatVersion", AnonymousType = true)]
    public enum MultiModelTypeFormatVersion {
        [System.Xml.Serialization.XmlEnumAttribute("1.0.0")]
        Item100,
        [System.Xml.Serialization.XmlEnumAttribute("2.0.0")]
        Item200,

        [System.Xml.Serialization.XmlEnumAttribute("2.1.0")]
        Item210,
    }
}
