#pragma warning disable 1591

namespace solvino.MultimodelContainer.MmContainer {
    /// <summary>
    /// A multi-model container.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("MultiModel")]
    [System.Xml.Serialization.XmlTypeAttribute("MultiModel_Type")]
    [System.ComponentModel.DescriptionAttribute("The Root element of a multi-model container.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MultiModelType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ApplicationModelType> _applicationModels;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LinkModelType> _linkModels;

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiModelType() {
            this._applicationModels = new System.Collections.Generic.List<ApplicationModelType>();
            this._linkModels = new System.Collections.Generic.List<LinkModelType>();
        }

        /// <summary>
        /// Collection of application models. Always present with minimum 1 entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("ApplicationModels")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ApplicationModel")]
        [System.ComponentModel.DescriptionAttribute("Collection of application models. Always present with minimum 1 entry.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<ApplicationModelType> ApplicationModels {
            get {
                return this._applicationModels;
            }
            private set {
                this._applicationModels = value;
            }
        }

        /// <summary>
        /// Optional collection of link models.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("LinkModels")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LinkModel")]
        [System.ComponentModel.DescriptionAttribute("Optional collection of link models.")]
        public System.Collections.Generic.List<LinkModelType> LinkModels {
            get {
                return this._linkModels;
            }
            private set {
                this._linkModels = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkModelsSpecified {
            get {
                return (this.LinkModels.Count != 0);
            }
        }
        
        /// <summary>
        /// This is the Universal Unique Identifier of the Multi-Model Container. It conforms to the Internet Engineering Task Force (IETF) RFC 4122. See https://tools.ietf.org/html/rfc4122
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("uuid")]
        [System.ComponentModel.DescriptionAttribute("This is the Universal Unique Identifier of the Multi-Model Container. It conforms to" +
            " the Internet Engineering Task Force (IETF) RFC 4122. See https://tools.ietf.org/" +
            "html/rfc4122")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Uuid {
            get;
            set;
        }
        
        /// <summary>
        /// Version of this Schema. It must correspond to the version path segment of this target namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("formatVersion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Version of this Schema. It must correspond to the version path segment of this targe" +
            "t namespace.")]
        public MultiModelTypeFormatVersion FormatVersion {
            get;
            set;
        }
        
        /// <summary>
        /// Application area of the multi-model, e. g. tender and bid. The provided URI should - but not have to - point to a public document that describes the application area in detail, especially the semantics and constraints of allowed application models, their data formats, the structure and location of the data element's IDs as well as the multiplicity and semantics of links and their rates. When a private aplication area is used, the provided URI must be distinct from other existing - notably public standards - application area URIs.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("mmDomain")]
        [System.ComponentModel.DescriptionAttribute("Application area of the multi-model, e. g. tender and bid. The provided URI shoul" +
            "d - but not have to - point to a public document that describes the application" +
            " area in detail, especially the semantics and constraints of allowed application" +
            " models, their data formats, the structure and location of the data element\'s ID" +
            "s as well as the multiplicity and semantics of links and their rates. When a priv" +
            "ate aplication area is used, the provided URI must be distinct from other existin" +
            "g - notably public standards - application area URIs.")]
        public string MmDomain {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Base type of all elements that may carry meta data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataRessourceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ModelDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationModelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinkModelType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiModelType))]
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
    /// Meta data entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Meta_Type")]
    [System.Xml.Serialization.XmlRootAttribute("Meta_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MetaType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _type = "xs:string";

        /// <summary>
        /// Constructor
        /// </summary>
        public MetaType() {
        }
        
        /// <summary>
        /// Key of this meta data entry. If a category is defined for this entry, the key must be unique within those entries of this MetaData collection, which have the same category. Otherwise the entry belongs to the virtual **anonymous** category and the key must be unique within all the **anonymous** category entries of this MetaData collection.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("key")]
        [System.ComponentModel.DescriptionAttribute("Key of this meta data entry. If a category is defined for this entry, the key must" +
            " be unique within those entries of this MetaData collection, which have the same" +
            " category. Otherwise the entry belongs to the virtual **anonymous** category and" +
            " the key must be unique within all the **anonymous** category entries of this Me" +
            "taData collection.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Key {
            get;
            set;
        }
        
        /// <summary>
        /// Data value of this meta data entry. If a type is defined for this entry, the value must be in a format which corresponds to the given type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        [System.ComponentModel.DescriptionAttribute("Data value of this meta data entry. If a type is defined for this entry, the valu" +
            "e must be in a format which corresponds to the given type.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Value {
            get;
            set;
        }
        
        /// <summary>
        /// The optional data type of this meta data entry. If no type is given, values shall be treated as strings. If a type is defined for this entry, the value must be in a format which corresponds to the given type. Valid meta data types are externally defined in an application area document (multi-model domain). If no other agreement is made, type names, their semantics and the corresponding formats must conform to the XSD-built in types. See http://www.w3.org/TR/xmlschema-2/#built-in-datatypes
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("xs:string")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("The optional data type of this meta data entry. If no type is given, values shal" +
            "l be treated as strings. If a type is defined for this entry, the value must be" +
            " in a format which corresponds to the given type. Valid meta data types are exte" +
            "rnally defined in an application area document (multi-model domain). If no other" +
            " agreement is made, type names, their semantics and the corresponding formats mu" +
            "st conform to the XSD-built in types. See http://www.w3.org/TR/xmlschema-2/#built" +
            "-in-datatypes")]
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// Optional category of this meta data entry. Categories group meta data entries. Their work as a namespace for their keys. If no category is given, the entry belongs to the virtual **anonymous** category. Meta data categories are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("category")]
        [System.ComponentModel.DescriptionAttribute("Optional category of this meta data entry. Categories group meta data entries. " +
            "Their work as a namespace for their keys. If no category is given, the entry belo" +
            "ngs to the virtual **anonymous** category. Meta data categories are externally d" +
            "efined in an application area document (multi-model domain).")]
        public string Category {
            get;
            set;
        }
    }
    
    /// <summary>
    /// An application model with its available data format representations.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ApplicationModel_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ApplicationModelType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ModelDataType> _modelData;

        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationModelType() {
            this._modelData = new System.Collections.Generic.List<ModelDataType>();
        }

        /// <summary>
        /// Each application model may be represented by different, alternative data formats which contain semantically identical data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ModelData")]
        [System.ComponentModel.DescriptionAttribute("Each application model may be represented by different, alternative data formats w" +
            "hich contain semantically identical data.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<ModelDataType> ModelData {
            get {
                return this._modelData;
            }
            private set {
                this._modelData = value;
            }
        }
        
        /// <summary>
        /// ID of the overall application model; unique within the container.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DescriptionAttribute("ID of the overall application model; unique within the container.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// The model type identifies the domain of this application model, e. g. time schedule, product model or cost model. Valid model type identifiers are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("modelType")]
        [System.ComponentModel.DescriptionAttribute("The model type identifies the domain of this application model, e. g. time schedul" +
            "e, product model or cost model. Valid model type identifiers are externally defi" +
            "ned in an application area document (multi-model domain).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string ModelType {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Data format representation of an application model.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ModelData_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ModelDataType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<DataRessourceType> _dataRessource;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelDataType() {
            this._dataRessource = new System.Collections.Generic.List<DataRessourceType>();
        }

        /// <summary>
        /// The data of an application model may be distributed among several data resources. It must be guaranteed, that these data resources contain semantically disjunct data and in conjunction contain semantically complete data. An element ID is guaranteed to be unique only within each data resource.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataRessource")]
        [System.ComponentModel.DescriptionAttribute("The data of an application model may be distributed among several data resources." +
            " It must be guaranteed, that these data resources contain semantically disjunct" +
            " data and in conjunction contain semantically complete data. An element ID is gu" +
            "aranteed to be unique only within each data resource.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<DataRessourceType> DataRessource {
            get {
                return this._dataRessource;
            }
            private set {
                this._dataRessource = value;
            }
        }
        
        /// <summary>
        /// ID of this application model's data format representation. The ID must be unique for all data format representations of this application model.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DescriptionAttribute("ID of this application model\'s data format representation. The ID must be unique f" +
            "or all data format representations of this application model.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// The format type identifies the data format of this application model's representation. E. g. a construction product model may be represented by IFC (SPF), ifcXML, gbXML or others. Valid format type identifiers are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("formatType")]
        [System.ComponentModel.DescriptionAttribute("The format type identifies the data format of this application model\'s representa" +
            "tion. E. g. a construction product model may be represented by IFC (SPF), ifcXML" +
            ", gbXML or others. Valid format type identifiers are externally defined in an ap" +
            "plication area document (multi-model domain).")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string FormatType {
            get;
            set;
        }
        
        /// <summary>
        /// The format version identifies the data formats version of this application model's representation. E. g. the construction product model data format IFC is availlable in versions 2x3 and 4 at the time of this standard definition. Valid format version identifiers are externally defined in an application area document (multi-model domain).
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("formatVersion")]
        [System.ComponentModel.DescriptionAttribute("The format version identifies the data formats version of this application model" +
            "\'s representation. E. g. the construction product model data format IFC is ava" +
            "illable in versions 2x3 and 4 at the time of this standard definition. Valid for" +
            "mat version identifiers are externally defined in an application area document (" +
            "multi-model domain).")]
        public string FormatVersion {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Definition of the location and representation of data in the application model.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DataRessource_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DataRessourceType : MetaDataType {
        
        /// <summary>
        /// Constructor
        /// </summary>
        public DataRessourceType() {
        }
        
        /// <summary>
        /// ID of this application model's data resource. The ID must be unique for all data resources of this data format representation.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DescriptionAttribute("ID of this application model\'s data resource. The ID must be unique for all data re" +
            "sources of this data format representation.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// URI specifying the location of this application model's external resource. An absolute URI specifies a container external resource, e.g. a remote server. A relative URI specifies a bundled resource inside the multi-model container relative to this document's location.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("location")]
        [System.ComponentModel.DescriptionAttribute("URI specifying the location of this application model\'s external resource. An abso" +
            "lute URI specifies a container external resource, e.g. a remote server. A relati" +
            "ve URI specifies a bundled resource inside the multi-model container relative to" +
            " this document\'s location.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Location {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Reference to a link model document of the container.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LinkModel_Type")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LinkModelType : MetaDataType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _linkedModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public LinkModelType() {
            this._linkedModel = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// The application models, whose elements are referenced in this link model, are listed here for convenience. Each application model is indicated by its ID.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LinkedModel")]
        [System.ComponentModel.DescriptionAttribute("The application models, whose elements are referenced in this link model, are list" +
            "ed here for convenience. Each application model is indicated by its ID.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<string> LinkedModel {
            get {
                return this._linkedModel;
            }
            private set {
                this._linkedModel = value;
            }
        }
        
        /// <summary>
        /// This URI specifies the location of this link model's external resource. An absolute URI specifies a container external resource, e.g. a remote server. A relative URI specifies a bundled resource inside the multi-model container relative to this document's location.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("location")]
        [System.ComponentModel.DescriptionAttribute("This URI specifies the location of this link model\'s external resource. An absolut" +
            "e URI specifies a container external resource, e.g. a remote server. A relative " +
            "URI specifies a bundled resource inside the multi-model container relative to th" +
            "is document\'s location.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Location {
            get;
            set;
        }
    }
    
    /// <summary>
    /// This is the Version of the MultiModel Document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1173.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multimodel.info/MM_Container_Schema/1.0.0")]
    [System.ComponentModel.Description("Version of this Schema. It must correspond to the version path segment of this target " +
        "namespace.")]
    public enum MultiModelTypeFormatVersion {
        
        /// <summary>
        /// The multi model version "1.0.0" is defined by this standard.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("The multi model version \"1.0.0\" is defined by this standard.")]
        [System.Xml.Serialization.XmlEnumAttribute("1.0.0")]
        Item100,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.0.0")]
        Item200,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.0")]
        Item210,
    }
}

#pragma warning restore 1591
