using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Outlet")]
    [XmlRootAttribute("Outlet")]
    [DescriptionAttribute("Identifies a drain point from the watershed with a space delimited \"northing easting elevation\" value. If it drains to another known watershed, then the name of that watershed is identified by the \"refWs\" attribute.")]
    public class Outlet : PointType3DReq
    {
        /// <remarks/>
        [XmlAttribute("refWS")]
        public string RefWs { get; set; }
    }
}
