namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PI")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D Point of Intersection Defined by either a coordinate text value (\"nor" +
        "th east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    [System.Xml.Serialization.XmlRootAttribute("PI")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Pi : PointType
    {
    }
}
