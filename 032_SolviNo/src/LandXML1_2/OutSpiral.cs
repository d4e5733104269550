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
    [XmlTypeAttribute("OutSpiral", AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("OutSpiral")]
    [DescriptionAttribute("Out Spiral Definition")]
    public class OutSpiral
    {
        /// <remarks/>
        [XmlElement("Spiral")]
        [Required(AllowEmptyStrings = true)]
        public Spiral Spiral { get; set; }
    }
}
