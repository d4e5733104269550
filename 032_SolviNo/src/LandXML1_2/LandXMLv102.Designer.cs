namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("shoulderMaterialType")]
    public enum ShoulderMaterialType {
        
        [System.Xml.Serialization.XmlEnumAttribute("turf")]
        Turf,
        
        [System.Xml.Serialization.XmlEnumAttribute("gravel")]
        Gravel,
        
        [System.Xml.Serialization.XmlEnumAttribute("paved")]
        Paved,
        
        [System.Xml.Serialization.XmlEnumAttribute("composite")]
        Composite,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("sideType")]
    public enum SideType {
        
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
        
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("sideofRoadType")]
    public enum SideofRoadType {
        
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
        
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute("both")]
        Both,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("spiralType")]
    public enum SpiralType {
        
        [System.Xml.Serialization.XmlEnumAttribute("biquadratic")]
        Biquadratic,
        
        [System.Xml.Serialization.XmlEnumAttribute("bloss")]
        Bloss,
        
        [System.Xml.Serialization.XmlEnumAttribute("clothoid")]
        Clothoid,
        
        [System.Xml.Serialization.XmlEnumAttribute("cosine")]
        Cosine,
        
        [System.Xml.Serialization.XmlEnumAttribute("cubic")]
        Cubic,
        
        [System.Xml.Serialization.XmlEnumAttribute("sinusoid")]
        Sinusoid,
        
        [System.Xml.Serialization.XmlEnumAttribute("revBiquadratic")]
        RevBiquadratic,
        
        [System.Xml.Serialization.XmlEnumAttribute("revBloss")]
        RevBloss,
        
        [System.Xml.Serialization.XmlEnumAttribute("revCosine")]
        RevCosine,
        
        [System.Xml.Serialization.XmlEnumAttribute("revSinusoid")]
        RevSinusoid,
        
        [System.Xml.Serialization.XmlEnumAttribute("sineHalfWave")]
        SineHalfWave,
        
        [System.Xml.Serialization.XmlEnumAttribute("biquadraticParabola")]
        BiquadraticParabola,
        
        [System.Xml.Serialization.XmlEnumAttribute("cubicParabola")]
        CubicParabola,
        
        [System.Xml.Serialization.XmlEnumAttribute("japaneseCubic")]
        JapaneseCubic,
        
        [System.Xml.Serialization.XmlEnumAttribute("radioid")]
        Radioid,
        
        [System.Xml.Serialization.XmlEnumAttribute("weinerBogen")]
        WeinerBogen,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("stateType")]
    public enum StateType {
        
        [System.Xml.Serialization.XmlEnumAttribute("abandoned")]
        Abandoned,
        
        [System.Xml.Serialization.XmlEnumAttribute("destroyed")]
        Destroyed,
        
        [System.Xml.Serialization.XmlEnumAttribute("existing")]
        Existing,
        
        [System.Xml.Serialization.XmlEnumAttribute("proposed")]
        Proposed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("stationIncrementDirectionType")]
    public enum StationIncrementDirectionType {
        
        [System.Xml.Serialization.XmlEnumAttribute("increasing")]
        Increasing,
        
        [System.Xml.Serialization.XmlEnumAttribute("decreasing")]
        Decreasing,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("surfBndType")]
    [System.ComponentModel.DescriptionAttribute("Surface boundaries can be one of three types: outer, void, island")]
    public enum SurfBndType {
        
        [System.Xml.Serialization.XmlEnumAttribute("outer")]
        Outer,
        
        [System.Xml.Serialization.XmlEnumAttribute("void")]
        Void,
        
        [System.Xml.Serialization.XmlEnumAttribute("island")]
        Island,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("surfTypeEnum")]
    [System.ComponentModel.DescriptionAttribute("TIN is the acronym for \"triangulated irregular network\", a surface comprised" +
        " of 3 point faces grid is a surface comprised of 4 point faces.")]
    public enum SurfTypeEnum {
        
        [System.Xml.Serialization.XmlEnumAttribute("TIN")]
        Tin,
        
        [System.Xml.Serialization.XmlEnumAttribute("grid")]
        Grid,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("surfVolCMethodType")]
    public enum SurfVolCMethodType {
        
        [System.Xml.Serialization.XmlEnumAttribute("grid")]
        Grid,
        
        [System.Xml.Serialization.XmlEnumAttribute("composite")]
        Composite,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("survPntType")]
    [System.ComponentModel.DescriptionAttribute("Optional COGO Point attribute to designate the survey point type.")]
    public enum SurvPntType {
        
        [System.Xml.Serialization.XmlEnumAttribute("monument")]
        Monument,
        
        [System.Xml.Serialization.XmlEnumAttribute("control")]
        Control,
        
        [System.Xml.Serialization.XmlEnumAttribute("sideshot")]
        Sideshot,
        
        [System.Xml.Serialization.XmlEnumAttribute("boundary")]
        Boundary,
        
        [System.Xml.Serialization.XmlEnumAttribute("natural boundary")]
        NaturalBoundary,
        
        [System.Xml.Serialization.XmlEnumAttribute("traverse")]
        Traverse,
        
        [System.Xml.Serialization.XmlEnumAttribute("reference")]
        Reference,
        
        [System.Xml.Serialization.XmlEnumAttribute("administrative")]
        Administrative,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("surveyRoleType")]
    public enum SurveyRoleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("measured")]
        Measured,
        
        [System.Xml.Serialization.XmlEnumAttribute("to stake out")]
        ToStakeOut,
        
        [System.Xml.Serialization.XmlEnumAttribute("staked out")]
        StakedOut,
        
        [System.Xml.Serialization.XmlEnumAttribute("calculated")]
        Calculated,
        
        [System.Xml.Serialization.XmlEnumAttribute("assistance point")]
        AssistancePoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("user entered point")]
        UserEnteredPoint,
        
        [System.Xml.Serialization.XmlEnumAttribute("control point")]
        ControlPoint,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("surveyType")]
    [System.ComponentModel.DescriptionAttribute("This enumeration indicates whether the survey was acutally performed in the fie" +
        "ld, compiled from a series of existing surveys, or simply computed using known" +
        " observations and maths")]
    public enum SurveyType {
        
        [System.Xml.Serialization.XmlEnumAttribute("compiled")]
        Compiled,
        
        [System.Xml.Serialization.XmlEnumAttribute("computed")]
        Computed,
        
        [System.Xml.Serialization.XmlEnumAttribute("surveyed")]
        Surveyed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("trafficControlPosition")]
    public enum TrafficControlPosition {
        
        [System.Xml.Serialization.XmlEnumAttribute("side")]
        Side,
        
        [System.Xml.Serialization.XmlEnumAttribute("overhead")]
        Overhead,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("trafficControlType")]
    public enum TrafficControlType {
        
        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("signal")]
        Signal,
        
        [System.Xml.Serialization.XmlEnumAttribute("stop")]
        Stop,
        
        [System.Xml.Serialization.XmlEnumAttribute("yield")]
        Yield,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("trafficTurnRestriction")]
    public enum TrafficTurnRestriction {
        
        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("no-left-turn")]
        NoLeftTurn,
        
        [System.Xml.Serialization.XmlEnumAttribute("no-right-turn")]
        NoRightTurn,
        
        [System.Xml.Serialization.XmlEnumAttribute("no-U-turn ")]
        NoUTurn,
        
        [System.Xml.Serialization.XmlEnumAttribute("no-turn ")]
        NoTurn,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("turnLaneType")]
    public enum TurnLaneType {
        
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("xsVolCalcMethodType")]
    public enum XsVolCalcMethodType {
        
        AverageEndArea,
        
        Prismoidal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneCategoryType")]
    public enum ZoneCategoryType {
        
        [System.Xml.Serialization.XmlEnumAttribute("road surface")]
        RoadSurface,
        
        [System.Xml.Serialization.XmlEnumAttribute("road subsurface")]
        RoadSubsurface,
        
        [System.Xml.Serialization.XmlEnumAttribute("road shoulder")]
        RoadShoulder,
        
        [System.Xml.Serialization.XmlEnumAttribute("road foreSlope")]
        RoadForeSlope,
        
        [System.Xml.Serialization.XmlEnumAttribute("road backSlope")]
        RoadBackSlope,
        
        [System.Xml.Serialization.XmlEnumAttribute("road curb-gutter")]
        RoadCurbGutter,
        
        [System.Xml.Serialization.XmlEnumAttribute("bridge surface")]
        BridgeSurface,
        
        [System.Xml.Serialization.XmlEnumAttribute("bridge body")]
        BridgeBody,
        
        [System.Xml.Serialization.XmlEnumAttribute("sidewalk")]
        Sidewalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("ground")]
        Ground,
        
        [System.Xml.Serialization.XmlEnumAttribute("ditch")]
        Ditch,
        
        [System.Xml.Serialization.XmlEnumAttribute("wall")]
        Wall,
        
        [System.Xml.Serialization.XmlEnumAttribute("channel")]
        Channel,
        
        [System.Xml.Serialization.XmlEnumAttribute("bike facilities")]
        BikeFacilities,
        
        [System.Xml.Serialization.XmlEnumAttribute("obstruction offset")]
        ObstructionOffset,
        
        [System.Xml.Serialization.XmlEnumAttribute("longitudinal barrier")]
        LongitudinalBarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("sound barrier")]
        SoundBarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("bridge abutment")]
        BridgeAbutment,
        
        [System.Xml.Serialization.XmlEnumAttribute("vertical pillar")]
        VerticalPillar,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneHingeType")]
    public enum ZoneHingeType {
        
        [System.Xml.Serialization.XmlEnumAttribute("center")]
        Center,
        
        [System.Xml.Serialization.XmlEnumAttribute("left edge")]
        LeftEdge,
        
        [System.Xml.Serialization.XmlEnumAttribute("right edge")]
        RightEdge,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneMaterialType")]
    public enum ZoneMaterialType {
        
        [System.Xml.Serialization.XmlEnumAttribute("pavement-high-type")]
        PavementHighType,
        
        [System.Xml.Serialization.XmlEnumAttribute("pavement-intermediate-type")]
        PavementIntermediateType,
        
        [System.Xml.Serialization.XmlEnumAttribute("pavement-low-type")]
        PavementLowType,
        
        [System.Xml.Serialization.XmlEnumAttribute("soil")]
        Soil,
        
        [System.Xml.Serialization.XmlEnumAttribute("concrete")]
        Concrete,
        
        [System.Xml.Serialization.XmlEnumAttribute("stone")]
        Stone,
        
        [System.Xml.Serialization.XmlEnumAttribute("riprap")]
        Riprap,
        
        [System.Xml.Serialization.XmlEnumAttribute("turf")]
        Turf,
        
        [System.Xml.Serialization.XmlEnumAttribute("gravel")]
        Gravel,
        
        [System.Xml.Serialization.XmlEnumAttribute("paved")]
        Paved,
        
        [System.Xml.Serialization.XmlEnumAttribute("metal")]
        Metal,
        
        [System.Xml.Serialization.XmlEnumAttribute("metal grate")]
        MetalGrate,
        
        [System.Xml.Serialization.XmlEnumAttribute("composite")]
        Composite,
        
        [System.Xml.Serialization.XmlEnumAttribute("timber")]
        Timber,
        
        [System.Xml.Serialization.XmlEnumAttribute("other")]
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneOffsetType")]
    public enum ZoneOffsetType {
        
        [System.Xml.Serialization.XmlEnumAttribute("centerline")]
        Centerline,
        
        [System.Xml.Serialization.XmlEnumAttribute("zone")]
        Zone,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zonePlacementType")]
    public enum ZonePlacementType {
        
        [System.Xml.Serialization.XmlEnumAttribute("dependent")]
        Dependent,
        
        [System.Xml.Serialization.XmlEnumAttribute("independent")]
        Independent,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneSurfaceType")]
    public enum ZoneSurfaceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("finalSurface")]
        FinalSurface,
        
        [System.Xml.Serialization.XmlEnumAttribute("subgrade")]
        Subgrade,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneTransitionType")]
    public enum ZoneTransitionType {
        
        [System.Xml.Serialization.XmlEnumAttribute("parallel")]
        Parallel,
        
        [System.Xml.Serialization.XmlEnumAttribute("linear")]
        Linear,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("zoneVertType")]
    public enum ZoneVertType {
        
        [System.Xml.Serialization.XmlEnumAttribute("slope")]
        Slope,
        
        [System.Xml.Serialization.XmlEnumAttribute("vertical distance")]
        VerticalDistance,
    }
}
