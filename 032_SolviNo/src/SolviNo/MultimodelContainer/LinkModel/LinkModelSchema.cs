#pragma warning disable 1591

namespace solvino.MultimodelContainer.LinkModel {
    /// <summary>
    /// The root element of a link model document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LinkModel_Type")]
    [System.Xml.Serialization.XmlRootAttribute("LinkModel")]
    [System.ComponentModel.DescriptionAttribute("This is the root element of a link model document.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkModelType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LinkType> _link;

        /// <summary>
        /// Constructor
        /// </summary>
        public LinkModelType() {
            this._link = new System.Collections.Generic.List<LinkType>();
        }

        /// <summary>
        /// A link interrelates minimum 2 elements from minimum 2 application models.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        [System.ComponentModel.DescriptionAttribute("A link interrelates minimum 2 elements from minimum 2 application models.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<LinkType> Link {
            get {
                return this._link;
            }
            private set {
                this._link = value;
            }
        }
        
        /// <summary>
        /// Version of this Schema. It must correspond to the version path segment of this target namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("formatVersion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Version of this Schema. It must correspond to the version path segment of this targe" +
            "t namespace.")]
        public LinkModelTypeFormatVersion FormatVersion {
            get;
            set;
        }
    }
    
    /// <summary>
    /// This is the Version of the LinkModel Document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multimodel.info/LinkModel_Schema/1.0.0")]
    [System.ComponentModel.Description("Version of this Schema. It must correspond to the version path segment of this target " +
        "namespace.")]
    public enum LinkModelTypeFormatVersion {
        
        /// <summary>
        /// The link model version "1.0.0" is defined by this standard.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The link model version \"1.0.0\" is defined by this standard.")]
        [System.Xml.Serialization.XmlEnumAttribute("1.0.0")]
        Item100,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.0.0")]
        Item200,
    }
    
    /// <summary>
    /// A multi valued relation between data elements of those application models, which are available in the parent multi-model container.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Link_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<RelatumType> _relatum;

        /// <summary>
        /// Constructor
        /// </summary>
        public LinkType() {
            this._relatum = new System.Collections.Generic.List<RelatumType>();
        }

        /// <summary>
        /// Relatum is the representation of one data element from an arbitrary application model, which is part of a multi valued relation: the link.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Relatum")]
        [System.ComponentModel.DescriptionAttribute("Relatum is the representation of one data element from an arbitrary application mode" +
            "l, which is part of a multi valued relation: the link.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<RelatumType> Relatum {
            get {
                return this._relatum;
            }
            private set {
                this._relatum = value;
            }
        }
    }
    
    /// <summary>
    /// Base type of all link model elements that may carry meta data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelatumType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinkModelType))]
    [System.Xml.Serialization.XmlTypeAttribute("MetaData_Type")]
    [System.Xml.Serialization.XmlRootAttribute("MetaData_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MetaType> _metaData;

        /// <summary>
        /// Constructor
        /// </summary>
        public MetaDataType() {
            this._metaData = new System.Collections.Generic.List<MetaType>();
        }

        /// <summary>
        /// Optional collection of meta data for a certain element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("MetaData")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Meta")]
        [System.ComponentModel.DescriptionAttribute("Optional collection of meta data for a certain element.")]
        public System.Collections.Generic.List<MetaType> MetaData {
            get {
                return this._metaData;
            }
            private set {
                this._metaData = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetaDataSpecified {
            get {
                return (this.MetaData.Count != 0);
            }
        }
    }
    
    /// <summary>
    /// A element which may be linked and rated by others.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Relatum_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelatumType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<RelatumTypeRate> _rate;

        /// <summary>
        /// Constructor
        /// </summary>
        public RelatumType() {
            this._rate = new System.Collections.Generic.List<RelatumTypeRate>();
        }

        /// <summary>
        /// Optional rating, quantification or weighing of this relatum against others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Rate")]
        [System.ComponentModel.DescriptionAttribute("Optional rating, quantification or weighing of this relatum against others. The occu" +
            "rence and semantics of rates are externally defined in an application area docume" +
            "nt (multi-model domain).")]
        public System.Collections.Generic.List<RelatumTypeRate> Rate {
            get {
                return this._rate;
            }
            private set {
                this._rate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateSpecified {
            get {
                return (this.Rate.Count != 0);
            }
        }
        
        /// <summary>
        /// Mandatory ID of the application model's data element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DescriptionAttribute("Mandatory ID of the application model\'s data element.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Mandatory reference to the application model ID of this relatum in the parent multi-model container document. To keep link document sizes as small as possible, this attribute name is just a single letter.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("m")]
        [System.ComponentModel.DescriptionAttribute("Mandatory reference to the application model ID of this relatum in the parent mult" +
            "i-model container document. To keep link document sizes as small as possible, th" +
            "is attribute name is just a single letter.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string M {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the data format ID of this relatum in the parent multi-model container document. If there are more than one data formats of the application model, then this information is mandatory, otherwise it is optional. To keep link document sizes as small as possible, this attribute name is just a single letter.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("f")]
        [System.ComponentModel.DescriptionAttribute("Reference to the data format ID of this relatum in the parent multi-model contain" +
            "er document. If there are more than one data formats of the application model, " +
            "then this information is mandatory, otherwise it is optional. To keep link docum" +
            "ent sizes as small as possible, this attribute name is just a single letter.")]
        public string F {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the data resource ID of this relatum in the parent multi-model container document. If there are more than one data resources of the application model and the element IDs are not guaranteed to be unique over all these data resources (thus the IDs are only unique within each resource), then this information is mandatory, otherwise it is optional. To keep link document sizes as small as possible, this attribute name is just a single letter.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("r")]
        [System.ComponentModel.DescriptionAttribute("Reference to the data resource ID of this relatum in the parent multi-model conta" +
            "iner document. If there are more than one data resources of the application mode" +
            "l and the element IDs are not guaranteed to be unique over all these data resour" +
            "ces (thus the IDs are only unique within each resource), then this information i" +
            "s mandatory, otherwise it is optional. To keep link document sizes as small as p" +
            "ossible, this attribute name is just a single letter.")]
        public string R {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Meta data entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Meta_Type")]
    [System.Xml.Serialization.XmlRootAttribute("Meta_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MetaType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _t = "xs:string";

        /// <summary>
        /// Constructor
        /// </summary>
        public MetaType() {
        }
        
        /// <summary>
        /// Key of this meta data entry. To keep link document sizes as small as possible, this attribute name is just a single letter. If a category is defined for this entry, the key must be unique within those entries of this MetaData collection, which have the same category. Otherwise the entry belongs to the virtual **anonymous** category and the key must be unique within all the **anonymous** category entries of this MetaData collection.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("k")]
        [System.ComponentModel.DescriptionAttribute("Key of this meta data entry. To keep link document sizes as small as possible, thi" +
            "s attribute name is just a single letter. If a category is defined for this entr" +
            "y, the key must be unique within those entries of this MetaData collection, whic" +
            "h have the same category. Otherwise the entry belongs to the virtual **anonymous" +
            "** category and the key must be unique within all the **anonymous** category ent" +
            "ries of this MetaData collection.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string K {
            get;
            set;
        }
        
        /// <summary>
        /// Data value of this meta data entry. To keep link document sizes as small as possible, this attribute name is just a single letter. If a type is defined for this entry, the value must be in a format which corresponds to the given type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("v")]
        [System.ComponentModel.DescriptionAttribute("Data value of this meta data entry. To keep link document sizes as small as possi" +
            "ble, this attribute name is just a single letter. If a type is defined for this" +
            " entry, the value must be in a format which corresponds to the given type.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string V {
            get;
            set;
        }
        
        /// <summary>
        /// The optional data type of this meta data entry. To keep link document sizes as small as possible, this attribute name is just a single letter. If no type is given, values shall be treated as Strings. If a type is defined for this entry, the value must be in a format which corresponds to the given type. Valid meta data types are externally defined in an application area document (multi-model domain). If no other agreement is made, type names, their semantics and the corresponding formats must conform to the XSD-built in types. See http://www.w3.org/TR/xmlschema-2/#built-in-datatypes
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("xs:string")]
        [System.Xml.Serialization.XmlAttributeAttribute("t")]
        [System.ComponentModel.DescriptionAttribute("The optional data type of this meta data entry. To keep link document sizes as s" +
            "mall as possible, this attribute name is just a single letter. If no type is giv" +
            "en, values shall be treated as Strings. If a type is defined for this entry, the" +
            " value must be in a format which corresponds to the given type. Valid meta data" +
            " types are externally defined in an application area document (multi-model domai" +
            "n). If no other agreement is made, type names, their semantics and the correspon" +
            "ding formats must conform to the XSD-built in types. See http://www.w3.org/TR/xml" +
            "schema-2/#built-in-datatypes")]
        public string T {
            get {
                return this._t;
            }
            set {
                this._t = value;
            }
        }
        
        /// <summary>
        /// Optional category of this meta data entry. To keep link document sizes as small as possible, this attribute name is just a single letter. Categories group meta data entries. Their work as a namespace for their keys. If no category is given, the entry belongs to the virtual **anonymous** category. Meta data categories are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("c")]
        [System.ComponentModel.DescriptionAttribute("Optional category of this meta data entry. To keep link document sizes as small as" +
            " possible, this attribute name is just a single letter. Categories group meta da" +
            "ta entries. Their work as a namespace for their keys. If no category is given, t" +
            "he entry belongs to the virtual **anonymous** category. Meta data categories are" +
            " externally defined in an application area document (multi-model domain).")]
        public string C {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Optional rating, quantification or weighing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RelatumTypeRate", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelatumTypeRate {
        
        /// <summary>
        /// Constructor
        /// </summary>
        public RelatumTypeRate() {
        }
        
        /// <summary>
        /// Type of this rate. To keep link document sizes as small as possible, this attribute name is just a single letter. The type identifies the kind of this rate, e. g. amount factor. Valid rate type identifiers are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("t")]
        [System.ComponentModel.DescriptionAttribute("Type of this rate. To keep link document sizes as small as possible, this attribut" +
            "e name is just a single letter. The type identifies the kind of this rate, e. g." +
            " amount factor. Valid rate type identifiers are externally defined in an applica" +
            "tion area document (multi-model domain).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string T {
            get;
            set;
        }
        
        /// <summary>
        /// Value of this rate. To keep link document sizes as small as possible, this attribute name is just a single letter. The value is the data - the qualitative or quantitative amount or specification - of this rate, e. g. a numeric factor, a boolean flag or a date. Valid values of a certain type are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("v")]
        [System.ComponentModel.DescriptionAttribute("Value of this rate. To keep link document sizes as small as possible, this attribu" +
            "te name is just a single letter. The value is the data - the qualitative or quan" +
            "titative amount or specification - of this rate, e. g. a numeric factor, a bool" +
            "ean flag or a date. Valid values of a certain type are externally defined in an " +
            "application area document (multi-model domain).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string V {
            get;
            set;
        }
        
        /// <summary>
        /// Target application model of this rate. To keep link document sizes as small as possible, this attribute name is just a single letter. The reference to an ID of an application model which this rate refers to. Valid values of a certain type are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("m")]
        [System.ComponentModel.DescriptionAttribute("Target application model of this rate. To keep link document sizes as small as po" +
            "ssible, this attribute name is just a single letter. The reference to an ID of a" +
            "n application model which this rate refers to. Valid values of a certain type ar" +
            "e externally defined in an application area document (multi-model domain).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string M {
            get;
            set;
        }
    }
}

#pragma warning restore 1591
