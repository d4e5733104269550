using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("Classification")]
[System.Xml.Serialization.XmlTypeAttribute("Classification", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Classification {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public Classification() {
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
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
    public double StaStartValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StaStartValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? StaStart
    {
        get {
            if (this.StaStartValueSpecified)
            {
                return this.StaStartValue;
            }
            return default(double?);
        }
        set {
            this.StaStartValue = value.GetValueOrDefault();
            this.StaStartValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
    public double StaEndValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StaEndValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? StaEnd
    {
        get {
            if (this.StaEndValueSpecified)
            {
                return this.StaEndValue;
            }
            return default(double?);
        }
        set {
            this.StaEndValue = value.GetValueOrDefault();
            this.StaEndValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("functionalClass")]
    public FunctionalClassType FunctionalClassValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool FunctionalClassValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public FunctionalClassType? FunctionalClass
    {
        get {
            if (this.FunctionalClassValueSpecified)
            {
                return this.FunctionalClassValue;
            }
            return default(FunctionalClassType?);
        }
        set {
            this.FunctionalClassValue = value.GetValueOrDefault();
            this.FunctionalClassValueSpecified = value.HasValue;
        }
    }
}
}
