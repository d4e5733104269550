using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
   [Serializable]
   [System.Xml.Serialization.XmlTypeAttribute("GPSQCInfoLevel2", AnonymousType = true)]
   [System.Xml.Serialization.XmlRootAttribute("GPSQCInfoLevel2")]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class GpsqcInfoLevel2
   {
      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceXX")]
      public double CovarianceXxValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceXxValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceXx {
         get {
            if(CovarianceXxValueSpecified)
               return CovarianceXxValue;
            return null;
         }
         set {
            CovarianceXxValue = value.GetValueOrDefault();
            CovarianceXxValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceXY")]
      public double CovarianceXyValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceXyValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceXy {
         get {
            if(CovarianceXyValueSpecified)
               return CovarianceXyValue;
            return null;
         }
         set {
            CovarianceXyValue = value.GetValueOrDefault();
            CovarianceXyValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceXZ")]
      public double CovarianceXzValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceXzValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceXz {
         get {
            if(CovarianceXzValueSpecified)
               return CovarianceXzValue;
            return null;
         }
         set {
            CovarianceXzValue = value.GetValueOrDefault();
            CovarianceXzValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceYY")]
      public double CovarianceYyValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceYyValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceYy {
         get {
            if(CovarianceYyValueSpecified)
               return CovarianceYyValue;
            return null;
         }
         set {
            CovarianceYyValue = value.GetValueOrDefault();
            CovarianceYyValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceYZ")]
      public double CovarianceYzValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceYzValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceYz {
         get {
            if(CovarianceYzValueSpecified)
               return CovarianceYzValue;
            return null;
         }
         set {
            CovarianceYzValue = value.GetValueOrDefault();
            CovarianceYzValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("covarianceZZ")]
      public double CovarianceZzValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool CovarianceZzValueSpecified { get; set; }

      [XmlIgnore()]
      public double? CovarianceZz {
         get {
            if(CovarianceZzValueSpecified)
               return CovarianceZzValue;
            return null;
         }
         set {
            CovarianceZzValue = value.GetValueOrDefault();
            CovarianceZzValueSpecified = value != null;
         }
      }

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

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("RMS")]
      public double RmsValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool RmsValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Rms {
         get {
            if(RmsValueSpecified)
               return RmsValue;
            return null;
         }
         set {
            RmsValue = value.GetValueOrDefault();
            RmsValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("ratio")]
      public double RatioValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool RatioValueSpecified { get; set; }

      [XmlIgnore()]
      public double? Ratio {
         get {
            if(RatioValueSpecified)
               return RatioValue;
            return null;
         }
         set {
            RatioValue = value.GetValueOrDefault();
            RatioValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("referenceVariance")]
      public double ReferenceVarianceValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool ReferenceVarianceValueSpecified { get; set; }

      [XmlIgnore()]
      public double? ReferenceVariance {
         get {
            if(ReferenceVarianceValueSpecified)
               return ReferenceVarianceValue;
            return null;
         }
         set {
            ReferenceVarianceValue = value.GetValueOrDefault();
            ReferenceVarianceValueSpecified = value != null;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute("nbrSatellites")]
      public string NbrSatellites { get; set; }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("startTime")]
      public double StartTimeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool StartTimeValueSpecified { get; set; }

      [XmlIgnore()]
      public double? StartTime {
         get {
            if(StartTimeValueSpecified)
               return StartTimeValue;
            return null;
         }
         set {
            StartTimeValue = value.GetValueOrDefault();
            StartTimeValueSpecified = value != null;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [System.Xml.Serialization.XmlAttributeAttribute("stopTime")]
      public double StopTimeValue { get; set; }

      [XmlIgnore()]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public bool StopTimeValueSpecified { get; set; }

      [XmlIgnore()]
      public double? StopTime {
         get {
            if(StopTimeValueSpecified)
               return StopTimeValue;
            return null;
         }
         set {
            StopTimeValue = value.GetValueOrDefault();
            StopTimeValueSpecified = value != null;
         }
      }
   }
}
