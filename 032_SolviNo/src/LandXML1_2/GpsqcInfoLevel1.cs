using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("GPSQCInfoLevel1", AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("GPSQCInfoLevel1")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.ComponentModel.DescriptionAttribute("GPS Time = Nbr of GPS weeks * 604800 (seconds in a week) + seconds in GPS week")]
   public class GpsqcInfoLevel1
   {
      [System.Xml.Serialization.XmlAttributeAttribute("GPSSolnType")]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public GpsSolutionTypeEnum GpsSolnTypeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool GpsSolnTypeValueSpecified { get; set; }

      [XmlIgnore()]
      public GpsSolutionTypeEnum? GpsSolnType {
         get {
            if(GpsSolnTypeValueSpecified)
               return GpsSolnTypeValue;
            return null;
         }
         set {
            GpsSolnTypeValue = value.GetValueOrDefault();
            GpsSolnTypeValueSpecified = value != null;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute("GPSSolnFreq")]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public GpsSolutionFrequencyEnum GpsSolnFreqValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool GpsSolnFreqValueSpecified { get; set; }

      [XmlIgnore()]
      public GpsSolutionFrequencyEnum? GpsSolnFreq {
         get {
            if(GpsSolnFreqValueSpecified)
               return GpsSolnFreqValue;
            return null;
         }
         set {
            GpsSolnFreqValue = value.GetValueOrDefault();
            GpsSolnFreqValueSpecified = value != null;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute("nbrSatellites")]
      public string NbrSatellites { get; set; }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("RDOP")]
      public double RdopValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool RdopValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Rdop {
         get {
            if(RdopValueSpecified)
               return RdopValue;
            return null;
         }
         set {
            RdopValue = value.GetValueOrDefault();
            RdopValueSpecified = value != null;
         }
      }
   }
}
