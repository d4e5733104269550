namespace LandXML1_2 {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Volume", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Volume")]
    public class Volume {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public Volume() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StationValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StationValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? Station
		{
			get
			{
				if (this.StationValueSpecified)
				{
					return this.StationValue;
				}
				return null;
			}
			set
			{
				this.StationValue = value.GetValueOrDefault();
				this.StationValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("legNumber")]
        public int LegNumberValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool LegNumberValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int? LegNumber
		{
			get
			{
				if (this.LegNumberValueSpecified)
				{
					return this.LegNumberValue;
				}
				return null;
			}
			set
			{
				this.LegNumberValue = value.GetValueOrDefault();
				this.LegNumberValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("turnPercent")]
        public double TurnPercentValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool TurnPercentValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? TurnPercent
		{
			get
			{
				if (this.TurnPercentValueSpecified)
				{
					return this.TurnPercentValue;
				}
				return null;
			}
			set
			{
				this.TurnPercentValue = value.GetValueOrDefault();
				this.TurnPercentValueSpecified = value.HasValue;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlAttributeAttribute("percentTrucks")]
        public double PercentTrucksValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool PercentTrucksValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? PercentTrucks
		{
			get
			{
				if (this.PercentTrucksValueSpecified)
				{
					return this.PercentTrucksValue;
				}
				return null;
			}
			set
			{
				this.PercentTrucksValue = value.GetValueOrDefault();
				this.PercentTrucksValueSpecified = value.HasValue;
			}
		}
    }
}
