namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RetWall", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RetWall")]
    [System.ComponentModel.DescriptionAttribute("The retaining wall is defined by a sequential collection of points along the wa" +
        "ll. Each point has a location (northing/easting/elevation), height of wall and o" +
        "ffset to the wall point.")]
    public class RetWall {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<RetWallPnt> _retWallPnt;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        [System.Xml.Serialization.XmlElementAttribute("RetWallPnt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<RetWallPnt> RetWallPnt {
            get {
                return this._retWallPnt;
            }
            private set {
                this._retWallPnt = value;
            }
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }

        public RetWall()
        {
            this._retWallPnt = new System.Collections.Generic.List<RetWallPnt>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RetWallPnt")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RetWallPnt")]
    [System.ComponentModel.DescriptionAttribute("A retaining wall point defined by a space delimited \"northing easting elevation" +
        "\" text value with height and offset attributes to define the wall point The hei" +
        "ght value is positive if the northing/easting/elevation point is at the bottom " +
        "of the wall, negative if the point is at the top of the wall. The offset value " +
        "is negative for left and positive for right.")]
    public class RetWallPnt : PointType3DReq {
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double Height {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("offset")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double Offset {
            get;
            set;
        }
    }
}
