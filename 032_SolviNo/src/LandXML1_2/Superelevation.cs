namespace LandXML1_2
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Superelevation")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Superelevation")]
    public class Superelevation
    {
        public Superelevation()
        {
            this._beginRunoutSta = new List<double>();
            this._beginRunoffSta = new List<double>();
            this._fullSuperSta = new List<double>();
            this._fullSuperelev = new List<double>();
            this._runoffSta = new List<double>();
            this._startofRunoutSta = new List<double>();
            this._endofRunoutSta = new List<double>();
            this._adverseSe = new List<AdverseSeType>();
            this._feature = new List<Feature>();
        }

        private List<double> _beginRunoutSta;

        [System.Xml.Serialization.XmlElementAttribute("BeginRunoutSta")]
        public List<double> BeginRunoutSta
        {
            get
            {
                return _beginRunoutSta;
            }
            private set
            {
                _beginRunoutSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BeginRunoutStaSpecified
        {
            get
            {
                return BeginRunoutSta.Count != 0;
            }
        }

        private List<double> _beginRunoffSta;

        [System.Xml.Serialization.XmlElementAttribute("BeginRunoffSta")]
        public List<double> BeginRunoffSta
        {
            get
            {
                return _beginRunoffSta;
            }
            private set
            {
                _beginRunoffSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BeginRunoffStaSpecified
        {
            get
            {
                return BeginRunoffSta.Count != 0;
            }
        }

        private List<double> _fullSuperSta;

        [System.Xml.Serialization.XmlElementAttribute("FullSuperSta")]
        public List<double> FullSuperSta
        {
            get
            {
                return _fullSuperSta;
            }
            private set
            {
                _fullSuperSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FullSuperStaSpecified
        {
            get
            {
                return FullSuperSta.Count != 0;
            }
        }

        private List<double> _fullSuperelev;

        [System.Xml.Serialization.XmlElementAttribute("FullSuperelev")]
        public List<double> FullSuperelev
        {
            get
            {
                return _fullSuperelev;
            }
            private set
            {
                _fullSuperelev = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FullSuperelevSpecified
        {
            get
            {
                return FullSuperelev.Count != 0;
            }
        }

        private List<double> _runoffSta;

        [System.Xml.Serialization.XmlElementAttribute("RunoffSta")]
        public List<double> RunoffSta
        {
            get
            {
                return _runoffSta;
            }
            private set
            {
                _runoffSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool RunoffStaSpecified
        {
            get
            {
                return RunoffSta.Count != 0;
            }
        }

        private List<double> _startofRunoutSta;

        [System.Xml.Serialization.XmlElementAttribute("StartofRunoutSta")]
        public List<double> StartofRunoutSta
        {
            get
            {
                return _startofRunoutSta;
            }
            private set
            {
                _startofRunoutSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool StartofRunoutStaSpecified
        {
            get
            {
                return StartofRunoutSta.Count != 0;
            }
        }

        private List<double> _endofRunoutSta;

        [System.Xml.Serialization.XmlElementAttribute("EndofRunoutSta")]
        public List<double> EndofRunoutSta
        {
            get
            {
                return _endofRunoutSta;
            }
            private set
            {
                _endofRunoutSta = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EndofRunoutStaSpecified
        {
            get
            {
                return EndofRunoutSta.Count != 0;
            }
        }

        private List<AdverseSeType> _adverseSe;

        [System.Xml.Serialization.XmlElementAttribute("AdverseSE")]
        public List<AdverseSeType> AdverseSe
        {
            get
            {
                return _adverseSe;
            }
            private set
            {
                _adverseSe = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AdverseSeSpecified
        {
            get
            {
                return AdverseSe.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaStart
        {
            get
            {
                if (StaStartValueSpecified)
                {
                    return StaStartValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                StaStartValue = value.GetValueOrDefault();
                StaStartValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaEnd
        {
            get
            {
                if (StaEndValueSpecified)
                {
                    return StaEndValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                StaEndValue = value.GetValueOrDefault();
                StaEndValueSpecified = value.HasValue;
            }
        }
    }
}
