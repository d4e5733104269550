namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [XmlIncludeAttribute(typeof(Outlet))]
    [XmlIncludeAttribute(typeof(RetWallPnt))]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("PointType3dReq")]
    public class PointType3DReq {
        
        [XmlTextAttribute()]
        [MaxLength(3)]
        public string Value {
            get;
            set;
        }
        
        [XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [XmlAttributeAttribute("code")]
        public string Code {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
         public bool StateValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if (this.StateValueSpecified)
                    return this.StateValue;
                else
                    return null;
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttributeAttribute("pntRef")]
        public string PntRef {
            get;
            set;
        }
        
        [XmlAttributeAttribute("featureRef")]
        public string FeatureRef {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("pointGeometry")]
        public PointGeometryType PointGeometryValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool PointGeometryValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public PointGeometryType? PointGeometry {
            get {
                if (this.PointGeometryValueSpecified)
                    return this.PointGeometryValue;
                else
                    return null;
            }
            set {
                this.PointGeometryValue = value.GetValueOrDefault();
                this.PointGeometryValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("DTMAttribute")]
        public DtmAttributeType DtmAttributeValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool DtmAttributeValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public DtmAttributeType? DtmAttribute {
            get {
                if (this.DtmAttributeValueSpecified)
                    return this.DtmAttributeValue;
                else
                    return null;
            }
            set {
                this.DtmAttributeValue = value.GetValueOrDefault();
                this.DtmAttributeValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("timeStamp", DataType="dateTime")]
        public System.DateTime TimeStampValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool TimeStampValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public System.DateTime? TimeStamp {
            get {
                if (this.TimeStampValueSpecified)
                    return this.TimeStampValue;
                else
                    return null;
            }
            set {
                this.TimeStampValue = value.GetValueOrDefault();
                this.TimeStampValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("role")]
        public SurveyRoleType RoleValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool RoleValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public SurveyRoleType? Role {
            get {
                if (this.RoleValueSpecified)
                    return this.RoleValue;
                else
                    return null;
            }
            set {
                this.RoleValue = value.GetValueOrDefault();
                this.RoleValueSpecified = value.HasValue;
            }
        }
    }
}
