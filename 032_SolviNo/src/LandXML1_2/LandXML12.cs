using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("cornerType")]
    public enum CornerType
    {

        /// <remarks/>
        [XmlEnumAttribute("unknown")]
        Unknown,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("crashIntersectionRelation")]
    public enum CrashIntersectionRelation
    {

        /// <remarks/>
        [XmlEnumAttribute("unknown")]
        Unknown,

        /// <remarks/>
        [XmlEnumAttribute("non-intersection-related")]
        NonIntersectionRelated,

        /// <remarks/>
        [XmlEnumAttribute("intersection-related")]
        IntersectionRelated,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("crashSeverityType")]
    public enum CrashSeverityType
    {

        /// <remarks/>
        [XmlEnumAttribute("fatal")]
        Fatal,

        /// <remarks/>
        [XmlEnumAttribute("nonfatal ")]
        Nonfatal,

        /// <remarks/>
        [XmlEnumAttribute("propery-damage-only")]
        ProperyDamageOnly,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("curbType")]
    public enum CurbType
    {

        /// <remarks/>
        [XmlEnumAttribute("unknown")]
        Unknown,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("curveType")]
    public enum CurveType
    {

        /// <remarks/>
        [XmlEnumAttribute("arc")]
        Arc,

        /// <remarks/>
        [XmlEnumAttribute("chord")]
        Chord,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("dataFormatType")]
    public enum DataFormatType
    {

        /// <remarks/>
        [XmlEnumAttribute("Offset Elevation")]
        OffsetElevation,

        /// <remarks/>
        [XmlEnumAttribute("Slope Distance")]
        SlopeDistance,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("designLocationType")]
    public enum DesignLocationType
    {

        /// <remarks/>
        [XmlEnumAttribute("Final Surface")]
        FinalSurface,

        /// <remarks/>
        Datum,

        /// <remarks/>
        Intermediate,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("ditchBottomShape")]
    public enum DitchBottomShape
    {

        /// <remarks/>
        [XmlEnumAttribute("true-V")]
        TrueV,

        /// <remarks/>
        [XmlEnumAttribute("rounded-V")]
        RoundedV,

        /// <remarks/>
        [XmlEnumAttribute("rounded-trapezoidal")]
        RoundedTrapezoidal,

        /// <remarks/>
        [XmlEnumAttribute("flat-trapezoidal")]
        FlatTrapezoidal,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("DTMAttributeType")]
    public enum DtmAttributeType
    {

        /// <remarks/>
        [XmlEnumAttribute("determinebyfeature")]
        Determinebyfeature,

        /// <remarks/>
        [XmlEnumAttribute("donotinclude")]
        Donotinclude,

        /// <remarks/>
        [XmlEnumAttribute("spot")]
        Spot,

        /// <remarks/>
        [XmlEnumAttribute("spotandbreak")]
        Spotandbreak,

        /// <remarks/>
        [XmlEnumAttribute("void")]
        Void,

        /// <remarks/>
        [XmlEnumAttribute("drapevoid")]
        Drapevoid,

        /// <remarks/>
        [XmlEnumAttribute("breakvoid")]
        Breakvoid,

        /// <remarks/>
        [XmlEnumAttribute("island")]
        Island,

        /// <remarks/>
        [XmlEnumAttribute("boundary")]
        Boundary,

        /// <remarks/>
        [XmlEnumAttribute("contour")]
        Contour,

        /// <remarks/>
        [XmlEnumAttribute("feature")]
        Feature,

        /// <remarks/>
        [XmlEnumAttribute("ground")]
        Ground,

        /// <remarks/>
        [XmlEnumAttribute("xsection")]
        Xsection,

        /// <remarks/>
        [XmlEnumAttribute("user")]
        User,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("elevationType")]
    [DescriptionAttribute("Represents the elevation unit for elevation attribute values, such as ellipsoidHeigh" +
        "t")]
    public enum ElevationType
    {

        /// <remarks/>
        [XmlEnumAttribute("meter")]
        Meter,

        /// <remarks/>
        [XmlEnumAttribute("kilometer")]
        Kilometer,

        /// <remarks/>
        [XmlEnumAttribute("feet")]
        Feet,

        /// <remarks/>
        [XmlEnumAttribute("miles")]
        Miles,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("functionalClassType")]
    public enum FunctionalClassType
    {

        /// <remarks/>
        [XmlEnumAttribute("arterial")]
        Arterial,

        /// <remarks/>
        [XmlEnumAttribute("collector ")]
        Collector,

        /// <remarks/>
        [XmlEnumAttribute("local")]
        Local,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("GPSSolutionFrequencyEnum")]
    [DescriptionAttribute("The GPS solution frequency indicates the GPS frequencies used in the computed soluti" +
        "on for a GPS vector or position")]
    public enum GpsSolutionFrequencyEnum
    {

        /// <remarks/>
        Unknown,

        /// <remarks/>
        L1,

        /// <remarks/>
        L2,

        /// <remarks/>
        [XmlEnumAttribute("L2 Squared")]
        L2Squared,

        /// <remarks/>
        [XmlEnumAttribute("Wide Lane")]
        WideLane,

        /// <remarks/>
        [XmlEnumAttribute("Narrow Lane")]
        NarrowLane,

        /// <remarks/>
        [XmlEnumAttribute("Iono Free")]
        IonoFree,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("GPSSolutionTypeEnum")]
    [DescriptionAttribute("The GPS solution type indicates the type of computed solution for a GPS vector or p" +
        "osition")]
    public enum GpsSolutionTypeEnum
    {

        /// <remarks/>
        Unknown,

        /// <remarks/>
        Code,

        /// <remarks/>
        Float,

        /// <remarks/>
        Fixed,

        /// <remarks/>
        [XmlEnumAttribute("Network Float")]
        NetworkFloat,

        /// <remarks/>
        [XmlEnumAttribute("Network Fixed")]
        NetworkFixed,

        /// <remarks/>
        [XmlEnumAttribute("WAAS Float")]
        WaasFloat,

        /// <remarks/>
        [XmlEnumAttribute("WAAS Fixed")]
        WaasFixed,
    }



    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impArea")]
    public enum ImpArea
    {

        /// <remarks/>
        [XmlEnumAttribute("acre")]
        Acre,

        /// <remarks/>
        [XmlEnumAttribute("squareFoot")]
        SquareFoot,

        /// <remarks/>
        [XmlEnumAttribute("squareInch")]
        SquareInch,

        /// <remarks/>
        [XmlEnumAttribute("squareMiles")]
        SquareMiles,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impDiameter")]
    public enum ImpDiameter
    {

        /// <remarks/>
        [XmlEnumAttribute("foot")]
        Foot,

        /// <remarks/>
        [XmlEnumAttribute("USSurveyFoot")]
        UsSurveyFoot,

        /// <remarks/>
        [XmlEnumAttribute("inch")]
        Inch,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impFlow")]
    public enum ImpFlow
    {

        /// <remarks/>
        [XmlEnumAttribute("US_gallonPerDay")]
        UsGallonPerDay,

        /// <remarks/>
        [XmlEnumAttribute("IMP_gallonPerDay")]
        ImpGallonPerDay,

        /// <remarks/>
        [XmlEnumAttribute("cubicFeetDay")]
        CubicFeetDay,

        /// <remarks/>
        [XmlEnumAttribute("US_gallonPerMinute")]
        UsGallonPerMinute,

        /// <remarks/>
        [XmlEnumAttribute("IMP_gallonPerMinute")]
        ImpGallonPerMinute,

        /// <remarks/>
        [XmlEnumAttribute("acreFeetDay")]
        AcreFeetDay,

        /// <remarks/>
        [XmlEnumAttribute("cubicFeetSecond")]
        CubicFeetSecond,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impHeight")]
    public enum ImpHeight
    {

        /// <remarks/>
        [XmlEnumAttribute("foot")]
        Foot,

        /// <remarks/>
        [XmlEnumAttribute("USSurveyFoot")]
        UsSurveyFoot,

        /// <remarks/>
        [XmlEnumAttribute("inch")]
        Inch,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impLinear")]
    public enum ImpLinear
    {

        /// <remarks/>
        [XmlEnumAttribute("foot")]
        Foot,

        /// <remarks/>
        [XmlEnumAttribute("USSurveyFoot")]
        UsSurveyFoot,

        /// <remarks/>
        [XmlEnumAttribute("inch")]
        Inch,

        /// <remarks/>
        [XmlEnumAttribute("mile")]
        Mile,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impPressure")]
    public enum ImpPressure
    {

        /// <remarks/>
        [XmlEnumAttribute("inchHG")]
        InchHg,

        /// <remarks/>
        [XmlEnumAttribute("inHG")]
        InHg,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impTemperature")]
    public enum ImpTemperature
    {

        /// <remarks/>
        [XmlEnumAttribute("fahrenheit")]
        Fahrenheit,

        /// <remarks/>
        [XmlEnumAttribute("kelvin")]
        Kelvin,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impVelocity")]
    public enum ImpVelocity
    {

        /// <remarks/>
        [XmlEnumAttribute("feetPerSecond")]
        FeetPerSecond,

        /// <remarks/>
        [XmlEnumAttribute("milesPerHour")]
        MilesPerHour,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impVolume")]
    public enum ImpVolume
    {

        /// <remarks/>
        [XmlEnumAttribute("US_gallon")]
        UsGallon,

        /// <remarks/>
        [XmlEnumAttribute("IMP_gallon")]
        ImpGallon,

        /// <remarks/>
        [XmlEnumAttribute("cubicInch")]
        CubicInch,

        /// <remarks/>
        [XmlEnumAttribute("cubicFeet")]
        CubicFeet,

        /// <remarks/>
        [XmlEnumAttribute("cubicYard")]
        CubicYard,

        /// <remarks/>
        [XmlEnumAttribute("acreFeet")]
        AcreFeet,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("impWidth")]
    public enum ImpWidth
    {

        /// <remarks/>
        [XmlEnumAttribute("foot")]
        Foot,

        /// <remarks/>
        [XmlEnumAttribute("USSurveyFoot")]
        UsSurveyFoot,

        /// <remarks/>
        [XmlEnumAttribute("inch")]
        Inch,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("intersectionConstructionType")]
    public enum IntersectionConstructionType
    {

        /// <remarks/>
        [XmlEnumAttribute("existing")]
        Existing,

        /// <remarks/>
        [XmlEnumAttribute("improvement")]
        Improvement,

        /// <remarks/>
        [XmlEnumAttribute("new")]
        New,
    }



    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("laneTaperType")]
    public enum LaneTaperType
    {

        /// <remarks/>
        [XmlEnumAttribute("straight-line")]
        StraightLine,

        /// <remarks/>
        [XmlEnumAttribute("partial-tangent")]
        PartialTangent,

        /// <remarks/>
        [XmlEnumAttribute("symmetrical-reverse-curve")]
        SymmetricalReverseCurve,

        /// <remarks/>
        [XmlEnumAttribute("asymmetrical-reverse-curve")]
        AsymmetricalReverseCurve,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("latLongAngularType")]
    [DescriptionAttribute("Latitude/Longitude coordinate angular values. Latitude (range -90 to +90) positive " +
        "values for the northern hemispher, negative indicate the southern. Longitude (r" +
        "ange -180 to +180) positive values are to the east of the prime meridian, negat" +
        "ive values are to the west. Values expressed in \"decimal dd.mm.ss\" units have th" +
        "e numeric format \"45.3025\" representing 45 degrees 30 minutes and 25 seconds. Bot" +
        "h the minutes and seconds must be two characters with a numeric range between 0" +
        "0 to 60.")]
    public enum LatLongAngularType
    {

        /// <remarks/>
        [XmlEnumAttribute("radians")]
        Radians,

        /// <remarks/>
        [XmlEnumAttribute("grads")]
        Grads,

        /// <remarks/>
        [XmlEnumAttribute("decimal degrees")]
        DecimalDegrees,

        /// <remarks/>
        [XmlEnumAttribute("decimal dd.mm.ss")]
        DecimalDdMmSs,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("maneuverType")]
    public enum ManeuverType
    {

        /// <remarks/>
        [XmlEnumAttribute("A-stop-on-rural-road")]
        AStopOnRuralRoad,

        /// <remarks/>
        [XmlEnumAttribute("C-speed-path-direction-change-on-rural-road")]
        CSpeedPathDirectionChangeOnRuralRoad,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metArea")]
    public enum MetArea
    {

        /// <remarks/>
        [XmlEnumAttribute("hectare")]
        Hectare,

        /// <remarks/>
        [XmlEnumAttribute("squareMeter")]
        SquareMeter,

        /// <remarks/>
        [XmlEnumAttribute("squareMillimeter")]
        SquareMillimeter,

        /// <remarks/>
        [XmlEnumAttribute("squareCentimeter")]
        SquareCentimeter,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metDiameter")]
    public enum MetDiameter
    {

        /// <remarks/>
        [XmlEnumAttribute("millimeter")]
        Millimeter,

        /// <remarks/>
        [XmlEnumAttribute("centimeter")]
        Centimeter,

        /// <remarks/>
        [XmlEnumAttribute("meter")]
        Meter,

        /// <remarks/>
        [XmlEnumAttribute("kilometer")]
        Kilometer,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metFlow")]
    public enum MetFlow
    {

        /// <remarks/>
        [XmlEnumAttribute("cubicMeterSecond")]
        CubicMeterSecond,

        /// <remarks/>
        [XmlEnumAttribute("literPerSecond")]
        LiterPerSecond,

        /// <remarks/>
        [XmlEnumAttribute("literPerMinute")]
        LiterPerMinute,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metHeight")]
    public enum MetHeight
    {

        /// <remarks/>
        [XmlEnumAttribute("millimeter")]
        Millimeter,

        /// <remarks/>
        [XmlEnumAttribute("centimeter")]
        Centimeter,

        /// <remarks/>
        [XmlEnumAttribute("meter")]
        Meter,

        /// <remarks/>
        [XmlEnumAttribute("kilometer")]
        Kilometer,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metLinear")]
    public enum MetLinear
    {

        /// <remarks/>
        [XmlEnumAttribute("millimeter")]
        Millimeter,

        /// <remarks/>
        [XmlEnumAttribute("centimeter")]
        Centimeter,

        /// <remarks/>
        [XmlEnumAttribute("meter")]
        Meter,

        /// <remarks/>
        [XmlEnumAttribute("kilometer")]
        Kilometer,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metPressure")]
    public enum MetPressure
    {

        /// <remarks/>
        [XmlEnumAttribute("HPA")]
        Hpa,

        /// <remarks/>
        [XmlEnumAttribute("milliBars")]
        MilliBars,

        /// <remarks/>
        [XmlEnumAttribute("mmHG")]
        MmHg,

        /// <remarks/>
        [XmlEnumAttribute("millimeterHG")]
        MillimeterHg,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metTemperature")]
    public enum MetTemperature
    {

        /// <remarks/>
        [XmlEnumAttribute("celsius")]
        Celsius,

        /// <remarks/>
        [XmlEnumAttribute("kelvin")]
        Kelvin,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metVelocity")]
    public enum MetVelocity
    {

        /// <remarks/>
        [XmlEnumAttribute("metersPerSecond")]
        MetersPerSecond,

        /// <remarks/>
        [XmlEnumAttribute("kilometersPerHour")]
        KilometersPerHour,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metVolume")]
    public enum MetVolume
    {

        /// <remarks/>
        [XmlEnumAttribute("cubicMeter")]
        CubicMeter,

        /// <remarks/>
        [XmlEnumAttribute("liter")]
        Liter,

        /// <remarks/>
        [XmlEnumAttribute("hectareMeter")]
        HectareMeter,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("metWidth")]
    public enum MetWidth
    {

        /// <remarks/>
        [XmlEnumAttribute("millimeter")]
        Millimeter,

        /// <remarks/>
        [XmlEnumAttribute("centimeter")]
        Centimeter,

        /// <remarks/>
        [XmlEnumAttribute("meter")]
        Meter,

        /// <remarks/>
        [XmlEnumAttribute("kilometer")]
        Kilometer,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("monumentCategory")]
    [DescriptionAttribute("This indicates the category of a geodetic Monument")]
    public enum MonumentCategory
    {

        /// <remarks/>
        [XmlEnumAttribute("benchmark")]
        Benchmark,

        /// <remarks/>
        [XmlEnumAttribute("central")]
        Central,

        /// <remarks/>
        [XmlEnumAttribute("reference")]
        Reference,

        /// <remarks/>
        [XmlEnumAttribute("rural")]
        Rural,

        /// <remarks/>
        [XmlEnumAttribute("standard traverse")]
        StandardTraverse,

        /// <remarks/>
        [XmlEnumAttribute("urban standard traverse")]
        UrbanStandardTraverse,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("observationStatusType")]
    public enum ObservationStatusType
    {

        /// <remarks/>
        [XmlEnumAttribute("modified")]
        Modified,

        /// <remarks/>
        [XmlEnumAttribute("deleted")]
        Deleted,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("parcelStateType")]
    [DescriptionAttribute("This is an extension of the LandXML state type, but is specific to parcels")]
    public enum ParcelStateType
    {

        /// <remarks/>
        [XmlEnumAttribute("affected")]
        Affected,

        /// <remarks/>
        [XmlEnumAttribute("created")]
        Created,

        /// <remarks/>
        [XmlEnumAttribute("encroached")]
        Encroached,

        /// <remarks/>
        [XmlEnumAttribute("extinguished")]
        Extinguished,

        /// <remarks/>
        [XmlEnumAttribute("referenced")]
        Referenced,

        /// <remarks/>
        [XmlEnumAttribute("proposed")]
        Proposed,

        /// <remarks/>
        [XmlEnumAttribute("existing")]
        Existing,

        /// <remarks/>
        [XmlEnumAttribute("adjoining")]
        Adjoining,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("pavementSurfaceType")]
    public enum PavementSurfaceType
    {

        /// <remarks/>
        [XmlEnumAttribute("high-type")]
        HighType,

        /// <remarks/>
        [XmlEnumAttribute("intermediate-type")]
        IntermediateType,

        /// <remarks/>
        [XmlEnumAttribute("low-type")]
        LowType,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("pipeNetworkType")]
    public enum PipeNetworkType
    {

        /// <remarks/>
        [XmlEnumAttribute("sanitary")]
        Sanitary,

        /// <remarks/>
        [XmlEnumAttribute("storm")]
        Storm,

        /// <remarks/>
        [XmlEnumAttribute("water")]
        Water,

        /// <remarks/>
        [XmlEnumAttribute("other")]
        Other,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("pointGeometryType")]
    public enum PointGeometryType
    {

        /// <remarks/>
        [XmlEnumAttribute("point")]
        Point,

        /// <remarks/>
        [XmlEnumAttribute("curve")]
        Curve,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("purposeType")]
    [DescriptionAttribute("Used by many of the Survey elements")]
    public enum PurposeType
    {

        /// <remarks/>
        [XmlEnumAttribute("normal")]
        Normal,

        /// <remarks/>
        [XmlEnumAttribute("check")]
        Check,

        /// <remarks/>
        [XmlEnumAttribute("backsight")]
        Backsight,

        /// <remarks/>
        [XmlEnumAttribute("foresight")]
        Foresight,

        /// <remarks/>
        [XmlEnumAttribute("traverse")]
        Traverse,

        /// <remarks/>
        [XmlEnumAttribute("sideshot")]
        Sideshot,

        /// <remarks/>
        [XmlEnumAttribute("resection")]
        Resection,

        /// <remarks/>
        [XmlEnumAttribute("levelLoop")]
        LevelLoop,

        /// <remarks/>
        [XmlEnumAttribute("digitalLevel")]
        DigitalLevel,

        /// <remarks/>
        [XmlEnumAttribute("remoteElevation")]
        RemoteElevation,

        /// <remarks/>
        [XmlEnumAttribute("recipricalObservation")]
        RecipricalObservation,

        /// <remarks/>
        [XmlEnumAttribute("topo")]
        Topo,

        /// <remarks/>
        [XmlEnumAttribute("cutSheets")]
        CutSheets,

        /// <remarks/>
        [XmlEnumAttribute("asbuilt")]
        Asbuilt,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("roadSignType")]
    public enum RoadSignType
    {

        /// <remarks/>
        [XmlEnumAttribute("regulatory")]
        Regulatory,

        /// <remarks/>
        [XmlEnumAttribute("guide")]
        Guide,

        /// <remarks/>
        [XmlEnumAttribute("warning")]
        Warning,

        /// <remarks/>
        [XmlEnumAttribute("specificService")]
        SpecificService,

        /// <remarks/>
        [XmlEnumAttribute("tourist")]
        Tourist,

        /// <remarks/>
        [XmlEnumAttribute("recreation-cultural")]
        RecreationCultural,

        /// <remarks/>
        [XmlEnumAttribute("emergencyManagement")]
        EmergencyManagement,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("roadTerrainType")]
    public enum RoadTerrainType
    {

        /// <remarks/>
        [XmlEnumAttribute("flat")]
        Flat,

        /// <remarks/>
        [XmlEnumAttribute("rolling")]
        Rolling,

        /// <remarks/>
        [XmlEnumAttribute("mountainous")]
        Mountainous,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("connectionType")]
    public enum ConnectionType
    {

        /// <remarks/>
        [XmlEnumAttribute("inner")]
        Inner,

        /// <remarks/>
        [XmlEnumAttribute("outer")]
        Outer,

        /// <remarks/>
        [XmlEnumAttribute("dayLight")]
        DayLight,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("inOut")]
    public enum InOut
    {

        /// <remarks/>
        [XmlEnumAttribute("in")]
        In,

        /// <remarks/>
        [XmlEnumAttribute("out")]
        Out,

        /// <remarks/>
        [XmlEnumAttribute("both")]
        Both,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("shoulderCategoryType")]
    public enum ShoulderCategoryType
    {

        /// <remarks/>
        [XmlEnumAttribute("usable")]
        Usable,

        /// <remarks/>
        [XmlEnumAttribute("graded")]
        Graded,
    }
}
