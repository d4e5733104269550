using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("ConnSpiral")]
[System.Xml.Serialization.XmlTypeAttribute("ConnSpiral", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("Connecting Spiral Definition")]
public class ConnSpiral {
    
    public ConnSpiral() {
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Spiral")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
    public Spiral Spiral
    {
        get;
        set;
    }
}
}
