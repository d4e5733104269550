namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PipeNetworks", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("PipeNetworks")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PipeNetworks
    {
        [XmlIgnore]
        private List<PipeNetwork> _pipeNetwork;

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("PipeNetwork")]
        public List<PipeNetwork> PipeNetwork
        {
            get => _pipeNetwork;
            private set => _pipeNetwork = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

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

        public PipeNetworks()
        {
            PipeNetwork = new List<PipeNetwork>();
            Feature = new List<Feature>();
        }
    }
}
