using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("CircPipe")]
[System.Xml.Serialization.XmlTypeAttribute("CircPipe", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CircPipe {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public CircPipe() {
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
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("hazenWilliams")]
    public double HazenWilliamsValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool HazenWilliamsValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? HazenWilliams
    {
        get {
            if (this.HazenWilliamsValueSpecified)
            {
                return this.HazenWilliamsValue;
            }
            return default(double?);
        }
        set {
            this.HazenWilliamsValue = value.GetValueOrDefault();
            this.HazenWilliamsValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("mannings")]
    public double ManningsValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ManningsValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? Mannings
    {
        get {
            if (this.ManningsValueSpecified)
            {
                return this.ManningsValue;
            }
            return default(double?);
        }
        set {
            this.ManningsValue = value.GetValueOrDefault();
            this.ManningsValueSpecified = value.HasValue;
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
