using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("GPSAntennaDetails", AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("GPSAntennaDetails")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class GpsAntennaDetails
   {
      [XmlIgnore()]
      private List<Monument> _monument;

      [XmlIgnore()]
      private List<FieldNote> _fieldNote;

      [XmlIgnore()]
      private List<Feature> _feature;

      public GpsAntennaDetails() {
         _monument = new List<Monument>();
         _fieldNote = new List<FieldNote>();
         _feature = new List<Feature>();
      }

      [System.Xml.Serialization.XmlElementAttribute("Monument")]
      public List<Monument> Monument {
         get => _monument;
         private set => _monument = value;
      }

      [XmlIgnore()]
      public bool MonumentSpecified => this.Monument.Count != 0;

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

      [Required(AllowEmptyStrings = true)]
      [System.Xml.Serialization.XmlAttributeAttribute("id")]
      public string Id { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("manufacturer")]
      public string Manufacturer { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("model")]
      public string Model { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("serialNumber")]
      public string SerialNumber { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute("latitude")]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public double LatitudeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool LatitudeValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Latitude {
         get {
            if(LatitudeValueSpecified)
               return LatitudeValue;
            return null;
         }
         set {
            LatitudeValue = value.GetValueOrDefault();
            LatitudeValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("longitude")]
      public double LongitudeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool LongitudeValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Longitude {
         get {
            if(LongitudeValueSpecified)
               return LongitudeValue;
            return null;
         }
         set {
            LongitudeValue = value.GetValueOrDefault();
            LongitudeValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("altitude")]
      public double AltitudeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool AltitudeValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Altitude {
         get {
            if(AltitudeValueSpecified)
               return AltitudeValue;
            return null;
         }
         set {
            AltitudeValue = value.GetValueOrDefault();
            AltitudeValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("ellipsiodalHeight")]
      public double EllipsiodalHeightValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool EllipsiodalHeightValueSpecified { get; set; }

      [XmlIgnore()]
      public double? EllipsiodalHeight {
         get {
            if(EllipsiodalHeightValueSpecified)
               return EllipsiodalHeightValue;
            return null;
         }
         set {
            EllipsiodalHeightValue = value.GetValueOrDefault();
            EllipsiodalHeightValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("orthometricHeight")]
      public double OrthometricHeightValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool OrthometricHeightValueSpecified { get; set; }

      [XmlIgnore()]
      public double? OrthometricHeight {
         get {
            if(OrthometricHeightValueSpecified)
               return OrthometricHeightValue;
            return null;
         }
         set {
            OrthometricHeightValue = value.GetValueOrDefault();
            OrthometricHeightValueSpecified = value != null;
         }
      }
   }
}
