namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PeakHour", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("PeakHour")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PeakHour
    {
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; }

        [XmlIgnore]
        public double? StaStart
        {
            get => StaStartValueSpecified ? StaStartValue : (double?)null;
            set
            {
                StaStartValue = value ?? default;
                StaStartValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; }

        [XmlIgnore]
        public double? StaEnd
        {
            get => StaEndValueSpecified ? StaEndValue : (double?)null;
            set
            {
                StaEndValue = value ?? default;
                StaEndValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool SideofRoadValueSpecified { get; set; }

        [XmlIgnore]
        public SideofRoadType? SideofRoad
        {
            get => SideofRoadValueSpecified ? SideofRoadValue : (SideofRoadType?)null;
            set
            {
                SideofRoadValue = value ?? default;
                SideofRoadValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttribute("volume")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double VolumeValue { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool VolumeValueSpecified { get; set; }

        [XmlIgnore]
        public double? Volume
        {
            get => VolumeValueSpecified ? VolumeValue : (double?)null;
            set
            {
                VolumeValue = value ?? default;
                VolumeValueSpecified = value.HasValue;
            }
        }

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

        public PeakHour()
        {
            Feature = new List<Feature>();
        }

    }

}
