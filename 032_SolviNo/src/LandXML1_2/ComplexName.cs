using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("ComplexName")]
[System.Xml.Serialization.XmlTypeAttribute("ComplexName", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ComplexName {
    
    public ComplexName() {
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("desc")]
    public string Desc
    {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("priority")]
    public int PriorityValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool PriorityValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int? Priority
    {
        get {
            if (this.PriorityValueSpecified)
            {
                return this.PriorityValue;
            }
            return default(int?);
        }
        set {
            this.PriorityValue = value.GetValueOrDefault();
            this.PriorityValueSpecified = value.HasValue;
        }
    }
}
}
