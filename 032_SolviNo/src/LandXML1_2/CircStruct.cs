using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("CircStruct")]
[System.Xml.Serialization.XmlTypeAttribute("CircStruct", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CircStruct {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public CircStruct() {
        _feature = new System.Collections.Generic.List<Feature>();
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
    
    [System.Xml.Serialization.XmlAttributeAttribute("diameter")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
    public double Diameter
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("desc")]
    public string Desc
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("inletCase")]
    public string InletCase
    {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("lossCoeff")]
    public double LossCoeffValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool LossCoeffValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? LossCoeff
    {
        get {
            if (this.LossCoeffValueSpecified)
            {
                return this.LossCoeffValue;
            }
            return default(double?);
        }
        set {
            this.LossCoeffValue = value.GetValueOrDefault();
            this.LossCoeffValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("material")]
    public string Material
    {
        get;
        set;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("thickness")]
    public double ThicknessValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ThicknessValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? Thickness
    {
        get {
            if (this.ThicknessValueSpecified)
            {
                return this.ThicknessValue;
            }
            return default(double?);
        }
        set {
            this.ThicknessValue = value.GetValueOrDefault();
            this.ThicknessValueSpecified = value.HasValue;
        }
    }
}
}
