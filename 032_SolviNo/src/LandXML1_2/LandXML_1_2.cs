using solvino.drareTra;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

// 
// Dieser Quellcode wurde automatisch generiert von XmlSchemaClassGenerator, Version=2.1.1181.0.
// 


namespace LandXML1_2 {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ParaCurve")]
    [System.Xml.Serialization.XmlRootAttribute("ParaCurve")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A Point of Vertical Intersection with a space delimited \"station elevation\" t" +
        "ext value and a parabolic vertical curve defined by the \"length\" attribute.")]
    public class ParaCurve : IAlignmentProfileLength, IAlignmentProfile {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [MinLength(2)]
        [MaxLength(2)]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "length")]
        [Required(AllowEmptyStrings = true)]
        public double Length { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CircCurve")]
    [System.Xml.Serialization.XmlRootAttribute("CircCurve")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A Point of Vertical Intersection with a space delimited \"station elevation\" t" +
        "ext value with a circular vertical curve defined by \"length and \"radius\" attribu" +
        "tes.")]
    public class CircCurve : IAlignmentProfileLength, IAlignmentProfile {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "length")]
        [Required(AllowEmptyStrings = true)]
        public double Length { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "radius")]
        [Required(AllowEmptyStrings = true)]
        public double Radius { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PVI")]
    [System.Xml.Serialization.XmlRootAttribute("PVI")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Represents a Point of Vertical Intersection with a space delimited \"station el" +
        "evation\" text value")]
    public class Pvi : IAlignmentProfile {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [MinLength(2)]
        [MaxLength(2)]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PointType")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Center))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TargetPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstrumentPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BacksightPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Start))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(End))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CgPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrossSectPnt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Pi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Location))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MapPoint))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PointType {

        public PointType() { }

        public PointType(solsaBex.InterfacePointBase point, bool ignoreZ) : this() {
            if (point is null) {
                throw new ArgumentNullException(nameof(point));
            }
            this.Value = point.FormatCoordinates(ignoreZ);
        }
        /// <summary>
        /// Parses the contained values and returns a corresponding valtenia point
        /// </summary>
        /// <returns>The parsed valtenia point. If the point could not be parsed null is returned.</returns>
        public valtenia.VectorGeometry.Point ToValtenia(IReadOnlyDictionary<string, valtenia.VectorGeometry.Point> vertexMap) {
            if (!string.IsNullOrWhiteSpace(this.PntRef)) {
                return vertexMap.TryGetValue(this.PntRef, out var point) ? point.ToValteniaPoint() : null;
            }
            return this.Value.ParsePointYX();
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [MaxLength(3)]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get => StateValueSpecified ? StateValue : (StateType?)null;
            set {
                StateValue = value ?? default;
                StateValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pntRef")]
        public string PntRef { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("featureRef")]
        public string FeatureRef { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "pointGeometry")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public PointGeometryType PointGeometryValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool PointGeometryValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PointGeometryType? PointGeometry {
            get => PointGeometryValueSpecified ? PointGeometryValue : (PointGeometryType?)null;
            set {
                PointGeometryValue = value ?? default;
                PointGeometryValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DTMAttribute")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DtmAttributeType DtmAttributeValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DtmAttributeValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DtmAttributeType? DtmAttribute {
            get => DtmAttributeValueSpecified ? DtmAttributeValue : (DtmAttributeType?)null;
            set {
                DtmAttributeValue = value ?? default;
                DtmAttributeValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("timeStamp", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public System.DateTime TimeStampValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TimeStampValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? TimeStamp {
            get => TimeStampValueSpecified ? TimeStampValue : (System.DateTime?)null;
            set {
                TimeStampValue = value ?? default;
                TimeStampValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("role")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SurveyRoleType RoleValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool RoleValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SurveyRoleType? Role {
            get => RoleValueSpecified ? RoleValue : (SurveyRoleType?)null;
            set {
                RoleValue = value ?? default;
                RoleValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "determinedTimeStamp", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public System.DateTime DeterminedTimeStampValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DeterminedTimeStampValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? DeterminedTimeStamp {
            get => DeterminedTimeStampValueSpecified ? DeterminedTimeStampValue : (System.DateTime?)null;
            set {
                DeterminedTimeStampValue = value ?? default;
                DeterminedTimeStampValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "ellipsoidHeight")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double EllipsoidHeightValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool EllipsoidHeightValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? EllipsoidHeight {
            get => EllipsoidHeightValueSpecified ? EllipsoidHeightValue : (double?)null;
            set {
                EllipsoidHeightValue = value ?? default;
                EllipsoidHeightValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "latitude")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double LatitudeValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LatitudeValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Latitude {
            get => LatitudeValueSpecified ? LatitudeValue : (double?)null;
            set {
                LatitudeValue = value ?? default;
                LatitudeValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "longitude")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double LongitudeValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LongitudeValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Longitude {
            get => LongitudeValueSpecified ? LongitudeValue : (double?)null;
            set {
                LongitudeValue = value ?? default;
                LongitudeValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("zone")]
        public string Zone { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "northingStdError")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double NorthingStdErrorValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool NorthingStdErrorValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? NorthingStdError {
            get => NorthingStdErrorValueSpecified ? NorthingStdErrorValue : (double?)null;
            set {
                NorthingStdErrorValue = value ?? default;
                NorthingStdErrorValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "eastingStdError")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double EastingStdErrorValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool EastingStdErrorValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? EastingStdError {
            get => EastingStdErrorValueSpecified ? EastingStdErrorValue : (double?)null;
            set {
                EastingStdErrorValue = value ?? default;
                EastingStdErrorValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "elevationStdError")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double ElevationStdErrorValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ElevationStdErrorValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ElevationStdError {
            get => ElevationStdErrorValueSpecified ? ElevationStdErrorValue : (double?)null;
            set {
                ElevationStdErrorValue = value ?? default;
                ElevationStdErrorValueSpecified = value.HasValue;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Parcels", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Parcels")]
    [Description("A collection of Parcels")]
    [DesignerCategory("code")]
    public class Parcels {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parcel")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<Parcel> Parcel {
            get; private set;
        } = new System.Collections.Generic.List<Parcel>();
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get; private set;
        } = new System.Collections.Generic.List<Feature>();

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified => this.Feature.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get => StateValueSpecified ? StateValue : (StateType?)null;
            set {
                StateValue = value ?? default;
                StateValueSpecified = value.HasValue;
            }
        }

        public IEnumerable<Parcels> GetAllChildParcels() {
            return this.TraverseTreeStructure(p => p, ps => ps.Parcel.SelectMany(p => p.Parcels));
        }

        public bool HasAnyGeom() {
            return new[] {this}.Concat(GetAllChildParcels()).SelectMany(p => p.Parcel).Any(p => p.CoordGeomSpecified && p.CoordGeom.Any());
        }

    }

}
