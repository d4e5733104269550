using System.Xml.Serialization;
using System.Collections.Generic;

namespace LandXML1_2 {
    
    
    /// <summary>
    ///  A sequential list of Line and/or Curve and/or Spiral elements. After the
    ///                                            sequential list of elements an optional vertical
    ///                                            geometry may be defined as a profile, which may be
    ///                                            as simple as a list of PVIs (point to point 3D
    ///                                            line string).
    ///             </summary>
    [System.ComponentModel.DescriptionAttribute("A sequential list of Line and/or Curve and/or Spiral elements. After the sequential list of elements an optional vertical geometry may be defined as a profile, which may be as simple as a list of PVIs (point to point 3D line string).")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CoordGeom", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CoordGeom")]
    public class CoordGeom {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Feature> _feature;
        
        public CoordGeom() {
            this.Elements = new List<object>();
            this._feature = new List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("IrregularLine", typeof(IrregularLine))]
        [System.Xml.Serialization.XmlElementAttribute("Spiral", typeof(Spiral))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(Line))]
        [System.Xml.Serialization.XmlElementAttribute("Chain", typeof(Chain))]
        [System.Xml.Serialization.XmlElementAttribute("Curve", typeof(Curve))]
        public List<object> Elements { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public List<Feature> Feature {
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

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return new System.Nullable<StateType>();
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid { get; set; }
    }
}
