using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("FeatureDictionary", AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("FeatureDictionary")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.ComponentModel.DescriptionAttribute("Used to describe specific Feature code / property type values. DocFileRef points to reference documentation Each Property element defines one piece of data.")]
   public class FeatureDictionary
   {
      [XmlIgnore()]
      private List<DocFileRef> _docFileRef;

      public FeatureDictionary() {
         _docFileRef = new List<DocFileRef>();
      }

      [System.Xml.Serialization.XmlElementAttribute("DocFileRef")]
      public List<DocFileRef> DocFileRef {
         get => _docFileRef;
         private set => _docFileRef = value;
      }

      [XmlIgnore()]
      public bool DocFileRefSpecified => this.DocFileRef.Count != 0;

      [Required(AllowEmptyStrings = true)]
      [System.Xml.Serialization.XmlAttributeAttribute("name")]
      public string Name { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("version")]
      public string Version { get; set; }
   }
}
