namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Pipe", AnonymousType = true)]
    [System.ComponentModel.DescriptionAttribute("Each Pipe within a Pipes collection element will have a unique \"name\" attribute. The" +
        " pipe type is determined by the existance of one of the following elements: Circ" +
        "Pipe, ElliPipe or RectPipe. The \"startRef and \"endRef\" attributes reference St" +
        "ruct \"name\" values. The start and end invert elevations for the pipe are define" +
        "d in the Invert elements of referenced structures. Since a struct may have more " +
        "than one Invert element, the Invert \"pipeRef\" attribute is used to select the c" +
        "orrect invert element.")]
    [System.Xml.Serialization.XmlRootAttribute("Pipe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Pipe
    {
        [System.Xml.Serialization.XmlElementAttribute("CircPipe")]
        public CircPipe CircPipe { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("EggPipe")]
        public EggPipe EggPipe { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ElliPipe")]
        public ElliPipe ElliPipe { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RectPipe")]
        public RectPipe RectPipe { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Channel")]
        public Channel Channel { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PipeFlow")]
        public PipeFlow PipeFlow { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("refEnd")]
        public string RefEnd { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("refStart")]
        public string RefStart { get; set; }
        [XmlIgnore]
        private List<PointType> _center;

        [System.Xml.Serialization.XmlElementAttribute("Center")]
        public List<PointType> Center
        {
            get => _center;
            private set => _center = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CenterSpecified => Center.Count != 0;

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

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double LengthValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LengthValueSpecified { get; set; }

        [XmlIgnore]
        public double? Length
        {
            get => LengthValueSpecified ? LengthValue : (double?)null;
            set
            {
                LengthValue = value ?? default;
                LengthValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("slope")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SlopeValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SlopeValueSpecified { get; set; }

        [XmlIgnore]
        public double? Slope
        {
            get => SlopeValueSpecified ? SlopeValue : (double?)null;
            set
            {
                SlopeValue = value ?? default;
                SlopeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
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

        public Pipe()
        {
            Center = new List<PointType>();
            Feature = new List<Feature>();
        }
    }
}
