using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using Angle = fennoNor.garvotor_common.Angle;
using Math = System.Math;
using Point = valtenia.VectorGeometry.Point;

namespace LandXML1_2
{
    [Serializable]
    [XmlRoot("Spiral")]
    [XmlType("Spiral", AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    [Description(
        "An \"infinite\" spiral radius is denoted by the value \"INF\". This conforms to XML Schema " +
        "which defines infinity as \"INF\" or \"-INF\" for all numeric datatypes")]
    public class Spiral : IStationedCoordGeomElement
    {
        [XmlIgnoreAttribute] private System.Collections.Generic.List<PointType> _start;

        [XmlIgnoreAttribute] private System.Collections.Generic.List<PointType> _pi;

        [XmlIgnoreAttribute] private System.Collections.Generic.List<PointType> _end;

        [XmlIgnoreAttribute] private System.Collections.Generic.List<Feature> _feature;

        public Spiral(
            InterfacePointBase start,
            InterfacePointBase end,
            bool ignoreZ) : this()
        {
            Start.Add(new PointType(start, ignoreZ));
            End.Add(new PointType(end, ignoreZ));
        }

        /// <remarks/>
        public Spiral()
        {
            this._start = new System.Collections.Generic.List<PointType>();
            this._pi = new System.Collections.Generic.List<PointType>();
            this._end = new System.Collections.Generic.List<PointType>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        System.Nullable<double> IStationedCoordGeomElement.Length => Length;

        public double A
        {
            get
            {
                var spiralSign = this.Rot.GetSign();
                var radiusStart = this.RadiusStart.GetClothoidRadius() * spiralSign;
                var radiusEnd = this.RadiusEnd.GetClothoidRadius() * spiralSign;
                return GetParameter(radiusStart, radiusEnd, Length);
            }
        }

        public static PointType CalculateTangentIntersection(
            Point start,
            Point end,
            double startingAngleGrad,
            double endAngleGrad)
        {
            var zeroGrad = Vector3d.YAxis;
            var startVector = zeroGrad.RotateAroundNormal(Angle.FromGRAD(-startingAngleGrad).RAD, Vector3d.Up);
            var startLine = new valtenia.VectorGeometry.Line(start, startVector);
            var endVector = zeroGrad.RotateAroundNormal(Angle.FromGRAD(-endAngleGrad).RAD, Vector3d.Up);
            var endLine = new valtenia.VectorGeometry.Line(end, endVector);
            var inter = startLine.IntersectXY(endLine);
            var pointType = new PointType((InterfacePointBase) inter, true);
            return pointType;
        }

        public static double GetStartingAngleGrad(
            InterfacePointBase start,
            InterfacePointBase tangentIntersection)
        {
            var startDirection = new Vector3d(start.ToValteniaPoint(), tangentIntersection.ToValteniaPoint());

            var radians = -Vector3d.YAxis.SignedAngleUp(startDirection);
            if (radians < 0)
            {
                radians += Math.PI * 2;
            }

            return Angle.FromRAD(radians).GRAD;
        }

        public static double GetParameter(
            double startRadius,
            double endRadius,
            double length)
        {
            startRadius = Math.Abs(startRadius);
            endRadius = Math.Abs(endRadius);

            if (startRadius < 0.0001) // start radius is "infinity"
            {
                return Math.Sqrt(endRadius * length);
            }

            if (endRadius < 0.0001) // end radius is "infinity"
            {
                return Math.Sqrt(startRadius * length);
            }

            if (startRadius > endRadius)
            {
                return Math.Sqrt(length / (1 / endRadius - 1 / startRadius));
            }
            else
            {
                return Math.Sqrt(length / (1 / startRadius - 1 / endRadius));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Start")]
        public System.Collections.Generic.List<PointType> Start
        {
            get => this._start;
            private set => this._start = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified => this.Start.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PI")]
        public System.Collections.Generic.List<PointType> Pi
        {
            get => this._pi;
            private set => this._pi = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PiSpecified => this.Pi.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("End")]
        public System.Collections.Generic.List<PointType> End
        {
            get => this._end;
            private set => this._end = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified => this.End.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature
        {
            get => this._feature;
            private set => this._feature = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified => this.Feature.Count != 0;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public double Length { get; set; }

        /// <remarks/>
        [RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("radiusEnd")]
        public double RadiusEnd { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("radiusStart")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public double RadiusStart { get; set; }

        /// <remarks/>
        [RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "rot")]
        public Clockwise Rot { get; set; }

        /// <remarks/>
        [RequiredAttribute(AllowEmptyStrings = true)]
        [System.Xml.Serialization.XmlAttributeAttribute("spiType", AttributeName = "spiType")]
        public SpiralType SpiType { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("chord")]
        public double ChordValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChordValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? Chord
        {
            get => ChordValueSpecified
                ? (double?) ChordValue
                : null;
            set
            {
                ChordValue = value.GetValueOrDefault();
                ChordValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(DataType = "double", AttributeName = "constant")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double ConstantValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? Constant
        {
            get => ConstantValueSpecified
                ? (double?) ConstantValue
                : null;
            set
            {
                ConstantValue = value.GetValueOrDefault();
                ConstantValueSpecified = value.HasValue;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public System.String Desc { get; set; }

        /// <remarks/>
        [XmlAttributeAttribute(DataType = "double", AttributeName = "dirEnd")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public double DirEndValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirEndValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? DirEnd
        {
            get => DirEndValueSpecified
                ? (double?) DirEndValue
                : null;
            set
            {
                DirEndValue = value.GetValueOrDefault();
                DirEndValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "dirStart")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public double DirStartValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirStartValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? DirStart
        {
            get => DirStartValueSpecified
                ? (double?) DirStartValue
                : null;
            set
            {
                DirStartValue = value.GetValueOrDefault();
                DirStartValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public System.String Name { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "theta")]
        public double ThetaValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThetaValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? Theta
        {
            get => ThetaValueSpecified
                ? (double?) ThetaValue
                : null;
            set
            {
                ThetaValue = value.GetValueOrDefault();
                ThetaValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute(DataType = "double", AttributeName = "totalY")]
        public double TotalYValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalYValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? TotalY
        {
            get => TotalYValueSpecified
                ? (double?) TotalYValue
                : null;
            set
            {
                TotalYValue = value.GetValueOrDefault();
                TotalYValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute(DataType = "double", AttributeName = "totalX")]
        public double TotalXValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalXValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Double? TotalX
        {
            get => TotalXValueSpecified
                ? (double?) TotalXValue
                : null;
            set
            {
                TotalXValue = value.GetValueOrDefault();
                TotalXValueSpecified = value.HasValue;
            }
        }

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
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "tanLong")]
        public double TanLongValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TanLongValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? TanLong
        {
            get => TanLongValueSpecified
                ? (double?) TanLongValue
                : null;
            set
            {
                TanLongValue = value.GetValueOrDefault();
                TanLongValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "double", AttributeName = "tanShort")]
        public double TanShortValue { get; set; }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TanShortValueSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? TanShort
        {
            get => TanShortValueSpecified
                ? (double?) TanShortValue
                : null;
            set
            {
                TanShortValue = value.GetValueOrDefault();
                TanShortValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public System.String Oid { get; set; }
    }
}
