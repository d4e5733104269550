namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Pipes", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Pipes")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Pipes
    {
        [System.Xml.Serialization.XmlElementAttribute("Units")]
        public Units Units { get; set; }
        [XmlIgnore]
        private List<Pipe> _pipe;

        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlElementAttribute("Pipe")]
        public List<Pipe> Pipe
        {
            get => _pipe;
            private set => _pipe = value;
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

        public Pipes()
        {
            Pipe = new List<Pipe>();
            Feature = new List<Feature>();
        }
    }
}
