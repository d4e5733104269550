using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace solvino.MultimodelContainer.LinkModel
{
    [System.SerializableAttribute()]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1173.0")]
    [XmlType("LinkModelTypeFormatVersion", AnonymousType = true)]
    public enum LinkModelTypeFormatVersion
    {
        [System.Xml.Serialization.XmlEnumAttribute("2.0.0")]
        Item200,
    }
}
