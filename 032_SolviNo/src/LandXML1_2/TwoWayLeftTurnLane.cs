namespace LandXML1_2 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TwoWayLeftTurnLane", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("TwoWayLeftTurnLane")]
    public class TwoWayLeftTurnLane {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public TwoWayLeftTurnLane() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEndValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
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

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("endFullWidthSta")]
        public double EndFullWidthStaValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool EndFullWidthStaValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? EndFullWidthSta
		{
			get
			{
				if (this.EndFullWidthStaValueSpecified)
				{
					return this.EndFullWidthStaValue;
				}
				return null;
			}
			set
			{
				this.EndFullWidthStaValue = value.GetValueOrDefault();
				this.EndFullWidthStaValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("startOffset")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StartOffsetValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StartOffsetValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? StartOffset
		{
			get
			{
				if (this.StartOffsetValueSpecified)
				{
					return this.StartOffsetValue;
				}
				return null;
			}
			set
			{
				this.StartOffsetValue = value.GetValueOrDefault();
				this.StartOffsetValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("endOffset")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EndOffsetValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EndOffsetValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? EndOffset
		{
			get
			{
				if (this.EndOffsetValueSpecified)
				{
					return this.EndOffsetValue;
				}
				return null;
			}
			set
			{
				this.EndOffsetValue = value.GetValueOrDefault();
				this.EndOffsetValueSpecified = value.HasValue;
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

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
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
    }
}
