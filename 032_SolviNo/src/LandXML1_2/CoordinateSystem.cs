using System.Collections.Generic;
using System.Xml.Serialization;

namespace LandXML1_2 {
    
    
    /// <summary>
    ///  Simplified coordinate systems definitions to reuse
    ///                                            work done by EPSG (European Petroleum Survey Group)
    ///                                            EPSG Code: EPSG has reserved the integer range 0 to
    ///                                            32767 for use as codes for coordinate systems.
    ///                                            Example: Represents Australian Map Grid Zone 52
    ///                                            name="AGD66 - AMG Zone 52" 
    ///                                             epsgCode="20252"
    ///             Example: Represents Colorado CS27 South Zone
    ///                                            name="NAD27-Colorado South" 
    ///                                            epsgCode="26755"
    ///                                            
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Simplified coordinate systems definitions to reuse work done by EPSG (European Petroleum Survey Group) EPSG Code: EPSG has reserved the integer range 0 to 32767 for use as codes for coordinate systems. Example: Represents Australian Map Grid Zone 52 name=\"AGD66 - AMG Zone 52\" , epsgCode=\"20252\" Example: Represents Colorado CS27 South Zone name=\"NAD27-Colorado South\" , epsgCode=\"26755\"")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CoordinateSystem", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CoordinateSystem")]
    public class CoordinateSystem {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<PointType> _start;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<FieldNote> _fieldNote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Feature> _feature;
        
        public CoordinateSystem() {
            this._start = new List<PointType>();
            this._fieldNote = new List<FieldNote>();
            this._feature = new List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Start")]
        public List<PointType> Start {
            get {
                return this._start;
            }
            private set {
                this._start = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
            return (this.Start.Count != 0);}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public List<FieldNote> FieldNote {
            get {
                return this._fieldNote;
            }
            private set {
                this._fieldNote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified {
            get {
            return (this.FieldNote.Count != 0);}
        }
        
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
            return (this.Feature.Count != 0);}
        }
        
        /// <summary>
        ///Any Element allows extensibility
        ///               </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("epsgCode")]
        public string EpsgCode { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ogcWktCode")]
        public string OgcWktCode { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizontalDatum")]
        public string HorizontalDatum { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalDatum")]
        public string VerticalDatum { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ellipsoidName")]
        public string EllipsoidName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizontalCoordinateSystemName")]
        public string HorizontalCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("geocentricCoordinateSystemName")]
        public string GeocentricCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fileLocation")]
        public string FileLocation { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rotationAngle")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double RotationAngleValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RotationAngleValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? RotationAngle {
            get {
                if ((this.RotationAngleValueSpecified == true)) {
                    return this.RotationAngleValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.RotationAngleValue = value.GetValueOrDefault();
                this.RotationAngleValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("datum")]
        public string Datum { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fittedCoordinateSystemName")]
        public string FittedCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("compoundCoordinateSystemName")]
        public string CompoundCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("localCoordinateSystemName")]
        public string LocalCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("geographicCoordinateSystemName")]
        public string GeographicCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("projectedCoordinateSystemName")]
        public string ProjectedCoordinateSystemName { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalCoordinateSystemName")]
        public string VerticalCoordinateSystemName { get; set; }
    }
}
