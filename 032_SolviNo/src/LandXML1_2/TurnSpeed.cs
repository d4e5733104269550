namespace LandXML1_2 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TurnSpeed", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("TurnSpeed")]
    public class TurnSpeed {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public TurnSpeed() {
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
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double StationValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
		[System.Xml.Serialization.XmlAttributeAttribute("speed")]
        public double SpeedValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool SpeedValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double? Speed
		{
			get
			{
				if (this.SpeedValueSpecified)
				{
					return this.SpeedValue;
				}
				return null;
			}
			set
			{
				this.SpeedValue = value.GetValueOrDefault();
				this.SpeedValueSpecified = value.HasValue;
			}
		}
    }
}
