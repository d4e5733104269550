using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("Contour")]
[System.Xml.Serialization.XmlTypeAttribute("Contour", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("The contour is defined by an elevation attribute and a 2D north/east list of poi" +
    "nts that define the geometry. is identified by the \"name\" attribute.")]
public class Contour {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<string> _pntList2D;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public Contour() {
        _pntList2D = new System.Collections.Generic.List<string>();
        _feature = new System.Collections.Generic.List<Feature>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
    public System.Collections.Generic.List<string> PntList2D
    {
        get {
            return _pntList2D;
        }
        private set
        {
            _pntList2D = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Feature")]
    public System.Collections.Generic.List<Feature> Feature
    {
        get {
            return _feature;
        }
        private set
        {
            _feature = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FeatureSpecified
    {
        get {
            return this.Feature.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("elev")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
    public double Elev
    {
        get;
        set;
    }
}
}
