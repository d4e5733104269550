namespace LandXML1_2
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Application", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Application")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Optional element to identify the software that was used to create the file.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    public class Application
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Author> _author;

        [System.Xml.Serialization.XmlIgnore()]
        private List<System.Xml.XmlAttribute> _anyAttribute;

        public Application()
        {
            _author = new List<Author>();
            _anyAttribute = new List<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Author")]
        public List<Author> Author
        {
            get
            {
                return _author;
            }
            private set
            {
                _author = value;
            }
        }

        [XmlIgnore()]
        public bool AuthorSpecified
        {
            get
            {
                return this.Author.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any { get; set; }

        [XmlAttribute("name")]
        [Required(AllowEmptyStrings = true)]
        public string Name { get; set; }

        [XmlAttribute("desc")]
        public string Desc { get; set; }

        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("manufacturerURL")]
        public string ManufacturerUrl { get; set; }

        [XmlAttribute("timeStamp", DataType = "dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DateTime TimeStampValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TimeStampValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<DateTime> TimeStamp
        {
            get
            {
                if (this.TimeStampValueSpecified)
                {
                    return this.TimeStampValue;
                }
                else
                {
                    return new Nullable<DateTime>();
                }
            }
            set
            {
                this.TimeStampValue = value.GetValueOrDefault();
                this.TimeStampValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public List<System.Xml.XmlAttribute> AnyAttribute
        {
            get
            {
                return _anyAttribute;
            }
            private set
            {
                _anyAttribute = value;
            }
        }

        [XmlIgnore()]
        public bool AnyAttributeSpecified
        {
            get
            {
                return this.AnyAttribute.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Author", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Author")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Optional element to identify the source of the file.")]
    public class Author
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<System.Xml.XmlAttribute> _anyAttribute;

        public Author()
        {
            _anyAttribute = new List<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any { get; set; }

        [XmlAttribute("createdBy")]
        public string CreatedBy { get; set; }

        [XmlAttribute("createdByEmail")]
        public string CreatedByEmail { get; set; }

        [XmlAttribute("company")]
        public string Company { get; set; }

        [XmlAttribute("companyURL")]
        public string CompanyUrl { get; set; }

        [XmlAttribute("timeStamp", DataType = "dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DateTime TimeStampValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TimeStampValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<DateTime> TimeStamp
        {
            get
            {
                if (this.TimeStampValueSpecified)
                {
                    return this.TimeStampValue;
                }
                else
                {
                    return new Nullable<DateTime>();
                }
            }
            set
            {
                this.TimeStampValue = value.GetValueOrDefault();
                this.TimeStampValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public List<System.Xml.XmlAttribute> AnyAttribute
        {
            get
            {
                return _anyAttribute;
            }
            private set
            {
                _anyAttribute = value;
            }
        }

        [XmlIgnore()]
        public bool AnyAttributeSpecified
        {
            get
            {
                return this.AnyAttribute.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("The collection of breaklines that were used to define the surface. Use is optional.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Breaklines", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Breaklines")]
    public class Breaklines
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Breakline> _breakline;
        [System.Xml.Serialization.XmlIgnore()]
        private List<RetWall> _retWall;
        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;
        public Breaklines()
        {
            _breakline = new List<Breakline>();
            _retWall = new List<RetWall>();
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Breakline")]
        public List<Breakline> Breakline
        {
            get
            {
                return _breakline;
            }
            private set
            {
                _breakline = value;
            }
        }

        [XmlIgnore()]
        public bool BreaklineSpecified
        {
            get
            {
                return this.Breakline.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RetWall")]
        public List<RetWall> RetWall
        {
            get
            {
                return _retWall;
            }
            private set
            {
                _retWall = value;
            }
        }

        [XmlIgnore()]
        public bool RetWallSpecified
        {
            get
            {
                return this.RetWall.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("The collection of boundaries that were used to define the surface. Use is optional.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Boundaries", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Boundaries")]
    public class Boundaries
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Boundary> _boundary;
        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public Boundaries()
        {
            _boundary = new List<Boundary>();
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Boundary")]
        [Required(AllowEmptyStrings = true)]
        public List<Boundary> Boundary
        {
            get
            {
                return _boundary;
            }
            private set
            {
                _boundary = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("The boundary region contains a 2D north/east or 3D north/east/elev list of points that define the geometry. is identified by the \"name\" attribute. If the \"edgeTrim\" attribute is true the faces are trimmed at the boundary edge, otherwise faces are not trimmed and must exist entirely within the boundary.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Boundary", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Boundary")]
    public class Boundary
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<string> _pntList2D;
        [System.Xml.Serialization.XmlIgnore()]
        private List<string> _pntList3D;
        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public Boundary()
        {
            _pntList2D = new List<string>();
            _pntList3D = new List<string>();
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
        public List<string> PntList2D
        {
            get
            {
                return _pntList2D;
            }
            private set
            {
                _pntList2D = value;
            }
        }

        [XmlIgnore()]
        public bool PntList2DSpecified
        {
            get
            {
                return this.PntList2D.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PntList3D")]
        public List<string> PntList3D
        {
            get
            {
                return _pntList3D;
            }
            private set
            {
                _pntList3D = value;
            }
        }

        [XmlIgnore()]
        public bool PntList3DSpecified
        {
            get
            {
                return this.PntList3D.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        [XmlAttribute("bndType")]
        [Required(AllowEmptyStrings = true)]
        public SurfBndType BndType { get; set; }

        [XmlAttribute("edgeTrim")]
        [Required(AllowEmptyStrings = true)]
        public bool EdgeTrim { get; set; }

        [XmlAttribute("area")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AreaValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AreaValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> Area
        {
            get
            {
                if (this.AreaValueSpecified)
                {
                    return this.AreaValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.AreaValue = value.GetValueOrDefault();
                this.AreaValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("desc")]
        public string Desc { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<StateType> State
        {
            get
            {
                if (this.StateValueSpecified)
                {
                    return this.StateValue;
                }
                else
                {
                    return new Nullable<StateType>();
                }
            }
            set
            {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("The breakline is defined by a 2D north/east or 3D north/east/elev list of points that define the geometry. is identified by the \"name\" attribute.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Breakline", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Breakline")]
    public class Breakline
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<string> _pntList2D;

        [System.Xml.Serialization.XmlIgnore()]
        private List<string> _pntList3D;

        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public Breakline()
        {
            _pntList2D = new List<string>();
            _pntList3D = new List<string>();
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
        public List<string> PntList2D
        {
            get
            {
                return _pntList2D;
            }
            private set
            {
                _pntList2D = value;
            }
        }

        [XmlIgnore()]
        public bool PntList2DSpecified
        {
            get
            {
                return this.PntList2D.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PntList3D")]
        public List<string> PntList3D
        {
            get
            {
                return _pntList3D;
            }
            private set
            {
                _pntList3D = value;
            }
        }

        [XmlIgnore()]
        public bool PntList3DSpecified
        {
            get
            {
                return this.PntList3D.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        [XmlAttribute("brkType")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public BreakLineType BrkTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BrkTypeValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<BreakLineType> BrkType
        {
            get
            {
                if (this.BrkTypeValueSpecified)
                {
                    return this.BrkTypeValue;
                }
                else
                {
                    return new Nullable<BreakLineType>();
                }
            }
            set
            {
                this.BrkTypeValue = value.GetValueOrDefault();
                this.BrkTypeValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("desc")]
        public string Desc { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<StateType> State
        {
            get
            {
                if (this.StateValueSpecified)
                {
                    return this.StateValue;
                }
                else
                {
                    return new Nullable<StateType>();
                }
            }
            set
            {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Backsight", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Backsight")]
    public class Backsight
    {

        [System.Xml.Serialization.XmlIgnore()]
        private List<PointType> _backsightPoint;

        [System.Xml.Serialization.XmlIgnore()]
        private List<FieldNote> _fieldNote;

        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public Backsight()
        {
            _backsightPoint = new List<PointType>();
            _fieldNote = new List<FieldNote>();
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("BacksightPoint")]
        public List<PointType> BacksightPoint
        {
            get
            {
                return _backsightPoint;
            }
            private set
            {
                _backsightPoint = value;
            }
        }

        [XmlIgnore()]
        public bool BacksightPointSpecified
        {
            get
            {
                return this.BacksightPoint.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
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

        [XmlIgnore()]
        public bool FieldNoteSpecified
        {
            get
            {
                return this.FieldNote.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("azimuth")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AzimuthValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AzimuthValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> Azimuth
        {
            get
            {
                if (this.AzimuthValueSpecified)
                {
                    return this.AzimuthValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.AzimuthValue = value.GetValueOrDefault();
                this.AzimuthValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("targetHeight")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double TargetHeightValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TargetHeightValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> TargetHeight
        {
            get
            {
                if (this.TargetHeightValueSpecified)
                {
                    return this.TargetHeightValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.TargetHeightValue = value.GetValueOrDefault();
                this.TargetHeightValueSpecified = value.HasValue;
            }

        }

        [XmlAttribute("circle")]
        [Required(AllowEmptyStrings = true)]
        public double Circle { get; set; }

        [XmlAttribute("setupID")]
        public string SetupId { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D location for the backsight It is defined by either a coordinate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlRootAttribute("BacksightPoint")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BacksightPoint : PointType
    {
        public BacksightPoint() { }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BikeFacilities", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("BikeFacilities")]
    public class BikeFacilities
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public BikeFacilities()
        {
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        [XmlAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> StaStart
        {
            get
            {
                if (this.StaStartValueSpecified)
                {
                    return this.StaStartValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> StaEnd
        {
            get
            {
                if (this.StaEndValueSpecified)
                {
                    return this.StaEndValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("width")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WidthValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool WidthValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> Width
        {
            get
            {
                if (this.WidthValueSpecified)
                {
                    return this.WidthValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.WidthValue = value.GetValueOrDefault();
                this.WidthValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("sideofRoad")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue {get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SideofRoadValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<SideofRoadType> SideofRoad
        {
            get
            {
                if (this.SideofRoadValueSpecified)
                {
                    return this.SideofRoadValue;
                }
                else
                {
                    return new Nullable<SideofRoadType>();
                }
            }
            set
            {
                this.SideofRoadValue = value.GetValueOrDefault();
                this.SideofRoadValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BridgeElement", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("BridgeElement")]
    public class BridgeElement
    {
        [System.Xml.Serialization.XmlIgnore()]
        private List<Feature> _feature;

        public BridgeElement()
        {
            _feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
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

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        [XmlAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> StaStart
        {
            get
            {
                if (this.StaStartValueSpecified)
                {
                    return this.StaStartValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> StaEnd
        {
            get
            {
                if (this.StaEndValueSpecified)
                {
                    return this.StaEndValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("width")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WidthValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool WidthValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<double> Width
        {
            get
            {
                if (this.WidthValueSpecified)
                {
                    return this.WidthValue;
                }
                else
                {
                    return new Nullable<double>();
                }
            }
            set
            {
                this.WidthValue = value.GetValueOrDefault();
                this.WidthValueSpecified = value.HasValue;
            }
        }

        [XmlAttribute("projectType")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public BridgeProjectType ProjectTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ProjectTypeValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<BridgeProjectType> ProjectType
        {
            get
            {
                if (this.ProjectTypeValueSpecified)
                {
                    return this.ProjectTypeValue;
                }
                else
                {
                    return new Nullable<BridgeProjectType>();
                }
            }
            set
            {
                this.ProjectTypeValue = value.GetValueOrDefault();
                this.ProjectTypeValueSpecified = value.HasValue;
            }
        }
    }
}
