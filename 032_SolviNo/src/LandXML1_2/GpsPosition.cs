using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("GPSPosition", AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("GPSPosition")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class GpsPosition
   {
      [XmlIgnore()]
      private List<PointType> _targetPoint;

      [XmlIgnore()]
      private List<FieldNote> _fieldNote;

      [XmlIgnore()]
      private List<Feature> _feature;

      [XmlIgnore()]
      private List<string> _coordGeomRefs;

      public GpsPosition() {
         _targetPoint = new List<PointType>();
         _fieldNote = new List<FieldNote>();
         _feature = new List<Feature>();
         _coordGeomRefs = new List<string>();
      }

      [Required(AllowEmptyStrings = true)]
      [System.Xml.Serialization.XmlElementAttribute("TargetPoint")]
      public List<PointType> TargetPoint {
         get => _targetPoint;
         private set => _targetPoint = value;
      }

      [System.Xml.Serialization.XmlElementAttribute("GPSQCInfoLevel1")]
      public GpsqcInfoLevel1 GpsqcInfoLevel1 { get; set; }

      [System.Xml.Serialization.XmlElementAttribute("GPSQCInfoLevel2")]
      public GpsqcInfoLevel2 GpsqcInfoLevel2 { get; set; }

      [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
      public List<FieldNote> FieldNote {
         get => _fieldNote;
         private set => _fieldNote = value;
      }

      [XmlIgnore()]
      public bool FieldNoteSpecified => this.FieldNote.Count != 0;

      [System.Xml.Serialization.XmlElementAttribute("Feature")]
      public List<Feature> Feature {
         get => _feature;
         private set => _feature = value;
      }

      [XmlIgnore()]
      public bool FeatureSpecified => this.Feature.Count != 0;

      [System.Xml.Serialization.XmlAttributeAttribute("setupID")]
      public string SetupId { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("setID")]
      public string SetId { get; set; }

      [Required(AllowEmptyStrings = true)]
      [System.Xml.Serialization.XmlAttributeAttribute("wgsHeight")]
      public double WgsHeight { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("wgsLatitude")]
      [Required(AllowEmptyStrings = true)]
      public double WgsLatitude { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("wgsLongitude")]
      [Required(AllowEmptyStrings = true)]
      public double WgsLongitude { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
      public string Purpose { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("coordGeomRefs")]
      public List<string> CoordGeomRefs {
         get => _coordGeomRefs;
         private set => _coordGeomRefs = value;
      }

      [XmlIgnore()]
      public bool CoordGeomRefsSpecified => this.CoordGeomRefs.Count != 0;

      [System.Xml.Serialization.XmlAttributeAttribute("pntRef")]
      public string PntRef { get; set; }
   }
}
