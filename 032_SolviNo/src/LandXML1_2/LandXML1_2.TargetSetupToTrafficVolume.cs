using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [XmlType("TargetSetup", AnonymousType = true)]
    [XmlRoot("TargetSetup")]
    public class TargetSetup
    {
        [XmlIgnore]
        private List<FieldNote> _fieldNote;

        [XmlIgnore]
        private List<Feature> _feature;

        public TargetSetup()
        {
            _fieldNote = new List<FieldNote>();
            _feature = new List<Feature>();
        }

        [XmlElement("FieldNote")]
        public List<FieldNote> FieldNote
        {
            get { return _fieldNote; }
            private set { _fieldNote = value; }
        }

        [XmlIgnore]
        public bool FieldNoteSpecified
        {
            get { return FieldNote.Count != 0; }
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get { return _feature; }
            private set { _feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return Feature.Count != 0; }
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("targetHeight")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double TargetHeightValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TargetHeightValueSpecified { get; set; }

        [XmlIgnore]
        public double? TargetHeight
        {
            get
            {
                if (TargetHeightValueSpecified)
                {
                    return TargetHeightValue;
                }
                return null;
            }
            set
            {
                TargetHeightValue = value.GetValueOrDefault();
                TargetHeightValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("edmTargetVertOffset")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double EdmTargetVertOffsetValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool EdmTargetVertOffsetValueSpecified { get; set; }

        [XmlIgnore]
        public double? EdmTargetVertOffset
        {
            get
            {
                if (EdmTargetVertOffsetValueSpecified)
                {
                    return EdmTargetVertOffsetValue;
                }
                return null;
            }
            set
            {
                EdmTargetVertOffsetValue = value.GetValueOrDefault();
                EdmTargetVertOffsetValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("prismConstant")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double PrismConstantValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool PrismConstantValueSpecified { get; set; }

        [XmlIgnore]
        public double? PrismConstant
        {
            get
            {
                if (PrismConstantValueSpecified)
                {
                    return PrismConstantValue;
                }
                return null;
            }
            set
            {
                PrismConstantValue = value.GetValueOrDefault();
                PrismConstantValueSpecified = value.HasValue;
            }
        }
    }

    [Serializable]
    [XmlType("TestObservation")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    [XmlRoot("TestObservation")]
    public class TestObservation : RawObservationType
    {
        public TestObservation()
        {
        }

        [XmlAttribute("setup1RodA")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Setup1RodAValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Setup1RodAValueSpecified { get; set; }

        [XmlIgnore]
        public double? Setup1RodA
        {
            get
            {
                if (Setup1RodAValueSpecified)
                {
                    return Setup1RodAValue;
                }
                return null;
            }
            set
            {
                Setup1RodAValue = value.GetValueOrDefault();
                Setup1RodAValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("setup1RodB")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Setup1RodBValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Setup1RodBValueSpecified { get; set; }

        [XmlIgnore]
        public double? Setup1RodB
        {
            get
            {
                if (Setup1RodBValueSpecified)
                {
                    return Setup1RodBValue;
                }
                return null;
            }
            set
            {
                Setup1RodBValue = value.GetValueOrDefault();
                Setup1RodBValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("setup2RodA")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Setup2RodAValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Setup2RodAValueSpecified { get; set; }

        [XmlIgnore]
        public double? Setup2RodA
        {
            get
            {
                if (Setup2RodAValueSpecified)
                {
                    return Setup2RodAValue;
                }
                return null;
            }
            set
            {
                Setup2RodAValue = value.GetValueOrDefault();
                Setup2RodAValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("setup2RodB")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Setup2RodBValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Setup2RodBValueSpecified { get; set; }

        [XmlIgnore]
        public double? Setup2RodB
        {
            get
            {
                if (Setup2RodBValueSpecified)
                {
                    return Setup2RodBValue;
                }
                return null;
            }
            set
            {
                Setup2RodBValue = value.GetValueOrDefault();
                Setup2RodBValueSpecified = value.HasValue;
            }
        }
    }

    [Serializable]
    [XmlRoot("ThruLane")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [XmlType("ThruLane", AnonymousType = true)]
    [DesignerCategory("code")]
    public class ThruLane
    {
        [XmlIgnore]
        private List<Feature> _feature;

        public ThruLane()
        {
            _feature = new List<Feature>();
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get { return _feature; }
            private set { _feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return Feature.Count != 0; }
        }

        [XmlAttribute("staStart")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; }

        [XmlIgnore]
        public double? StaStart
        {
            get
            {
                if (StaStartValueSpecified)
                {
                    return StaStartValue;
                }
                return null;
            }
            set
            {
                StaStartValue = value.GetValueOrDefault();
                StaStartValueSpecified = value.HasValue;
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
                if (StaEndValueSpecified)
                {
                    return StaEndValue;
                }
                return null;
            }
            set
            {
                StaEndValue = value.GetValueOrDefault();
                StaEndValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("width")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double WidthValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool WidthValueSpecified { get; set; }

        [XmlIgnore]
        public double? Width
        {
            get
            {
                if (WidthValueSpecified)
                {
                    return WidthValue;
                }
                return null;
            }
            set
            {
                WidthValue = value.GetValueOrDefault();
                WidthValueSpecified = value.HasValue;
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
                if (SideofRoadValueSpecified)
                {
                    return SideofRoadValue;
                }
                return null;
            }
            set
            {
                SideofRoadValue = value.GetValueOrDefault();
                SideofRoadValueSpecified = value.HasValue;
            }
        }
    }

    [Serializable]
    [XmlType("Timing", AnonymousType = true)]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    [XmlRoot("Timing")]
    public class Timing
    {
        [XmlIgnore]
        private List<Feature> _feature;

        public Timing()
        {
            _feature = new List<Feature>();
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get { return _feature; }
            private set { _feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return Feature.Count != 0; }
        }

        [XmlAttribute("station")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StationValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StationValueSpecified { get; set; }

        [XmlIgnore]
        public double? Station
        {
            get
            {
                if (StationValueSpecified)
                {
                    return StationValue;
                }
                return null;
            }
            set
            {
                StationValue = value.GetValueOrDefault();
                StationValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("legNumber")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int LegNumberValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LegNumberValueSpecified { get; set; }

        [XmlIgnore]
        public int? LegNumber
        {
            get
            {
                if (LegNumberValueSpecified)
                {
                    return LegNumberValue;
                }
                return null;
            }
            set
            {
                LegNumberValue = value.GetValueOrDefault();
                LegNumberValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("protectedTurnPercent")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double ProtectedTurnPercentValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ProtectedTurnPercentValueSpecified { get; set; }

        [XmlIgnore]
        public double? ProtectedTurnPercent
        {
            get
            {
                if (ProtectedTurnPercentValueSpecified)
                {
                    return ProtectedTurnPercentValue;
                }
                return null;
            }
            set
            {
                ProtectedTurnPercentValue = value.GetValueOrDefault();
                ProtectedTurnPercentValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("unprotectedTurnPercent")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double UnprotectedTurnPercentValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool UnprotectedTurnPercentValueSpecified { get; set; }

        [XmlIgnore]
        public double? UnprotectedTurnPercent
        {
            get
            {
                if (UnprotectedTurnPercentValueSpecified)
                {
                    return UnprotectedTurnPercentValue;
                }
                return null;
            }
            set
            {
                UnprotectedTurnPercentValue = value.GetValueOrDefault();
                UnprotectedTurnPercentValueSpecified = value.HasValue;
            }
        }
    }

    [Serializable]
    [XmlType("Title", AnonymousType = true)]
    [XmlRoot("Title")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    [Description("This may be expanded, but the LandXML schema is not really aimed at providing title information so I think name is sufficient")]
    public class Title
    {
        public Title()
        {
        }

        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("titleType")]
        public string TitleType { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }

    [Serializable]
    [XmlType("TrafficControl", AnonymousType = true)]
    [XmlRoot("TrafficControl")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    public class TrafficControl
    {
        [XmlIgnore]
        private List<Feature> _feature;

        public TrafficControl()
        {
            _feature = new List<Feature>();
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get { return _feature; }
            private set { _feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return Feature.Count != 0; }
        }

        [XmlAttribute("station")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StationValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StationValueSpecified { get; set; }

        [XmlIgnore]
        public double? Station
        {
            get
            {
                if (StationValueSpecified)
                {
                    return StationValue;
                }
                return null;
            }
            set
            {
                StationValue = value.GetValueOrDefault();
                StationValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("signalPeriod")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SignalPeriodValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SignalPeriodValueSpecified { get; set; }

        [XmlIgnore]
        public double? SignalPeriod
        {
            get
            {
                if (SignalPeriodValueSpecified)
                {
                    return SignalPeriodValue;
                }
                return null;
            }
            set
            {
                SignalPeriodValue = value.GetValueOrDefault();
                SignalPeriodValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("controlPosition")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TrafficControlPosition ControlPositionValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ControlPositionValueSpecified { get; set; }

        [XmlIgnore]
        public TrafficControlPosition? ControlPosition
        {
            get
            {
                if (ControlPositionValueSpecified)
                {
                    return ControlPositionValue;
                }
                return null;
            }
            set
            {
                ControlPositionValue = value.GetValueOrDefault();
                ControlPositionValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("controlType")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TrafficControlType ControlTypeValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ControlTypeValueSpecified { get; set; }

        [XmlIgnore]
        public TrafficControlType? ControlType
        {
            get
            {
                if (ControlTypeValueSpecified)
                {
                    return ControlTypeValue;
                }
                return null;
            }
            set
            {
                ControlTypeValue = value.GetValueOrDefault();
                ControlTypeValueSpecified = value.HasValue;
            }
        }
    }

    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [XmlType("TrafficVolume", AnonymousType = true)]
    [XmlRoot("TrafficVolume")]
    [DesignerCategory("code")]
    public class TrafficVolume
    {
        [XmlIgnore]
        private List<DailyTrafficVolume> _dailyTrafficVolume;

        [XmlIgnore]
        private List<DesignHour> _designHour;

        [XmlIgnore]
        private List<PeakHour> _peakHour;

        [XmlIgnore]
        private List<Feature> _feature;

        public TrafficVolume()
        {
            _dailyTrafficVolume = new List<DailyTrafficVolume>();
            _designHour = new List<DesignHour>();
            _peakHour = new List<PeakHour>();
            _feature = new List<Feature>();
        }

        [XmlElement("DailyTrafficVolume")]
        public List<DailyTrafficVolume> DailyTrafficVolume
        {
            get { return _dailyTrafficVolume; }
            private set { _dailyTrafficVolume = value; }
        }

        [XmlIgnore]
        public bool DailyTrafficVolumeSpecified
        {
            get { return DailyTrafficVolume.Count != 0; }
        }

        [XmlElement("DesignHour")]
        public List<DesignHour> DesignHour
        {
            get { return _designHour; }
            private set { _designHour = value; }
        }

        [XmlIgnore]
        public bool DesignHourSpecified
        {
            get { return DesignHour.Count != 0; }
        }

        [XmlElement("PeakHour")]
        public List<PeakHour> PeakHour
        {
            get { return _peakHour; }
            private set { _peakHour = value; }
        }

        [XmlIgnore]
        public bool PeakHourSpecified
        {
            get { return PeakHour.Count != 0; }
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get { return _feature; }
            private set { _feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return Feature.Count != 0; }
        }
    }
}
