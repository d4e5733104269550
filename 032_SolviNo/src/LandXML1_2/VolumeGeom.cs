namespace LandXML1_2 {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VolumeGeom", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("VolumeGeom")]
    [System.ComponentModel.DescriptionAttribute("Defines the properties of 3Dcoordinate Geometry Collection")]
    public class VolumeGeom {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CoordGeom> _coordGeom;

        public VolumeGeom() {
            this._coordGeom = new System.Collections.Generic.List<CoordGeom>();
        }

        [System.Xml.Serialization.XmlElementAttribute("CoordGeom")]
        public System.Collections.Generic.List<CoordGeom> CoordGeom {
            get {
                return this._coordGeom;
            }
            private set {
                this._coordGeom = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordGeomSpecified {
            get {
                return (this.CoordGeom.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("state")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool StateValueSpecified { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public StateType? State
		{
			get
			{
				if (this.StateValueSpecified)
				{
					return this.StateValue;
				}
				return null;
			}
			set
			{
				this.StateValue = value.GetValueOrDefault();
				this.StateValueSpecified = value.HasValue;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid { get; set; }
    }
}
