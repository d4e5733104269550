namespace LandXML1_2 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("RawObservation")]
[System.Xml.Serialization.XmlRootAttribute("RawObservation")]
public class RawObservation : RawObservationType {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("RawObservationType")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RawObservation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestObservation))]
public class RawObservationType {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<PointType> _targetPoint;
    
    private OffsetVals _offsetVals;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<FieldNote> _fieldNote;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<string> _coordGeomRefs;
    
    private string _setupId;
    
    private string _targetSetupId;
    
    private string _setId;
    
    private PurposeType _purpose;
    
    private bool _pupose_specified;
    
    private double _targetHeight;
    
    private bool _target_height_specified;
    
    private double _horizAngle;
    
    private bool _horizAngle_specified;
    
    private double _slopeDistance;
    
    private bool _slopeDistance_specified;
    
    private double _zenithAngle;
    
    private bool _zenithAngle_specified;
    
    private double _horizDistance;
    
    private bool _horizDistance_specified;
    
    private double _vertDistance;
    
    private bool _vertDistance_specified;
    
    private double _azimuth;
    
    private bool _azimuth_specified;
    
    private bool _unused;
    
    private bool _unused_specified;
    
    private bool _directFace;
    
    private bool _directFace_specified;
    
    private System.DateTime _timeStamp;
    
    private bool _timeStamp_specified;
    
    private string _alignRef;
    
    private string _alignStationName;
    
    private double _alignOffset;
    
    private bool _alignOffset_specified;
    
    private double _upperStadia;
    
    private bool _upperStadia_specified;
    
    private double _rod;
    
    private bool _rod_specified;
    
    private double _lowerStadia;
    
    private bool _lowerStadia_specified;
    
    private double _circlePositionSet;
    
    private bool _circlePositionSet_specified;
    
    private ObservationStatusType _status;
    
    private bool _status_specified;
    
    public RawObservationType() {
        this._targetPoint = new System.Collections.Generic.List<PointType>();
        this._fieldNote = new System.Collections.Generic.List<FieldNote>();
        this._feature = new System.Collections.Generic.List<Feature>();
        this._coordGeomRefs = new System.Collections.Generic.List<string>();
    }

