namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Personnel", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Personnel")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Personnel
    {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("role")]
        public string Role { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("regType")]
        public string RegType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("regNumber")]
        public string RegNumber { get; set; }

    }

}
