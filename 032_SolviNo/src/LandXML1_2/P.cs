using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("P")]
    [XmlRootAttribute("P")]
    [DescriptionAttribute("A surface point. it contains an id attribute and a space delimited \"northing easting elevation\" text value. The id values are referenced by the surface faces for the coordinate values.")]
    public class P : PointType
    {
        /// <remarks/>
        [XmlAttribute("id")]
        [Required(AllowEmptyStrings = true)]
        public string Id { get; set; }
    }
}
