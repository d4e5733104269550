namespace LandXML1_2
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Speeds")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Speeds")]
    public class Speeds
    {
        public Speeds()
        {
            this._designSpeed = new List<DesignSpeed>();
            this._designSpeed85Th = new List<DesignSpeed85Th>();
            this._postedSpeed = new List<PostedSpeed>();
            this._feature = new List<Feature>();
        }

        private List<DesignSpeed> _designSpeed;

        [System.Xml.Serialization.XmlElementAttribute("DesignSpeed")]
        public List<DesignSpeed> DesignSpeed
        {
            get
            {
                return _designSpeed;
            }
            private set
            {
                _designSpeed = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DesignSpeedSpecified
        {
            get
            {
                return DesignSpeed.Count != 0;
            }
        }

        private List<DesignSpeed85Th> _designSpeed85Th;

        [System.Xml.Serialization.XmlElementAttribute("DesignSpeed85th")]
        public List<DesignSpeed85Th> DesignSpeed85Th
        {
            get
            {
                return _designSpeed85Th;
            }
            private set
            {
                _designSpeed85Th = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DesignSpeed85ThSpecified
        {
            get
            {
                return DesignSpeed85Th.Count != 0;
            }
        }

        private List<PostedSpeed> _postedSpeed;

        [System.Xml.Serialization.XmlElementAttribute("PostedSpeed")]
        public List<PostedSpeed> PostedSpeed
        {
            get
            {
                return _postedSpeed;
            }
            private set
            {
                _postedSpeed = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PostedSpeedSpecified
        {
            get
            {
                return PostedSpeed.Count != 0;
            }
        }

        private List<Feature> _feature;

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

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified
        {
            get
            {
                return Feature.Count != 0;
            }
        }
    }

    /// <summary>
    /// A cant speed-only station. The “station” is a required double that is internal station value. The “speed” is an optional double that is the design speed. This value is in kmph or mph depending upon the units.
    /// </summary>
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="SpeedStation")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SpeedStation")]
    [System.ComponentModel.Description("A cant speed-only station. The “station” is a required double that is internal station value. The “speed” is an optional double that is the design speed. This value is in kmph or mph depending upon the units.")]
    public class SpeedStation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeedStation"/> class.
        /// </summary>
        public SpeedStation()
        {
        }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double Station { get; set; }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        public double Speed { get; set; }
    }

    /// <summary>
    /// The "staInternal" value identifies the location of the station equation. It is the station value with no equations applied (staStart + dist). "staAhead" is the new station value and "staIncrement" indicates whether or not the station values increase or decrease.
    /// </summary>
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="StaEquation")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("StaEquation")]
    [System.ComponentModel.Description("The \"staInternal\" value identifies the location of the station equation. It is the station value with no equations applied (staStart + dist). \"staAhead\" is the new station value and \"staIncrement\" indicates whether or not the station values increase or decrease.")]
    public class StaEquation
    {
        public StaEquation()
        {
            this._feature = new List<Feature>();
        }

        private List<Feature> _feature;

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

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified
        {
            get
            {
                return Feature.Count != 0;
            }
        }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("staAhead")]
        public double StaAhead { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("staBack")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaBackValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaBackValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaBack
        {
            get
            {
                if (StaBackValueSpecified)
                {
                    return StaBackValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                StaBackValue = value.GetValueOrDefault();
                StaBackValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("staInternal")]
        public double StaInternal { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("staIncrement")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StationIncrementDirectionType StaIncrementValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaIncrementValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StationIncrementDirectionType? StaIncrement
        {
            get
            {
                if (StaIncrementValueSpecified)
                {
                    return StaIncrementValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                StaIncrementValue = value.GetValueOrDefault();
                StaIncrementValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }
}
