using LandXML1_2;
using System.Xml.Serialization;

namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("ControlChecks")]
[System.Xml.Serialization.XmlTypeAttribute("ControlChecks", AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("Records check shots to known locations during field observations")]
public class ControlChecks {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<TestObservation> _testObservation;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<ObservationGroup> _observationGroup;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<PointResults> _pointResults;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<FieldNote> _fieldNote;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    public ControlChecks() {
        _testObservation = new System.Collections.Generic.List<TestObservation>();
        _observationGroup = new System.Collections.Generic.List<ObservationGroup>();
        _pointResults = new System.Collections.Generic.List<PointResults>();
        _fieldNote = new System.Collections.Generic.List<FieldNote>();
        _feature = new System.Collections.Generic.List<Feature>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TestObservation")]
    public System.Collections.Generic.List<TestObservation> TestObservation
    {
        get {
            return _testObservation;
        }
        private set
        {
            _testObservation = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TestObservationSpecified
    {
        get {
            return this.TestObservation.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ObservationGroup")]
    public System.Collections.Generic.List<ObservationGroup> ObservationGroup
    {
        get {
            return _observationGroup;
        }
        private set
        {
            _observationGroup = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ObservationGroupSpecified
    {
        get {
            return this.ObservationGroup.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("PointResults")]
    public System.Collections.Generic.List<PointResults> PointResults
    {
        get {
            return _pointResults;
        }
        private set
        {
            _pointResults = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PointResultsSpecified
    {
        get {
            return this.PointResults.Count != 0;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
    public System.Collections.Generic.List<FieldNote> FieldNote
    {
        get {
            return _fieldNote;
        }
        private set
        {
            _fieldNote = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FieldNoteSpecified
    {
        get {
            return this.FieldNote.Count != 0;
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
}
}
