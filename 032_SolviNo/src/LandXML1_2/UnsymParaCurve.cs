namespace LandXML1_2 {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UnsymParaCurve")]
    [System.ComponentModel.DescriptionAttribute("A Point of Vertical Intersection with a space delimited \"station elevation\" text v" +
        "alue. with an unsymetrical parabolic vertical curve defined by \"lengthIn and \"le" +
        "ngthOut\" attributes.")]
    [System.Xml.Serialization.XmlRootAttribute("UnsymParaCurve")]
    public class UnsymParaCurve {
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("lengthIn")]
        public double LengthIn { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("lengthOut")]
        public double LengthOut { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }
}
