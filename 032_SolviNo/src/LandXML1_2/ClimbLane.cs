using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("ClimbLane")]
[System.Xml.Serialization.XmlTypeAttribute("ClimbLane", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ClimbLane {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public ClimbLane() {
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
    [System.Xml.Serialization.XmlAttributeAttribute("beginFullWidthSta")]
    public double BeginFullWidthStaValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool BeginFullWidthStaValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? BeginFullWidthSta
    {
        get {
            if (this.BeginFullWidthStaValueSpecified)
            {
                return this.BeginFullWidthStaValue;
            }
            return default(double?);
        }
        set {
            this.BeginFullWidthStaValue = value.GetValueOrDefault();
            this.BeginFullWidthStaValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("endFullWidthSta")]
    public double EndFullWidthStaValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool EndFullWidthStaValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? EndFullWidthSta
    {
        get {
            if (this.EndFullWidthStaValueSpecified)
            {
                return this.EndFullWidthStaValue;
            }
            return default(double?);
        }
        set {
            this.EndFullWidthStaValue = value.GetValueOrDefault();
            this.EndFullWidthStaValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    public double WidthValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool WidthValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public double? Width
    {
        get {
            if (this.WidthValueSpecified)
            {
                return this.WidthValue;
            }
            return default(double?);
        }
        set {
            this.WidthValue = value.GetValueOrDefault();
            this.WidthValueSpecified = value.HasValue;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
    public SideofRoadType SideofRoadValue
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool SideofRoadValueSpecified
    {
        get;
        set;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public SideofRoadType? SideofRoad
    {
        get {
            if (this.SideofRoadValueSpecified)
            {
                return this.SideofRoadValue;
            }
            return default(SideofRoadType?);
        }
        set {
            this.SideofRoadValue = value.GetValueOrDefault();
            this.SideofRoadValueSpecified = value.HasValue;
        }
    }
}
}
