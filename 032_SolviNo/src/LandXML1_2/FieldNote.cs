using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("FieldNote", AnonymousType = true)]
   [System.ComponentModel.DescriptionAttribute("Place the note as a text value between the FieldNote element tags. You may also place any valid XML structure inside this tag.")]
   [System.Xml.Serialization.XmlRootAttribute("FieldNote")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class FieldNote
   {
      [XmlIgnore()]
      private List<XmlElement> _any;

      public FieldNote() {
         _any = new List<XmlElement>();
      }

      [System.Xml.Serialization.XmlAnyElementAttribute()]
      public List<XmlElement> Any {
         get => _any;
         private set => _any = value;
      }

      [XmlIgnore()]
      public bool AnySpecified => Any.Count != 0;

      [System.Xml.Serialization.XmlTextAttribute()]
      public string[] Text { get; set; }
   }
}
