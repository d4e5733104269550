namespace LandXML1_2 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TurnLane", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("TurnLane")]
    public class TurnLane {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public TurnLane() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStartValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StaStartValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? StaStart
		{
			get
			{
				if (this.StaStartValueSpecified)
				{
					return this.StaStartValue;
				}
				return null;
			}
			set
			{
				this.StaStartValue = value.GetValueOrDefault();
				this.StaStartValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StaEndValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? StaEnd
		{
			get
			{
				if (this.StaEndValueSpecified)
				{
					return this.StaEndValue;
				}
				return null;
			}
			set
			{
				this.StaEndValue = value.GetValueOrDefault();
				this.StaEndValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("beginFullWidthSta")]
        public double BeginFullWidthStaValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BeginFullWidthStaValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? BeginFullWidthSta
		{
			get
			{
				if (this.BeginFullWidthStaValueSpecified)
				{
					return this.BeginFullWidthStaValue;
				}
				return null;
			}
			set
			{
				this.BeginFullWidthStaValue = value.GetValueOrDefault();
				this.BeginFullWidthStaValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("width")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WidthValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool WidthValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? Width
		{
			get
			{
				if (this.WidthValueSpecified)
				{
					return this.WidthValue;
				}
				return null;
			}
			set
			{
				this.WidthValue = value.GetValueOrDefault();
				this.WidthValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool SideofRoadValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public SideofRoadType? SideofRoad
		{
			get
			{
				if (this.SideofRoadValueSpecified)
				{
					return this.SideofRoadValue;
				}
				return null;
			}
			set
			{
				this.SideofRoadValue = value.GetValueOrDefault();
				this.SideofRoadValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("type")]
        public TurnLaneType TypeValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TypeValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public TurnLaneType? Type
		{
			get
			{
				if (this.TypeValueSpecified)
				{
					return this.TypeValue;
				}
				return null;
			}
			set
			{
				this.TypeValue = value.GetValueOrDefault();
				this.TypeValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("taperType")]
        public LaneTaperType TaperTypeValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool TaperTypeValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public LaneTaperType? TaperType
		{
			get
			{
				if (this.TaperTypeValueSpecified)
				{
					return this.TaperTypeValue;
				}
				return null;
			}
			set
			{
				this.TaperTypeValue = value.GetValueOrDefault();
				this.TaperTypeValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("taperTangentLength")]
        public double TaperTangentLengthValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TaperTangentLengthValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? TaperTangentLength
		{
			get
			{
				if (this.TaperTangentLengthValueSpecified)
				{
					return this.TaperTangentLengthValue;
				}
				return null;
			}
			set
			{
				this.TaperTangentLengthValue = value.GetValueOrDefault();
				this.TaperTangentLengthValueSpecified = value.HasValue;
			}
		}
    }
}
