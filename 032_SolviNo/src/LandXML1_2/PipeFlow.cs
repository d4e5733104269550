namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PipeFlow", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("PipeFlow")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PipeFlow
    {
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("flowIn")]
        public double FlowIn { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("areaCatchment")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double AreaCatchmentValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AreaCatchmentValueSpecified { get; set; }

        [XmlIgnore]
        public double? AreaCatchment
        {
            get => AreaCatchmentValueSpecified ? AreaCatchmentValue : (double?)null;
            set
            {
                AreaCatchmentValue = value ?? default;
                AreaCatchmentValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("depthCritical")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double DepthCriticalValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DepthCriticalValueSpecified { get; set; }

        [XmlIgnore]
        public double? DepthCritical
        {
            get => DepthCriticalValueSpecified ? DepthCriticalValue : (double?)null;
            set
            {
                DepthCriticalValue = value ?? default;
                DepthCriticalValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("hglDown")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double HglDownValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool HglDownValueSpecified { get; set; }

        [XmlIgnore]
        public double? HglDown
        {
            get => HglDownValueSpecified ? HglDownValue : (double?)null;
            set
            {
                HglDownValue = value ?? default;
                HglDownValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("hglUp")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double HglUpValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool HglUpValueSpecified { get; set; }

        [XmlIgnore]
        public double? HglUp
        {
            get => HglUpValueSpecified ? HglUpValue : (double?)null;
            set
            {
                HglUpValue = value ?? default;
                HglUpValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("intensity")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double IntensityValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IntensityValueSpecified { get; set; }

        [XmlIgnore]
        public double? Intensity
        {
            get => IntensityValueSpecified ? IntensityValue : (double?)null;
            set
            {
                IntensityValue = value ?? default;
                IntensityValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("runoffCoeff")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double RunoffCoeffValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool RunoffCoeffValueSpecified { get; set; }

        [XmlIgnore]
        public double? RunoffCoeff
        {
            get => RunoffCoeffValueSpecified ? RunoffCoeffValue : (double?)null;
            set
            {
                RunoffCoeffValue = value ?? default;
                RunoffCoeffValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("slopeCritical")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SlopeCriticalValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SlopeCriticalValueSpecified { get; set; }

        [XmlIgnore]
        public double? SlopeCritical
        {
            get => SlopeCriticalValueSpecified ? SlopeCriticalValue : (double?)null;
            set
            {
                SlopeCriticalValue = value ?? default;
                SlopeCriticalValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("timeInlet")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double TimeInletValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TimeInletValueSpecified { get; set; }

        [XmlIgnore]
        public double? TimeInlet
        {
            get => TimeInletValueSpecified ? TimeInletValue : (double?)null;
            set
            {
                TimeInletValue = value ?? default;
                TimeInletValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("velocityCritical")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double VelocityCriticalValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool VelocityCriticalValueSpecified { get; set; }

        [XmlIgnore]
        public double? VelocityCritical
        {
            get => VelocityCriticalValueSpecified ? VelocityCriticalValue : (double?)null;
            set
            {
                VelocityCriticalValue = value ?? default;
                VelocityCriticalValueSpecified = value.HasValue;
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

        public PipeFlow()
        {
            Feature = new List<Feature>();
        }
    }
}
