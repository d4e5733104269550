using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("PassingLane", AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("PassingLane")]
    public class PassingLane
    {

        [XmlIgnore]
        private List<Feature> _feature;

        public PassingLane()
        {
            this._feature = new List<Feature>();
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get
            {
                return this._feature;
            }
            private set
            {
                this._feature = value;
            }
        }

        [XmlIgnore]
        public Boolean FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        /// <remarks/>
        [XmlAttribute("staStart")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? StaStart
        {
            get
            {
                if (this.StaStartValueSpecified)
                {
                    return StaStartValue;
                }
                return default(double?);
            }
            set
            {
                this.StaStartValue = value.GetValueOrDefault();

                this.StaStartValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("staEnd")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? StaEnd
        {
            get
            {
                if (this.StaEndValueSpecified)
                {
                    return StaEndValue;
                }
                return default(double?);
            }
            set
            {
                this.StaEndValue = value.GetValueOrDefault();

                this.StaEndValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("beginFullWidthSta")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double BeginFullWidthStaValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool BeginFullWidthStaValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? BeginFullWidthSta
        {
            get
            {
                if (this.BeginFullWidthStaValueSpecified)
                {
                    return BeginFullWidthStaValue;
                }
                return default(double?);
            }
            set
            {
                this.BeginFullWidthStaValue = value.GetValueOrDefault();

                this.BeginFullWidthStaValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("endFullWidthSta")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double EndFullWidthStaValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool EndFullWidthStaValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? EndFullWidthSta
        {
            get
            {
                if (this.EndFullWidthStaValueSpecified)
                {
                    return EndFullWidthStaValue;
                }
                return default(double?);
            }
            set
            {
                this.EndFullWidthStaValue = value.GetValueOrDefault();

                this.EndFullWidthStaValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("width")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double WidthValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool WidthValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? Width
        {
            get
            {
                if (this.WidthValueSpecified)
                {
                    return WidthValue;
                }
                return default(double?);
            }
            set
            {
                this.WidthValue = value.GetValueOrDefault();

                this.WidthValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("sideofRoad")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SideofRoadValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public SideofRoadType? SideofRoad
        {
            get
            {
                if (this.SideofRoadValueSpecified)
                {
                    return SideofRoadValue;
                }
                return default(SideofRoadType?);
            }
            set
            {
                this.SideofRoadValue = value.GetValueOrDefault();

                this.SideofRoadValueSpecified = value.HasValue;
            }
        }
    }
}