    [System.Xml.Serialization.XmlElementAttribute("TargetPoint")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public System.Collections.Generic.List<PointType> TargetPoint
    {
        get
        {
            return this._targetPoint;
        }
        private set { this._targetPoint = value;}
    }
    
    [System.Xml.Serialization.XmlElement("OffsetVals")]
    public OffsetVals OffsetVals
    {
        get
        {
            return this._offsetVals;
        }
        set
        {
            this._offsetVals = value;
        }
    }
    
    [System.Xml.Serialization.XmlElement("FieldNote")]
    public System.Collections.Generic.List<FieldNote> FieldNote
    {
        get
        {
            return this._fieldNote;
        }
        private set { this._fieldNote = value;}
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool FieldNoteSpecified
    {
        get
        {
            return this.FieldNote.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlElement("Feature")]
    public System.Collections.Generic.List<Feature> Feature
    {
        get
        {
            return this._feature;
        }
        private set { this._feature = value;}
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool FeatureSpecified
    {
        get
        {
            return this.Feature.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("setupID")]
    public string SetupId
    {
        get
        {
            return this._setupId;
        }
        set
        {
            this._setupId = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("targetSetupID")]
    public string TargetSetupId
    {
        get
        {
            return this._targetSetupId;
        }
        set
        {
            this._targetSetupId = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("setID")]
    public string SetId
    {
        get
        {
            return this._setId;
        }
        set
        {
            this._setId = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public PurposeType @PurposeValue
    {
        get
        {
            return this._purpose;
        }
        set
        {
            this._purpose = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool PurposeValueSpecified
    {
        get
        {
            return this._pupose_specified;
        }
        set
        {
            this._pupose_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<PurposeType> Purpose
    {
        get
        {
            if ((PurposeValueSpecified == true))
            {
                return new System.Nullable<PurposeType>(PurposeValue);
            }
            else
            {
                return new System.Nullable<PurposeType>();
            }
        }
        set
        {
            PurposeValue = value.GetValueOrDefault();
            PurposeValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("targetHeight")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @TargetHeightValue
    {
        get
        {
            return this._targetHeight;
        }
        set
        {
            this._targetHeight = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool TargetHeightValueSpecified
    {
        get
        {
            return this._target_height_specified;
        }
        set
        {
            this._target_height_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> TargetHeight
    {
        get
        {
            if ((TargetHeightValueSpecified == true))
            {
                return new System.Nullable<double>(TargetHeightValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            TargetHeightValue = value.GetValueOrDefault();
            TargetHeightValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("horizAngle")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @HorizAngleValue
    {
        get
        {
            return this._horizAngle;
        }
        set
        {
            this._horizAngle = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool HorizAngleValueSpecified
    {
        get
        {
            return this._horizAngle_specified;
        }
        set
        {
            this._horizAngle_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> HorizAngle
    {
        get
        {
            if ((HorizAngleValueSpecified == true))
            {
                return new System.Nullable<double>(HorizAngleValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            HorizAngleValue = value.GetValueOrDefault();
            HorizAngleValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("slopeDistance")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @SlopeDistanceValue
    {
        get
        {
            return this._slopeDistance;
        }
        set
        {
            this._slopeDistance = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool SlopeDistanceValueSpecified
    {
        get
        {
            return this._slopeDistance_specified;
        }
        set
        {
            this._slopeDistance_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> SlopeDistance
    {
        get
        {
            if ((SlopeDistanceValueSpecified == true))
            {
                return new System.Nullable<double>(SlopeDistanceValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            SlopeDistanceValue = value.GetValueOrDefault();
            SlopeDistanceValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("zenithAngle")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @ZenithAngleValue
    {
        get
        {
            return this._zenithAngle;
        }
        set
        {
            this._zenithAngle = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ZenithAngleValueSpecified
    {
        get
        {
            return this._zenithAngle_specified;
        }
        set
        {
            this._zenithAngle_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> ZenithAngle
    {
        get
        {
            if ((ZenithAngleValueSpecified == true))
            {
                return new System.Nullable<double>(ZenithAngleValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            ZenithAngleValue = value.GetValueOrDefault();
            ZenithAngleValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("horizDistance")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @HorizDistanceValue
    {
        get
        {
            return this._horizDistance;
        }
        set
        {
            this._horizDistance = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool HorizDistanceValueSpecified
    {
        get
        {
            return this._horizDistance_specified;
        }
        set
        {
            this._horizDistance_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> HorizDistance
    {
        get
        {
            if ((HorizDistanceValueSpecified == true))
            {
                return new System.Nullable<double>(HorizDistanceValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            HorizDistanceValue = value.GetValueOrDefault();
            HorizDistanceValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("vertDistance")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @VertDistanceValue
    {
        get
        {
            return this._vertDistance;
        }
        set
        {
            this._vertDistance = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool VertDistanceValueSpecified
    {
        get
        {
            return this._vertDistance_specified;
        }
        set
        {
            this._vertDistance_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> VertDistance
    {
        get
        {
            if ((VertDistanceValueSpecified == true))
            {
                return new System.Nullable<double>(VertDistanceValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            VertDistanceValue = value.GetValueOrDefault();
            VertDistanceValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("azimuth")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @AzimuthValue
    {
        get
        {
            return this._azimuth;
        }
        set
        {
            this._azimuth = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool AzimuthValueSpecified
    {
        get
        {
            return this._azimuth_specified;
        }
        set
        {
            this._azimuth_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> Azimuth
    {
        get
        {
            if ((AzimuthValueSpecified == true))
            {
                return new System.Nullable<double>(AzimuthValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            AzimuthValue = value.GetValueOrDefault();
            AzimuthValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("unused")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool @UnusedValue
    {
        get
        {
            return this._unused;
        }
        set
        {
            this._unused = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool UnusedValueSpecified
    {
        get
        {
            return this._unused_specified;
        }
        set
        {
            this._unused_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<bool> Unused
    {
        get
        {
            if ((UnusedValueSpecified == true))
            {
                return new System.Nullable<bool>(UnusedValue);
            }
            else
            {
                return new System.Nullable<bool>();
            }
        }
        set
        {
            UnusedValue = value.GetValueOrDefault();
            UnusedValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("directFace")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool @DirectFaceValue
    {
        get
        {
            return this._directFace;
        }
        set
        {
            this._directFace = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool DirectFaceValueSpecified
    {
        get
        {
            return this._directFace_specified;
        }
        set
        {
            this._directFace_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<bool> DirectFace
    {
        get
        {
            if ((DirectFaceValueSpecified == true))
            {
                return new System.Nullable<bool>(DirectFaceValue);
            }
            else
            {
                return new System.Nullable<bool>();
            }
        }
        set
        {
            DirectFaceValue = value.GetValueOrDefault();
            DirectFaceValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("coordGeomRefs")]
    public System.Collections.Generic.List<string> CoordGeomRefs
    {
        get
        {
            return this._coordGeomRefs;
        }
        private set { this._coordGeomRefs = value;}
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CoordGeomRefsSpecified
    {
        get
        {
            return this.CoordGeomRefs.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("timeStamp", DataType="dateTime")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public System.DateTime @TimeStampValue
    {
        get
        {
            return this._timeStamp;
        }
        set
        {
            this._timeStamp = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool TimeStampValueSpecified
    {
        get
        {
            return this._timeStamp_specified;
        }
        set
        {
            this._timeStamp_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<System.DateTime> TimeStamp
    {
        get
        {
            if ((TimeStampValueSpecified == true))
            {
                return new System.Nullable<System.DateTime>(TimeStampValue);
            }
            else
            {
                return new System.Nullable<System.DateTime>();
            }
        }
        set
        {
            TimeStampValue = value.GetValueOrDefault();
            TimeStampValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("alignRef")]
    public string AlignRef
    {
        get
        {
            return this._alignRef;
        }
        set
        {
            this._alignRef = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("alignStationName")]
    public string AlignStationName
    {
        get
        {
            return this._alignStationName;
        }
        set
        {
            this._alignStationName = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("alignOffset")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @AlignOffsetValue
    {
        get
        {
            return this._alignOffset;
        }
        set
        {
            this._alignOffset = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool AlignOffsetValueSpecified
    {
        get
        {
            return this._alignOffset_specified;
        }
        set
        {
            this._alignOffset_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> AlignOffset
    {
        get
        {
            if ((AlignOffsetValueSpecified == true))
            {
                return new System.Nullable<double>(AlignOffsetValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            AlignOffsetValue = value.GetValueOrDefault();
            AlignOffsetValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("upperStadia")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @UpperStadiaValue
    {
        get
        {
            return this._upperStadia;
        }
        set
        {
            this._upperStadia = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool UpperStadiaValueSpecified
    {
        get
        {
            return this._upperStadia_specified;
        }
        set
        {
            this._upperStadia_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> UpperStadia
    {
        get
        {
            if ((UpperStadiaValueSpecified == true))
            {
                return new System.Nullable<double>(UpperStadiaValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            UpperStadiaValue = value.GetValueOrDefault();
            UpperStadiaValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("rod")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @RodValue
    {
        get
        {
            return this._rod;
        }
        set
        {
            this._rod = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool RodValueSpecified
    {
        get
        {
            return this._rod_specified;
        }
        set
        {
            this._rod_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> Rod
    {
        get
        {
            if ((RodValueSpecified == true))
            {
                return new System.Nullable<double>(RodValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            RodValue = value.GetValueOrDefault();
            RodValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("lowerStadia")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @LowerStadiaValue
    {
        get
        {
            return this._lowerStadia;
        }
        set
        {
            this._lowerStadia = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool LowerStadiaValueSpecified
    {
        get
        {
            return this._lowerStadia_specified;
        }
        set
        {
            this._lowerStadia_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> LowerStadia
    {
        get
        {
            if ((LowerStadiaValueSpecified == true))
            {
                return new System.Nullable<double>(LowerStadiaValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            LowerStadiaValue = value.GetValueOrDefault();
            LowerStadiaValueSpecified = value.HasValue;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("circlePositionSet")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @CirclePositionSetValue
    {
        get
        {
            return this._circlePositionSet;
        }
        set
        {
            this._circlePositionSet = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool CirclePositionSetValueSpecified
    {
        get
        {
            return this._circlePositionSet_specified;
        }
        set
        {
            this._circlePositionSet_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> CirclePositionSet
    {
        get
        {
            if ((CirclePositionSetValueSpecified == true))
            {
                return new System.Nullable<double>(CirclePositionSetValue);
            }
            else
            {
                return new System.Nullable<double>();
            }
        }
        set
        {
            CirclePositionSetValue = value.GetValueOrDefault();
            CirclePositionSetValueSpecified = value.HasValue;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("status")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public ObservationStatusType @StatusValue
    {
        get
        {
            return this._status;
        }
        set
        {
            this._status = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StatusValueSpecified
    {
        get
        {
            return this._status_specified;
        }
        set
        {
            this._status_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<ObservationStatusType> Status
    {
        get
        {
            if ((StatusValueSpecified == true))
            {
                return new System.Nullable<ObservationStatusType>(StatusValue);
            }
            else
            {
                return new System.Nullable<ObservationStatusType>();
            }
        }
        set
        {
            StatusValue = value.GetValueOrDefault();
            StatusValueSpecified = value.HasValue;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("The \"ProfSurf\" element will typically represent an existing ground surface for a profile. It is defined with a space delimited PntList2D of station/elevations pairs. Example: \"0.000 86.52 6.267 86.89 12.413 87.01 26.020 87.83\" Note: Gaps in the profile are handled by having 2 or more PntList2D elements.")]
[System.Xml.Serialization.XmlTypeAttribute("ProfSurf", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("ProfSurf")]
public class ProfSurf {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<string> _pntList2D;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    private string _name;
    
    private string _desc;
    
    private StateType _state;
    
    private bool _state_specified;

    public ProfSurf() {
        this._pntList2D = new System.Collections.Generic.List<string>();
        this._feature = new System.Collections.Generic.List<Feature>();
    }

    [System.Xml.Serialization.XmlElement("PntList2D")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public System.Collections.Generic.List<string> PntList2D
    {
        get
        {
            return this._pntList2D;
        }
        private set { this._pntList2D = value; }
    }
    
    [System.Xml.Serialization.XmlElement("Feature")]
    public System.Collections.Generic.List<Feature> Feature
    {
        get
        {
            return this._feature;
        }
        private set { this._feature = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool FeatureSpecified
    {
        get
        {
            return this.Feature.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Name
    {
        get
        {
            return this._name;
        }
        set
        {
            this._name = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("desc")]
    public string Desc
    {
        get
        {
            return this._desc;
        }
        set
        {
            this._desc = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("state")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public StateType @StateValue
    {
        get
        {
            return this._state;
        }
        set
        {
            this._state = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StateValueSpecified
    {
        get
        {
            return this._state_specified;
        }
        set
        {
            this._state_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<StateType> State
    {
        get
        {
            if ((StateValueSpecified == true))
            {
                return new System.Nullable<StateType>(StateValue);
            }
            else
            {
                return new System.Nullable<StateType>();
            }
        }
        set
        {
            StateValue = value.GetValueOrDefault();
            StateValueSpecified = value.HasValue;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("Project", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("Project")]
public class Project {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<System.Xml.XmlElement> _any;
    
    private string _name;
    
    private string _desc;
    
    private StateType _state;
    
    private bool _state_specified;

    public Project() {
        this._feature = new System.Collections.Generic.List<Feature>();
        this._any = new System.Collections.Generic.List<System.Xml.XmlElement>();
    }

    [System.Xml.Serialization.XmlElement("Feature")]
    public System.Collections.Generic.List<Feature> Feature
    {
        get
        {
            return this._feature;
        }
        private set { this._feature = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool FeatureSpecified
    {
        get
        {
            return this.Feature.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Collections.Generic.List<System.Xml.XmlElement> Any
    {
        get
        {
            return this._any;
        }
        private set { this._any = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool AnySpecified
    {
        get
        {
            return this.Any.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Name
    {
        get
        {
            return this._name;
        }
        set
        {
            this._name = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("desc")]
    public string Desc
    {
        get
        {
            return this._desc;
        }
        set
        {
            this._desc = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("state")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public StateType @StateValue
    {
        get
        {
            return this._state;
        }
        set
        {
            this._state = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool StateValueSpecified
    {
        get
        {
            return this._state_specified;
        }
        set
        {
            this._state_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<StateType> State
    {
        get
        {
            if ((StateValueSpecified == true))
            {
                return new System.Nullable<StateType>(StateValue);
            }
            else
            {
                return new System.Nullable<StateType>();
            }
        }
        set
        {
            StateValue = value.GetValueOrDefault();
            StateValueSpecified = value.HasValue;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.DescriptionAttribute("Used to include additional information that is not explicitly defined by the LandXML schema. Each Property element defines one piece of data. The \"label\" attribute defines the name of the value held in the \"value\" attribute.")]
[System.Xml.Serialization.XmlTypeAttribute("Property", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("Property")]
public class Property {
    
    private string _label;
    
    private string _value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("label")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Label {
        get {
            return this._label;
        }
        set {
            this._label = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("value")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Value {
        get {
            return this._value;
        }
        set {
            this._value = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("PurposeOfSurvey", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("PurposeOfSurvey")]
public class PurposeOfSurvey {
    
    private string _name;
    
    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Name {
        get {
            return this._name;
        }
        set {
            this._name = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("RectPipe", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("RectPipe")]
public class RectPipe {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Feature> _feature;
    
    private double _height;
    
    private double _width;
    
    private string _desc;
    
    private double _hazenWilliams;
    
    private bool _hazenWilliams_specified;
    
    private double _mannings;
    
    private bool _mannings_specified;
    
    private string _material;
    
    private double _thickness;
    
    private bool _thickness_specified;

    public RectPipe() {
        this._feature = new System.Collections.Generic.List<Feature>();
    }

    [System.Xml.Serialization.XmlElement("Feature")]
    public System.Collections.Generic.List<Feature> Feature
    {
        get
        {
            return this._feature;
        }
        private set { this._feature = value; }
    }
    
    [System.Xml.Serialization.XmlIgnore()]
    public bool FeatureSpecified
    {
        get
        {
            return this.Feature.Count > 0;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("height")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public double Height {
        get {
            return this._height;
        }
        set {
            this._height = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public double Width {
        get {
            return this._width;
        }
        set {
            this._width = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("desc")]
    public string Desc {
        get {
            return this._desc;
        }
        set {
            this._desc = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("hazenWilliams")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @HazenWilliamsValue {
        get {
            return this._hazenWilliams;
        }
        set {
            this._hazenWilliams = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool HazenWilliamsValueSpecified {
        get {
            return this._hazenWilliams_specified;
        }
        set {
            this._hazenWilliams_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> HazenWilliams {
        get {
            if ((HazenWilliamsValueSpecified == true)) {
                return new System.Nullable<double>(HazenWilliamsValue);
            }
            else {
                return new System.Nullable<double>();
            }
        }
        set {
            HazenWilliamsValue = value.GetValueOrDefault();
            HazenWilliamsValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("mannings")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @ManningsValue {
        get {
            return this._mannings;
        }
        set {
            this._mannings = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ManningsValueSpecified {
        get {
            return this._mannings_specified;
        }
        set {
            this._mannings_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> Mannings {
        get {
            if ((ManningsValueSpecified == true)) {
                return new System.Nullable<double>(ManningsValue);
            }
            else {
                return new System.Nullable<double>();
            }
        }
        set {
            ManningsValue = value.GetValueOrDefault();
            ManningsValueSpecified = value.HasValue;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("material")]
    public string Material {
        get {
            return this._material;
        }
        set {
            this._material = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("thickness")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public double @ThicknessValue {
        get {
            return this._thickness;
        }
        set {
            this._thickness = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public bool ThicknessValueSpecified {
        get {
            return this._thickness_specified;
        }
        set {
            this._thickness_specified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Nullable<double> Thickness {
        get {
            if ((ThicknessValueSpecified == true)) {
                return new System.Nullable<double>(ThicknessValue);
            }
            else {
                return new System.Nullable<double>();
            }
        }
        set {
            ThicknessValue = value.GetValueOrDefault();
            ThicknessValueSpecified = value.HasValue;
        }
    }
}
}
