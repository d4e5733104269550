namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PlanFeature", AnonymousType = true)]
    [System.ComponentModel.DescriptionAttribute("A planimetric feature not otherwise defined by the schema, such as building footprints" +
        ", guard rails, tree lines, lightpoles or signage.")]
    [System.Xml.Serialization.XmlRootAttribute("PlanFeature")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PlanFeature
    {
        [XmlIgnore]
        private List<CoordGeom> _coordGeom;

        [System.Xml.Serialization.XmlElementAttribute("CoordGeom")]
        public List<CoordGeom> CoordGeom
        {
            get => _coordGeom;
            private set => _coordGeom = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordGeomSpecified => CoordGeom.Count != 0;
        [XmlIgnore]
        private List<PointType> _location;

        [System.Xml.Serialization.XmlElementAttribute("Location")]
        public List<PointType> Location
        {
            get => _location;
            private set => _location = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified => Location.Count != 0;
        [XmlIgnore]
        private List<FieldNote> _fieldNote;

        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public List<FieldNote> FieldNote
        {
            get => _fieldNote;
            private set => _fieldNote = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified => FieldNote.Count != 0;
        [XmlIgnore]
        private List<Feature> _feature;

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public List<Feature> Feature
        {
            get => _feature;
            private set => _feature = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified => Feature.Count != 0;

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool StateValueSpecified { get; set; }

        [XmlIgnore]
        public StateType? State
        {
            get => StateValueSpecified ? StateValue : (StateType?)null;
            set
            {
                StateValue = value ?? default;
                StateValueSpecified = value.HasValue;
            }
        }

        public PlanFeature()
        {
            CoordGeom = new List<CoordGeom>();
            Location = new List<PointType>();
            FieldNote = new List<FieldNote>();
            Feature = new List<Feature>();
        }
    }
}
