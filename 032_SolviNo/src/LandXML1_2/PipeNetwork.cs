namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PipeNetwork", AnonymousType = true)]
    [System.ComponentModel.DescriptionAttribute("This element contains one \"Structs\" collection element and one \"Pipes\" collection" +
        " element. keyRef is a Schema validation mechanism that ensures that the \"structR" +
        "ef\" and \"pipeRef\" attribute values have corresponding Pipe and Struct \"name\" valu" +
        "es\"")]
    [System.Xml.Serialization.XmlRootAttribute("PipeNetwork")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PipeNetwork
    {
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("Structs")]
        public Structs Structs { get; set; }

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("Pipes")]
        public Pipes Pipes { get; set; }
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

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("pipeNetType")]
        public PipeNetworkType PipeNetType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alignmentRef")]
        public string AlignmentRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid { get; set; }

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

        public PipeNetwork()
        {
            Feature = new List<Feature>();
        }
    }
}
