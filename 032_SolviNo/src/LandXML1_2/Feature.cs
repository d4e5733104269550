using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("Feature", AnonymousType = true)]
   [System.ComponentModel.DescriptionAttribute("Used to include additional information that is not explicitly defined by the LandXML schema, Feature may contain one or more Property, DocFileRef or nested Feature elements. NOTE: to allow any valid content, the explicit definitions for Property, DocFileRef and Feature have been commented out, but are still expected in common use. Each Property element defines one piece of data.")]
   [System.Xml.Serialization.XmlRootAttribute("Feature")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class Feature
   {
      [XmlIgnore()]
      private List<Property> _property;

      [XmlIgnore()]
      private List<DocFileRef> _docFileRef;

      [XmlIgnore()]
      private List<Feature> _featureProperty;

      public Feature() {
         _property = new List<Property>();
         _docFileRef = new List<DocFileRef>();
         _featureProperty = new List<Feature>();
      }

      [System.Xml.Serialization.XmlElementAttribute("Property")]
      public List<Property> Property {
         get => _property;
         private set => _property = value;
      }

      [XmlIgnore()]
      public bool PropertySpecified => this.Property.Count != 0;

      [System.Xml.Serialization.XmlElementAttribute("DocFileRef")]
      public List<DocFileRef> DocFileRef {
         get => _docFileRef;
         private set => _docFileRef = value;
      }

      [XmlIgnore()]
      public bool DocFileRefSpecified => this.DocFileRef.Count != 0;

      [System.Xml.Serialization.XmlElementAttribute("Feature")]
      public List<Feature> FeatureProperty {
         get => _featureProperty;
         private set => _featureProperty = value;
      }

      [XmlIgnore()]
      public bool FeaturePropertySpecified => FeatureProperty.Count != 0;

      [System.Xml.Serialization.XmlAttributeAttribute("name")]
      public string Name { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("code")]
      public string Code { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("source")]
      public string Source { get; set; }
   }
}
