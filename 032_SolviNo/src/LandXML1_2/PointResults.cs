namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("PointResults")]
    public class PointResults {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<PointType> _targetPoint;

        [XmlIgnore()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public PointResults()
        {
            this._targetPoint = new List<PointType>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("TargetPoint")]
        public System.Collections.Generic.List<PointType> TargetPoint {
            get
            {
                return this._targetPoint;
            }
            private set
            {
                this._targetPoint = value;
            }
        }

        [XmlIgnore()]
        public bool TargetPointSpecified { get { return this.TargetPoint.Count != 0; } }

        [XmlElement("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get
            {
                return this._fieldNote;
            }
            private set
            {
                this._fieldNote = value;
            }
        }

        [XmlIgnore()]
        public bool FieldNoteSpecified { get { return this.FieldNote.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get
            {
                return this._feature;
            }
           private set
            {
                this._feature = value;
            }
        }
        
        [XmlIgnore()]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }
        
        [XmlAttributeAttribute("setupID")]
        public string SetupId {
            get;
            set;
        }
        
        [XmlAttributeAttribute("targetSetupID")]
        public string TargetSetupId {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("meanHorizAngle")]
        public double MeanHorizAngleValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool MeanHorizAngleValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? MeanHorizAngle {
            get {
                if (this.MeanHorizAngleValueSpecified)
                    return this.MeanHorizAngleValue;
                else
                    return null;
            }
            set {
                this.MeanHorizAngleValue = value.GetValueOrDefault();
                this.MeanHorizAngleValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("horizStdDeviation")]
        public double HorizStdDeviationValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool HorizStdDeviationValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? HorizStdDeviation {
            get {
                if (this.HorizStdDeviationValueSpecified)
                    return this.HorizStdDeviationValue;
                else
                    return null;
            }
            set {
                this.HorizStdDeviationValue = value.GetValueOrDefault();
                this.HorizStdDeviationValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("meanzenithAngle")]
        public double MeanzenithAngleValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool MeanzenithAngleValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? MeanzenithAngle {
            get {
                if (this.MeanzenithAngleValueSpecified)
                    return this.MeanzenithAngleValue;
                else
                    return null;
            }
            set {
                this.MeanzenithAngleValue = value.GetValueOrDefault();
                this.MeanzenithAngleValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("vertStdDeviation")]
        public double VertStdDeviationValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool VertStdDeviationValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? VertStdDeviation {
            get {
                if (this.VertStdDeviationValueSpecified)
                    return this.VertStdDeviationValue;
                else
                    return null;
            }
            set {
                this.VertStdDeviationValue = value.GetValueOrDefault();
                this.VertStdDeviationValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("meanSlopeDistance")]
        public double MeanSlopeDistanceValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool MeanSlopeDistanceValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? MeanSlopeDistance {
            get {
                if (this.MeanSlopeDistanceValueSpecified)
                    return this.MeanSlopeDistanceValue;
                else
                    return null;
            }
            set {
                this.MeanSlopeDistanceValue = value.GetValueOrDefault();
                this.MeanSlopeDistanceValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("slopeDistanceStdDeviation")]
        public double SlopeDistanceStdDeviationValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool SlopeDistanceStdDeviationValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? SlopeDistanceStdDeviation {
            get {
                if (this.SlopeDistanceStdDeviationValueSpecified)
                    return this.SlopeDistanceStdDeviationValue;
                else
                    return null;
            }
            set {
                this.SlopeDistanceStdDeviationValue = value.GetValueOrDefault();
                this.SlopeDistanceStdDeviationValueSpecified = value.HasValue;
            }
        }
    }
}
