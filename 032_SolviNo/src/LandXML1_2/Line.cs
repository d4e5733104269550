using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using solsaBex;
using solvino.drareTra;

namespace LandXML1_2
{
    [Serializable]
    [XmlRoot("Line")]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [XmlType("Line", AnonymousType = true)]
    [DesignerCategory("code")]
    [Description("Modified to include official ID, as with all CoordGeom elements")]
    public class Line : IStationedCoordGeomElement
    {
        [XmlIgnoreAttribute] private System.Collections.Generic.List<PointType> _start;
        [XmlIgnoreAttribute] private System.Collections.Generic.List<PointType> _end;
        [XmlIgnoreAttribute] private System.Collections.Generic.List<Feature> _feature;

        public Line(
            InterfacePointBase start,
            InterfacePointBase end,
            bool ignoreZ) : this()
        {
            if (start == null) throw new ArgumentNullException(nameof(start));
            if (end == null) throw new ArgumentNullException(nameof(end));
            Length = start.DistanceTo(end);
            Start.Add(new PointType(start, ignoreZ));
            End.Add(new PointType(end, ignoreZ));
        }

        /// <remarks/>
        public Line()
        {
            this._start = new System.Collections.Generic.List<PointType>();
            this._end = new System.Collections.Generic.List<PointType>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Start")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PointType> Start
        {
            get => this._start;
            private set => this._start = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("End")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PointType> End
        {
            get => this._end;
            private set => this._end = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature
        {
            get => this._feature;
            private set => this._feature = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Boolean FeatureSpecified => Feature.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public System.String Desc { get; set; }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [XmlAttributeAttribute(DataType = "double", AttributeName = "dir")]
        public double DirValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool DirValueSpecified { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public double? Dir
        {
            get => DirValueSpecified
                ? (double?) DirValue
                : null;
            set
            {
                DirValue = value.GetValueOrDefault();
                DirValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "length")]
        public double LengthValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? Length
        {
            get =>
                LengthValueSpecified
                    ? (double?) LengthValue
                    : null;
            set
            {
                LengthValue = value.GetValueOrDefault();
                LengthValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public System.String Name { get; set; }

        /// <remarks/>

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "staStart")]
        public double StaStartValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaStartValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? StaStart
        {
            get => StaStartValueSpecified
                ? (double?) StaStartValue
                : null;
            set
            {
                StaStartValue = value.GetValueOrDefault();
                StaStartValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "state")]
        public StateType StateValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State
        {
            get => StateValueSpecified
                ? (StateType?)StateValue
                : null;
            set
            {
                StateValue = value.GetValueOrDefault();
                StateValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public System.String Oid { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("note")]
        public System.String Note { get; set; }
    }
}
