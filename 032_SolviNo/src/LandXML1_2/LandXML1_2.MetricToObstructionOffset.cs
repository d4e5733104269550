using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
	[Serializable]
	[XmlType("Metric", AnonymousType = true)]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlRoot("Metric")]
	[DesignerCategory("code")]
	public class Metric
	{
		public Metric()
		{
		}

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("areaUnit")]
		public MetArea AreaUnit { get; set; }

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("linearUnit")]
		public MetLinear LinearUnit { get; set; }

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("volumeUnit")]
		public MetVolume VolumeUnit { get; set; }

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("temperatureUnit")]
		public MetTemperature TemperatureUnit { get; set; }

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("pressureUnit")]
		public MetPressure PressureUnit { get; set; }

		[XmlAttribute("diameterUnit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MetDiameter DiameterUnitValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool DiameterUnitValueSpecified { get; set; }

		[XmlIgnore]
		public MetDiameter? DiameterUnit
		{
			get
			{
				if (this.DiameterUnitValueSpecified)
				{
					return DiameterUnitValue;
				}

				return null;
			}
			set
			{
				DiameterUnitValue = value.GetValueOrDefault();
				DiameterUnitValueSpecified = value != null;
			}
		}

		[XmlAttribute("widthUnit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MetWidth WidthUnitValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool WidthUnitValueSpecified { get; set; }

		[XmlIgnore]
		public MetWidth? WidthUnit
		{
			get
			{
				if (this.WidthUnitValueSpecified)
				{
					return WidthUnitValue;
				}

				return null;
			}
			set
			{
				WidthUnitValue = value.GetValueOrDefault();
				WidthUnitValueSpecified = value != null;
			}
		}

		[XmlAttribute("heightUnit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MetHeight HeightUnitValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool HeightUnitValueSpecified { get; set; }

		[XmlIgnore]
		public MetHeight? HeightUnit
		{
			get
			{
				if (this.HeightUnitValueSpecified)
				{
					return HeightUnitValue;
				}

				return null;
			}
			set
			{
				HeightUnitValue = value.GetValueOrDefault();
				HeightUnitValueSpecified = value != null;
			}
		}

		[XmlAttribute("velocityUnit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MetVelocity VelocityUnitValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool VelocityUnitValueSpecified { get; set; }

		[XmlIgnore]
		public MetVelocity? VelocityUnit
		{
			get
			{
				if (this.VelocityUnitValueSpecified)
				{
					return VelocityUnitValue;
				}

				return null;
			}
			set
			{
				VelocityUnitValue = value.GetValueOrDefault();
				VelocityUnitValueSpecified = value != null;
			}
		}

		[XmlAttribute("flowUnit")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MetFlow FlowUnitValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool FlowUnitValueSpecified { get; set; }

		[XmlIgnore]
		public MetFlow? FlowUnit
		{
			get
			{
				if (this.FlowUnitValueSpecified)
				{
					return FlowUnitValue;
				}

				return null;
			}
			set
			{
				FlowUnitValue = value.GetValueOrDefault();
				FlowUnitValueSpecified = value != null;
			}
		}

		[XmlIgnore]
		private AngularType _angularUnit;

        [XmlIgnore]
        private AngularType _directionUnit;
		[XmlAttribute("angularUnit")]
		[DefaultValue(AngularType.Radians)]
		public AngularType AngularUnit
		{
			get
			{
				return _angularUnit;
			}
			set
			{
				_angularUnit = value;
			}
		}

		[XmlAttribute("directionUnit")]
		[DefaultValue(AngularType.Radians)]
		public AngularType DirectionUnit
		{
			get
			{
				return _directionUnit;
			}
			set
			{
				_directionUnit = value;
			}
		}

		[XmlIgnore]
		private LatLongAngularType _latLongAngularUnit = LatLongAngularType.DecimalDegrees;

		[XmlAttribute("latLongAngularUnit")]
		[DefaultValue(LatLongAngularType.DecimalDegrees)]
		public LatLongAngularType LatLongAngularUnit
		{
			get
			{
				return _latLongAngularUnit;
			}
			set
			{
				_latLongAngularUnit = value;
			}
		}

		[XmlIgnore]
		private ElevationType _elevationUnit;

		[XmlAttribute("elevationUnit")]
		[DefaultValue(ElevationType.Meter)]
		public ElevationType ElevationUnit
		{
			get
			{
				return _elevationUnit;
			}
			set
			{
				_elevationUnit = value;
			}
		}
	}

	[Serializable]
	[XmlType("Monument", AnonymousType = true)]
	[Description("This is a new element that represents a physical monument placed to mark a CgPoint within a survey")]
	[DesignerCategory("code")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlRoot("Monument")]
	public class Monument
	{
		public Monument()
		{
		}

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("pntRef")]
		public string PntRef { get; set; }

		[XmlAttribute("featureRef")]
		public string FeatureRef { get; set; }

		[XmlAttribute("desc")]
		public string Desc { get; set; }

		[XmlAttribute("state")]
		public string State { get; set; }

		[XmlAttribute("type")]
		public string Type { get; set; }

		[XmlAttribute("condition")]
		public string Condition { get; set; }

		[XmlAttribute("category")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MonumentCategory CategoryValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool CategoryValueSpecified { get; set; }

		[XmlIgnore]
		public MonumentCategory? Category
		{
			get
			{
				if (this.CategoryValueSpecified)
				{
					return CategoryValue;
				}

				return null;
			}
			set
			{
				CategoryValue = value.GetValueOrDefault();
				CategoryValueSpecified = value != null;
			}
		}

		[XmlAttribute("beacon")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BeaconType BeaconValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool BeaconValueSpecified { get; set; }

		[XmlIgnore]
		public BeaconType? Beacon
		{
			get
			{
				if (this.BeaconValueSpecified)
				{
					return BeaconValue;
				}

				return null;
			}
			set
			{
				BeaconValue = value.GetValueOrDefault();
				BeaconValueSpecified = value != null;
			}
		}

		[XmlAttribute("beaconProtection")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BeaconProtectionType BeaconProtectionValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool BeaconProtectionValueSpecified { get; set; }

		[XmlIgnore]
		public BeaconProtectionType? BeaconProtection
		{
			get
			{
				if (this.BeaconProtectionValueSpecified)
				{
					return BeaconProtectionValue;
				}

				return null;
			}
			set
			{
				BeaconProtectionValue = value.GetValueOrDefault();
				BeaconProtectionValueSpecified = value != null;
			}
		}

		[XmlAttribute("oID")]
		public string Oid { get; set; }

		[XmlAttribute("reference")]
		public string Reference { get; set; }

		[XmlAttribute("originSurvey")]
		public string OriginSurvey { get; set; }
	}
	[Serializable]
	[DesignerCategory("code")]
	[Description("This list of monuments allows them to be grouped at a file level like parcels and points etc")]
	[XmlRoot("Monuments")]
	[XmlType("Monuments", AnonymousType = true)]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	public class Monuments
	{
		[XmlIgnore]
		private List<Monument> _monument;

		[XmlIgnore]
		private List<Feature> _feature;

		public Monuments()
		{
			_monument = new List<Monument>();
			_feature = new List<Feature>();
		}

		[Required(AllowEmptyStrings = true)]
		[XmlElement("Monument")]
		public List<Monument> Monument
		{
			get
			{
				return _monument;
			}
			private set
			{
				_monument = value;
			}
		}

		[XmlElement("Feature")]
		public List<Feature> Feature
		{
			get
			{
				return _feature;
			}
			private set
			{
				_feature = value;
			}
		}

		[XmlIgnore]
		public bool FeatureSpecified => Feature.Count != 0;

		[XmlAttribute("desc")]
		public string Desc { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("state")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public StateType StateValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool StateValueSpecified { get; set; }

		[XmlIgnore]
		public StateType? State
		{
			get
			{
				if (this.StateValueSpecified)
				{
					return StateValue;
				}

				return null;
			}
			set
			{
				StateValue = value.GetValueOrDefault();
				StateValueSpecified = value != null;
			}
		}
	}

	[Serializable]
	[DesignerCategory("code")]
	[XmlRoot("NoPassingZone")]
	[XmlType("NoPassingZone", AnonymousType = true)]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	public class NoPassingZone
	{
		[XmlIgnore]
		private List<Feature> _feature;

		public NoPassingZone()
		{
			_feature = new List<Feature>();
		}

		[XmlElement("Feature")]
		public List<Feature> Feature
		{
			get
			{
				return _feature;
			}
			private set
			{
				_feature = value;
			}
		}

		[XmlIgnore]
		public bool FeatureSpecified => Feature.Count != 0;

		[XmlAttribute("staStart")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double StaStartValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool StaStartValueSpecified { get; set; }

		[XmlIgnore]
		public double? StaStart
		{
			get
			{
				if (this.StaStartValueSpecified)
				{
					return StaStartValue;
				}

				return null;
			}
			set
			{
				StaStartValue = value.GetValueOrDefault();
				StaStartValueSpecified = value != null;
			}
		}

		[XmlAttribute("staEnd")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double StaEndValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool StaEndValueSpecified { get; set; }

		[XmlIgnore]
		public double? StaEnd
		{
			get
			{
				if (this.StaEndValueSpecified)
				{
					return StaEndValue;
				}

				return null;
			}
			set
			{
				StaEndValue = value.GetValueOrDefault();
				StaEndValueSpecified = value != null;
			}
		}

		[XmlAttribute("sideofRoad")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SideofRoadType SideofRoadValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool SideofRoadValueSpecified { get; set; }

		[XmlIgnore]
		public SideofRoadType? SideofRoad
		{
			get
			{
				if (this.SideofRoadValueSpecified)
				{
					return SideofRoadValue;
				}

				return null;
			}
			set
			{
				SideofRoadValue = value.GetValueOrDefault();
				SideofRoadValueSpecified = value != null;
			}
		}
	}

	[Serializable]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	[Description("All observations to the same point in a group should be averaged together (they have consistant orientation)")]
	[DesignerCategory("code")]
	[XmlRoot("ObservationGroup")]
	[XmlType("ObservationGroup", AnonymousType = true)]
	public class ObservationGroup
	{
		[XmlIgnore]
		private List<PointType> _targetPoint;

		[XmlIgnore]
		private List<Backsight> _backsight;

		[XmlIgnore]
		private List<RawObservation> _rawObservation;

		[XmlIgnore]
		private List<ReducedObservation> _reducedObservation;

		[XmlIgnore]
		private List<RedHorizontalPosition> _redHorizontalPosition;

		[XmlIgnore]
		private List<ReducedArcObservation> _reducedArcObservation;

		[XmlIgnore]
		private List<RedVerticalObservation> _redVerticalObservation;

		[XmlIgnore]
		private List<FieldNote> _fieldNote;

		[XmlIgnore]
		private List<Feature> _feature;

		[XmlIgnore]
		private List<string> _coordGeomRefs;

		public ObservationGroup()
		{
			_targetPoint = new List<PointType>();
			_backsight = new List<Backsight>();
			_rawObservation = new List<RawObservation>();
			_reducedObservation = new List<ReducedObservation>();
			_redHorizontalPosition = new List<RedHorizontalPosition>();
			_reducedArcObservation = new List<ReducedArcObservation>();
			_redVerticalObservation = new List<RedVerticalObservation>();
			_fieldNote = new List<FieldNote>();
			_feature = new List<Feature>();
			_coordGeomRefs = new List<string>();
		}

		[XmlElement("TargetPoint")]
		public List<PointType> TargetPoint
		{
			get
			{
				return _targetPoint;
			}
			private set
			{
				_targetPoint = value;
			}
		}

		[XmlIgnore]
		public bool TargetPointSpecified => TargetPoint.Count != 0;

		[XmlElement("Backsight")]
		public List<Backsight> Backsight
		{
			get
			{
				return _backsight;
			}
			private set
			{
				_backsight = value;
			}
		}

		[XmlIgnore]
		public bool BacksightSpecified => Backsight.Count != 0;

		[XmlElement("RawObservation")]
		public List<RawObservation> RawObservation
		{
			get
			{
				return _rawObservation;
			}
			private set
			{
				_rawObservation = value;
			}
		}

		[XmlIgnore]
		public bool RawObservationSpecified => RawObservation.Count != 0;

		[XmlElement("ReducedObservation")]
		public List<ReducedObservation> ReducedObservation
		{
			get
			{
				return _reducedObservation;
			}
			private set
			{
				_reducedObservation = value;
			}
		}

		[XmlIgnore]
		public bool ReducedObservationSpecified => ReducedObservation.Count != 0;

		[XmlElement("RedHorizontalPosition")]
		public List<RedHorizontalPosition> RedHorizontalPosition
		{
			get
			{
				return _redHorizontalPosition;
			}
			private set
			{
				_redHorizontalPosition = value;
			}
		}

		[XmlIgnore]
		public bool RedHorizontalPositionSpecified => RedHorizontalPosition.Count != 0;

		[XmlElement("ReducedArcObservation")]
		public List<ReducedArcObservation> ReducedArcObservation
		{
			get
			{
				return _reducedArcObservation;
			}
			private set
			{
				_reducedArcObservation = value;
			}
		}

		[XmlIgnore]
		public bool ReducedArcObservationSpecified => ReducedArcObservation.Count != 0;

		[XmlElement("RedVerticalObservation")]
		public List<RedVerticalObservation> RedVerticalObservation
		{
			get
			{
				return _redVerticalObservation;
			}
			private set
			{
				_redVerticalObservation = value;
			}
		}

		[XmlIgnore]
		public bool RedVerticalObservationSpecified => RedVerticalObservation.Count != 0;

		[XmlElement("FieldNote")]
		public List<FieldNote> FieldNote
		{
			get
			{
				return _fieldNote;
			}
			private set
			{
				_fieldNote = value;
			}
		}

		[XmlIgnore]
		public bool FieldNoteSpecified => FieldNote.Count != 0;

		[XmlElement("Feature")]
		public List<Feature> Feature
		{
			get
			{
				return _feature;
			}
			private set
			{
				_feature = value;
			}
		}

		[XmlIgnore]
		public bool FeatureSpecified => Feature.Count != 0;

		[Required(AllowEmptyStrings = true)]
		[XmlAttribute("id")]
		public string Id { get; set; }

		[XmlAttribute("purpose")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PurposeType PurposeValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool PurposeValueSpecified { get; set; }

		[XmlIgnore]
		public PurposeType? Purpose
		{
			get
			{
				if (this.PurposeValueSpecified)
				{
					return PurposeValue;
				}

				return null;
			}
			set
			{
				PurposeValue = value.GetValueOrDefault();
				PurposeValueSpecified = value != null;
			}
		}

		[XmlAttribute("setupID")]
		public string SetupId { get; set; }

		[XmlAttribute("targetSetupID")]
		public string TargetSetupId { get; set; }

		[XmlAttribute("setID")]
		public string SetId { get; set; }

		[XmlAttribute("coordGeomRefs")]
		public List<string> CoordGeomRefs
		{
			get
			{
				return _coordGeomRefs;
			}
			private set
			{
				_coordGeomRefs = value;
			}
		}

		[XmlIgnore]
		public bool CoordGeomRefsSpecified => CoordGeomRefs.Count != 0;

		[XmlAttribute("alignRef")]
		public string AlignRef { get; set; }

		[XmlAttribute("alignStationName")]
		public string AlignStationName { get; set; }

		[XmlAttribute("alignOffset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double AlignOffsetValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool AlignOffsetValueSpecified { get; set; }

		[XmlIgnore]
		public double? AlignOffset
		{
			get
			{
				if (this.AlignOffsetValueSpecified)
				{
					return AlignOffsetValue;
				}

				return null;
			}
			set
			{
				AlignOffsetValue = value.GetValueOrDefault();
				AlignOffsetValueSpecified = value != null;
			}
		}
	}

	[Serializable]
	[XmlType("ObstructionOffset", AnonymousType = true)]
	[XmlRoot("ObstructionOffset")]
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
	[DesignerCategory("code")]
	public class ObstructionOffset
	{
		[XmlIgnore]
		private List<Feature> _feature;

		public ObstructionOffset()
		{
			_feature = new List<Feature>();
		}

		[XmlElement("Feature")]
		public List<Feature> Feature
		{
			get
			{
				return _feature;
			}
			private set
			{
				_feature = value;
			}
		}

		[XmlIgnore]
		public bool FeatureSpecified => Feature.Count != 0;

		[XmlAttribute("staStart")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double StaStartValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool StaStartValueSpecified { get; set; }

		[XmlIgnore]
		public double? StaStart
		{
			get
			{
				if (this.StaStartValueSpecified)
				{
					return StaStartValue;
				}

				return null;
			}
			set
			{
				StaStartValue = value.GetValueOrDefault();
				StaStartValueSpecified = value != null;
			}
		}

		[XmlAttribute("staEnd")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double StaEndValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool StaEndValueSpecified { get; set; }

		[XmlIgnore]
		public double? StaEnd
		{
			get
			{
				if (this.StaEndValueSpecified)
				{
					return StaEndValue;
				}

				return null;
			}
			set
			{
				StaEndValue = value.GetValueOrDefault();
				StaEndValueSpecified = value != null;
			}
		}

		[XmlAttribute("offset")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double OffsetValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool OffsetValueSpecified { get; set; }

		[XmlIgnore]
		public double? Offset
		{
			get
			{
				if (this.OffsetValueSpecified)
				{
					return OffsetValue;
				}

				return null;
			}
			set
			{
				OffsetValue = value.GetValueOrDefault();
				OffsetValueSpecified = value != null;
			}
		}

		[XmlAttribute("sideofRoad")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SideofRoadType SideofRoadValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool SideofRoadValueSpecified { get; set; }

		[XmlIgnore]
		public SideofRoadType? SideofRoad
		{
			get
			{
				if (this.SideofRoadValueSpecified)
				{
					return SideofRoadValue;
				}

				return null;
			}
			set
			{
				SideofRoadValue = value.GetValueOrDefault();
				SideofRoadValueSpecified = value != null;
			}
		}
	}
}
