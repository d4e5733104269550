#pragma warning disable 1591

namespace CalleVia {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericEntityListType", Namespace="CalleVia")]
    public class GenericEntityListType : IEntityContainer {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List< BaseGeometryType> _geometrySub;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CompositeType> _composite;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List< EntityGroupType> _group;

        /// <remarks/>
        public GenericEntityListType()
        {
            this._geometrySub = new System.Collections.Generic.List<BaseGeometryType>();
            this._composite = new System.Collections.Generic.List<CompositeType>();
            this._group = new System.Collections.Generic.List< EntityGroupType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GeometrySub")]
        [System.Xml.Serialization.XmlElementAttribute("IndexedGeometry", typeof(IndexedGeometryType), Namespace="CalleVia")]
        [System.Xml.Serialization.XmlElementAttribute("PointCollection", typeof(PointGeometryType), Namespace="CalleVia")]
        public System.Collections.Generic.List< BaseGeometryType> GeometrySub {
            get {
                return this._geometrySub;
            }
            set {
                this._geometrySub = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeometrySubSpecified {
            get {
                return (((this.GeometrySub != null) 
                            && (this.GeometrySub.Count != 0)));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Composite")]
        public System.Collections.Generic.List<CompositeType> Composite {
            get {
                return this._composite;
            }
            set {
                this._composite = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompositeSpecified {
            get {
                if ((this.Composite != null)) {
                    return (this.Composite.Count != 0);
                }
                return false;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Group")]
        public System.Collections.Generic.List< EntityGroupType> Group {
            get {
                return this._group;
            }
            set {
                this._group = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupSpecified {
            get {
                if ((this.Group != null)) {
                    return (this.Group.Count != 0);
                }
                return false;
            }
        }

        public System.Collections.Generic.IEnumerable< EntityType> GetEntities()
        {
            if (this.GeometrySubSpecified)
                foreach (var c in this.GeometrySub)
                    yield return c;

            if (this.CompositeSpecified)
            { 
                foreach (var c in this.Composite)
                { 
                    yield return c;
                    foreach (var s in c.GetEntities())
                        yield return s;
                }
            }
            if (this.GroupSpecified)
            {
                foreach (var c in this.Group)
                {
                    yield return c;
                    foreach (var s in c.GetEntities())
                        yield return s;
                }
            }

            

        }

    }
}

#pragma warning restore 1591
