namespace LandXML1_2 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Surface", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Surface")]
    [System.ComponentModel.Description(@"SourceData is an optional collection of the points, contours, breaklines and boundaries that were used to create the surface. Definition is a collection of points and faces that define the surface. Watersheds is a collection the watershed boundaries for the surface.")]
    public class Surface {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SourceData> _sourceData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Definition> _definition;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Watersheds> _watersheds;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public Surface() {
			
			this._sourceData = new System.Collections.Generic.List<SourceData>();
            this._definition = new System.Collections.Generic.List<Definition>();
            this._watersheds = new System.Collections.Generic.List<Watersheds>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceData")]
        public System.Collections.Generic.List<SourceData> SourceData {
			get {
                return this._sourceData;
			}
			private set {
				this._sourceData = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceDataSpecified {
			get {
                return this.SourceData.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Definition")]
        public System.Collections.Generic.List<Definition> Definition {
			get {
                return this._definition;
			}
			private set {
				this._definition = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefinitionSpecified {
			get {
                return this.Definition.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Watersheds")]
        public System.Collections.Generic.List<Watersheds> Watersheds {
			get {
                return this._watersheds;
			}
			private set {
				this._watersheds = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WatershedsSpecified {
			get {
                return this.Watersheds.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
			get {
                return this._feature;
			}
			private set {
				this._feature = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
			get {
                return this.Feature.Count != 0;
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("OID")]
        public string Oid { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StateValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StateType? State { 
			get {
				if(this.StateValueSpecified) {
					return this.StateValue;
				} else {
					return null;
				}
			}
			set {
				this.StateValue = value.GetValueOrDefault();
				this.StateValueSpecified = value.HasValue;
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Surfaces", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Surfaces")]
    [System.ComponentModel.Description("A collection of surface models.")]
    public class Surfaces {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Surface> _surface;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SurfVolumes> _surfVolumes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

		public Surfaces() {
            this._surface = new System.Collections.Generic.List<Surface>();
            this._surfVolumes = new System.Collections.Generic.List<SurfVolumes>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Surface")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<Surface> Surface {
			get {
                return this._surface;
			}
			private set {
				this._surface = value;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("SurfVolumes")]
        public System.Collections.Generic.List<SurfVolumes> SurfVolumes {
			get {
                return this._surfVolumes;
			}
			private set {
				this._surfVolumes = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurfVolumesSpecified {
			get {
                return this.SurfVolumes.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
			get {
                return this._feature;
			}
			private set {
				this._feature = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
			get {
                return this.Feature.Count != 0;
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StateValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StateType? State { 
			get {
				if(this.StateValueSpecified) {
					return this.StateValue;
				} else {
					return null;
				}
			}
			set {
				this.StateValue = value.GetValueOrDefault();
				this.StateValueSpecified = value.HasValue;
			}
		}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SurfVolume", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("SurfVolume")]
    [System.ComponentModel.Description("volume calculation results between two surfaces")]
    public class SurfVolume {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

		public SurfVolume() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
			get {
                return this._feature;
			}
			private set {
				this._feature = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
			get {
                return this.Feature.Count != 0;
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surfBase")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string SurfBase { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surfCompare")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string SurfCompare { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("volCut")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double VolCut { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("volFill")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double VolFill { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("volTotal")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double VolTotal { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SurfVolumes", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("SurfVolumes")]
    [System.ComponentModel.Description("A collection of surface volume data")]
    public class SurfVolumes {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SurfVolume> _surfVolume;
		
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

		public SurfVolumes() {
            this._surfVolume = new System.Collections.Generic.List<SurfVolume>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SurfVolume")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<SurfVolume> SurfVolume {
			get {
                return this._surfVolume;
			}
			private set {
				this._surfVolume = value;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
			get {
                return this._feature;
			}
			private set {
				this._feature = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
			get {
                return this.Feature.Count != 0;
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surfVolCalcMethod")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public SurfVolCMethodType SurfVolCalcMethod { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Survey", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Survey")]
    [System.ComponentModel.Description(@"I've added state here as a safety net")]
    public class Survey {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SurveyMonument> _surveyMonument;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CgPoints> _cgPoints;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<InstrumentSetup> _instrumentSetup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LaserSetup> _laserSetup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GpsSetup> _gpsSetup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TargetSetup> _targetSetup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GpsVector> _gpsVector;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GpsPosition> _gpsPosition;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ObservationGroup> _observationGroup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ControlChecks> _controlChecks;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public Survey() {
			
            this._surveyMonument = new System.Collections.Generic.List<SurveyMonument>();
            this._cgPoints = new System.Collections.Generic.List<CgPoints>();
            this._instrumentSetup = new System.Collections.Generic.List<InstrumentSetup>();
            this._laserSetup = new System.Collections.Generic.List<LaserSetup>();
            this._gpsSetup = new System.Collections.Generic.List<GpsSetup>();
            this._targetSetup = new System.Collections.Generic.List<TargetSetup>();
            this._gpsVector = new System.Collections.Generic.List<GpsVector>();
            this._gpsPosition = new System.Collections.Generic.List<GpsPosition>();
            this._observationGroup = new System.Collections.Generic.List<ObservationGroup>();
            this._controlChecks = new System.Collections.Generic.List<ControlChecks>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SurveyHeader")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public SurveyHeader SurveyHeader { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Equipment")]
        public Equipment Equipment { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SurveyMonument")]
        public System.Collections.Generic.List<SurveyMonument> SurveyMonument {
			get {
                return this._surveyMonument;
			}
			private set {
				this._surveyMonument = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurveyMonumentSpecified {
			get {
                return this.SurveyMonument.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("CgPoints")]
        public System.Collections.Generic.List<CgPoints> CgPoints {
			get {
                return this._cgPoints;
			}
			private set {
				this._cgPoints = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CgPointsSpecified {
			get {
                return this.CgPoints.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("InstrumentSetup")]
        public System.Collections.Generic.List<InstrumentSetup> InstrumentSetup {
			get {
                return this._instrumentSetup;
			}
			private set {
				this._instrumentSetup = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstrumentSetupSpecified {
			get {
                return this.InstrumentSetup.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("LaserSetup")]
        public System.Collections.Generic.List<LaserSetup> LaserSetup {
			get {
                return this._laserSetup;
			}
			private set {
				this._laserSetup = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaserSetupSpecified {
			get {
                return this.LaserSetup.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("GPSSetup")]
        public System.Collections.Generic.List<GpsSetup> GpsSetup {
			get {
                return this._gpsSetup;
			}
			private set {
				this._gpsSetup = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GpsSetupSpecified {
			get {
                return this.GpsSetup.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("TargetSetup")]
        public System.Collections.Generic.List<TargetSetup> TargetSetup {
			get {
                return this._targetSetup;
			}
			private set {
				this._targetSetup = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetSetupSpecified {
			get {
                return this.TargetSetup.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("GPSVector")]
        public System.Collections.Generic.List<GpsVector> GpsVector {
			get {
                return this._gpsVector;
			}
			private set {
				this._gpsVector = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GpsVectorSpecified {
			get {
                return this.GpsVector.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("GPSPosition")]
        public System.Collections.Generic.List<GpsPosition> GpsPosition {
			get {
                return this._gpsPosition;
			}
			private set {
				this._gpsPosition = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GpsPositionSpecified {
			get {
                return this.GpsPosition.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("ObservationGroup")]
        public System.Collections.Generic.List<ObservationGroup> ObservationGroup {
			get {
                return this._observationGroup;
			}
			private set {
				this._observationGroup = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObservationGroupSpecified {
			get {
                return this.ObservationGroup.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("ControlChecks")]
        public System.Collections.Generic.List<ControlChecks> ControlChecks {
			get {
                return this._controlChecks;
			}
			private set {
				this._controlChecks = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlChecksSpecified {
			get {
                return this.ControlChecks.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
			get {
                return this._fieldNote;
			}
			private set {
				this._fieldNote = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified {
			get {
                return this.FieldNote.Count != 0;
			}
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
			get {
                return this._feature;
			}
			private set {
				this._feature = value;
			}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
			get {
                return this.Feature.Count != 0;
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="date")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime DateValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool DateValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Date { 
			get {
				if(this.DateValueSpecified) {
					return this.DateValue;
				} else {
					return null;
				}
			}
			set {
				this.DateValue = value.GetValueOrDefault();
				this.DateValueSpecified = value.HasValue;
			}
		}
        
        [System.Xml.Serialization.XmlAttributeAttribute("startTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime StartTimeValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StartTimeValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? StartTime { 
			get {
				if(this.StartTimeValueSpecified) {
					return this.StartTimeValue;
				} else {
					return null;
				}
			}
			set {
				this.StartTimeValue = value.GetValueOrDefault();
				this.StartTimeValueSpecified = value.HasValue;
			}
		}
        
        [System.Xml.Serialization.XmlAttributeAttribute("endTime", DataType="dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime EndTimeValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool EndTimeValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? EndTime { 
			get {
				if(this.EndTimeValueSpecified) {
					return this.EndTimeValue;
				} else {
					return null;
				}
			}
			set {
				this.EndTimeValue = value.GetValueOrDefault();
				this.EndTimeValueSpecified = value.HasValue;
			}
		}
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StateValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StateType? State { 
			get {
				if(this.StateValueSpecified) {
					return this.StateValue;
				} else {
					return null;
				}
			}
			set {
				this.StateValue = value.GetValueOrDefault();
				this.StateValueSpecified = value.HasValue;
			}
		}
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizontalAccuracy")]
        public string HorizontalAccuracy { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalAccuracy")]
        public string VerticalAccuracy { get; set; }
    }
}
