namespace LandXML1_2
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Each Struct within a Structs collection element must have a unique "name" attribute. The structure type is determined by the existance of one of the following elements: CircStruct or RectStruct. The Center element will contain the "north east" coordinate text value or a CgPoint "refPnt" attribute. Each Invert element contains a "refPipe" attribute to reference a Pipe element "name"
    /// </summary>
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Struct")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Struct")]
    [System.ComponentModel.Description("Each Struct within a Structs collection element must have a unique \"name\" attribute. The structure type is determined by the existance of one of the following elements: CircStruct or RectStruct. The Center element will contain the \"north east\" coordinate text value or a CgPoint \"refPnt\" attribute. Each Invert element contains a \"refPipe\" attribute to reference a Pipe element \"name\"")]
    public class Struct
    {
        public Struct()
        {
            this._center = new List<PointType>();
            this._inletStruct = new List<Feature>();
            this._outletStruct = new List<Feature>();
            this._connection = new List<Feature>();
            this._invert = new List<Invert>();
            this._feature = new List<Feature>();
        }

        private List<PointType> _center;

        [System.Xml.Serialization.XmlElementAttribute("Center")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<PointType> Center
        {
            get
            {
                return _center;
            }
            private set
            {
                _center = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CircStruct")]
        public CircStruct CircStruct { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RectStruct")]
        public RectStruct RectStruct { get; set; }

        private List<Feature> _inletStruct;

        [System.Xml.Serialization.XmlArrayAttribute("InletStruct")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature")]
        public List<Feature> InletStruct
        {
            get
            {
                return _inletStruct;
            }
            private set
            {
                _inletStruct = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool InletStructSpecified
        {
            get
            {
                return InletStruct.Count != 0;
            }
        }

        private List<Feature> _outletStruct;

        [System.Xml.Serialization.XmlArrayAttribute("OutletStruct")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature")]
        public List<Feature> OutletStruct
        {
            get
            {
                return _outletStruct;
            }
            private set
            {
                _outletStruct = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool OutletStructSpecified
        {
            get
            {
                return OutletStruct.Count != 0;
            }
        }

        private List<Feature> _connection;

        [System.Xml.Serialization.XmlArrayAttribute("Connection")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature")]
        public List<Feature> Connection
        {
            get
            {
                return _connection;
            }
            private set
            {
                _connection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ConnectionSpecified
        {
            get
            {
                return Connection.Count != 0;
            }
        }

        private List<Invert> _invert;

        [System.Xml.Serialization.XmlElementAttribute("Invert")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<Invert> Invert
        {
            get
            {
                return _invert;
            }
            private set
            {
                _invert = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StructFlow")]
        public StructFlow StructFlow { get; set; }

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

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("elevRim")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ElevRimValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ElevRimValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ElevRim
        {
            get
            {
                if (ElevRimValueSpecified)
                {
                    return ElevRimValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ElevRimValue = value.GetValueOrDefault();
                ElevRimValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("elevSump")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ElevSumpValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ElevSumpValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ElevSump
        {
            get
            {
                if (ElevSumpValueSpecified)
                {
                    return ElevSumpValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ElevSumpValue = value.GetValueOrDefault();
                ElevSumpValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid { get; set; }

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
                if (StateValueSpecified)
                {
                    return StateValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                StateValue = value.GetValueOrDefault();
                StateValueSpecified = value.HasValue;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="StructFlow")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("StructFlow")]
    public class StructFlow
    {
        public StructFlow()
        {
            this._feature = new List<Feature>();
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

        [System.Xml.Serialization.XmlAttributeAttribute("lossIn")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double LossIn { get; set; }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("lossOut")]
        public double LossOut { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("hglIn")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HglInValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HglInValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? HglIn
        {
            get
            {
                if (HglInValueSpecified)
                {
                    return HglInValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                HglInValue = value.GetValueOrDefault();
                HglInValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("hglOut")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HglOutValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HglOutValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? HglOut
        {
            get
            {
                if (HglOutValueSpecified)
                {
                    return HglOutValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                HglOutValue = value.GetValueOrDefault();
                HglOutValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("localDepression")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double LocalDepressionValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool LocalDepressionValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? LocalDepression
        {
            get
            {
                if (LocalDepressionValueSpecified)
                {
                    return LocalDepressionValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                LocalDepressionValue = value.GetValueOrDefault();
                LocalDepressionValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("slopeSurf")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SlopeSurfValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SlopeSurfValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? SlopeSurf
        {
            get
            {
                if (SlopeSurfValueSpecified)
                {
                    return SlopeSurfValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SlopeSurfValue = value.GetValueOrDefault();
                SlopeSurfValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("slopeGutter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SlopeGutterValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SlopeGutterValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? SlopeGutter
        {
            get
            {
                if (SlopeGutterValueSpecified)
                {
                    return SlopeGutterValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SlopeGutterValue = value.GetValueOrDefault();
                SlopeGutterValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("widthGutter")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WidthGutterValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool WidthGutterValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? WidthGutter
        {
            get
            {
                if (WidthGutterValueSpecified)
                {
                    return WidthGutterValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                WidthGutterValue = value.GetValueOrDefault();
                WidthGutterValueSpecified = value.HasValue;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Structs")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Structs")]
    public class Structs
    {
        public Structs()
        {
            this._struct = new List<Struct>();
            this._feature = new List<Feature>();
        }

        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        [System.Xml.Serialization.XmlElementAttribute("Units")]
        public Units Units { get; set; }

        private List<Struct> _struct;

        [System.Xml.Serialization.XmlElementAttribute("Struct")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<Struct> Struct
        {
            get
            {
                return _struct;
            }
            private set
            {
                _struct = value;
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
    }
}
