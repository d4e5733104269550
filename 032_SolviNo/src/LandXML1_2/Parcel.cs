using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace LandXML1_2
{
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute("Parcel", AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Parcel")]
    [DescriptionAttribute("Modified to include parcel class and an official ID")]
    public class Parcel
    {

        [XmlIgnore]
        private List<PointType> _center;

        [XmlIgnore]
        private List<CoordGeom> _coordGeom;

        [XmlIgnore]
        private List<VolumeGeom> _volumeGeom;

        [XmlIgnore]
        private List<Parcels> _parcels;

        [XmlIgnore]
        private List<Title> _title;

        [XmlIgnore]
        private List<Exclusions> _exclusions;

        [XmlIgnore]
        private List<LocationAddress> _locationAddress;

        [XmlIgnore]
        private List<Feature> _feature;

        public Parcel()
        {
            this._center = new List<PointType>();
            this._coordGeom = new List<CoordGeom>();
            this._volumeGeom = new List<VolumeGeom>();
            this._parcels = new List<Parcels>();
            this._title = new List<Title>();
            this._exclusions = new List<Exclusions>();
            this._locationAddress = new List<LocationAddress>();
            this._feature = new List<Feature>();
        }

        [XmlElement("Center")]
        public List<PointType> Center
        {
            get
            {
                return this._center;
            }
            private set
            {
                this._center = value;
            }
        }

        [XmlIgnore]
        public Boolean CenterSpecified
        {
            get
            {
                return this.Center.Count != 0;
            }
        }

        [XmlElement("CoordGeom")]
        public List<CoordGeom> CoordGeom
        {
            get
            {
                return this._coordGeom;
            }
            private set
            {
                this._coordGeom = value;
            }
        }

        [XmlIgnore]
        public Boolean CoordGeomSpecified
        {
            get
            {
                return this.CoordGeom.Count != 0;
            }
        }

        [XmlElement("VolumeGeom")]
        public List<VolumeGeom> VolumeGeom
        {
            get
            {
                return this._volumeGeom;
            }
            private set
            {
                this._volumeGeom = value;
            }
        }

        [XmlIgnore]
        public Boolean VolumeGeomSpecified
        {
            get
            {
                return this.VolumeGeom.Count != 0;
            }
        }

        [XmlElement("Parcels")]
        public List<Parcels> Parcels
        {
            get
            {
                return this._parcels;
            }
            private set
            {
                this._parcels = value;
            }
        }

        [XmlIgnore]
        public Boolean ParcelsSpecified
        {
            get
            {
                return this.Parcels.Count != 0;
            }
        }

        [XmlElement("Title")]
        public List<Title> Title
        {
            get
            {
                return this._title;
            }
            private set
            {
                this._title = value;
            }
        }

        [XmlIgnore]
        public Boolean TitleSpecified
        {
            get
            {
                return this.Title.Count != 0;
            }
        }

        [XmlElement("Exclusions")]
        public List<Exclusions> Exclusions
        {
            get
            {
                return this._exclusions;
            }
            private set
            {
                this._exclusions = value;
            }
        }

        [XmlIgnore]
        public Boolean ExclusionsSpecified
        {
            get
            {
                return this.Exclusions.Count != 0;
            }
        }

        [XmlElement("LocationAddress")]
        public List<LocationAddress> LocationAddress
        {
            get
            {
                return this._locationAddress;
            }
            private set
            {
                this._locationAddress = value;
            }
        }

        [XmlIgnore]
        public Boolean LocationAddressSpecified
        {
            get
            {
                return this.LocationAddress.Count != 0;
            }
        }

        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get
            {
                return this._feature;
            }
            private set
            {
                this._feature = value;
            }
        }

        [XmlIgnore]
        public Boolean FeatureSpecified
        {
            get
            {
                return this.Feature.Count != 0;
            }
        }

        /// <remarks/>
        [XmlAttribute("name")]
        [Required(AllowEmptyStrings = true)]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute("oID")]
        public string Oid { get; set; }

        /// <remarks/>
        [XmlAttribute("area")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double AreaValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AreaValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? Area
        {
            get
            {
                if (this.AreaValueSpecified)
                {
                    return AreaValue;
                }
                return default(double?);
            }
            set
            {
                this.AreaValue = value.GetValueOrDefault();

                this.AreaValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("desc")]
        public string Desc { get; set; }

        /// <remarks/>
        [XmlAttribute("dirClosure")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double DirClosureValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DirClosureValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? DirClosure
        {
            get
            {
                if (this.DirClosureValueSpecified)
                {
                    return DirClosureValue;
                }
                return default(double?);
            }
            set
            {
                this.DirClosureValue = value.GetValueOrDefault();

                this.DirClosureValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("distClosure")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double DistClosureValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DistClosureValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? DistClosure
        {
            get
            {
                if (this.DistClosureValueSpecified)
                {
                    return DistClosureValue;
                }
                return default(double?);
            }
            set
            {
                this.DistClosureValue = value.GetValueOrDefault();

                this.DistClosureValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("owner")]
        public string Owner { get; set; }

        /// <remarks/>
        [XmlAttribute("parcelType")]
        public string ParcelType { get; set; }

        /// <remarks/>
        [XmlAttribute("setbackFront")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SetbackFrontValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SetbackFrontValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? SetbackFront
        {
            get
            {
                if (this.SetbackFrontValueSpecified)
                {
                    return SetbackFrontValue;
                }
                return default(double?);
            }
            set
            {
                this.SetbackFrontValue = value.GetValueOrDefault();

                this.SetbackFrontValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("setbackRear")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SetbackRearValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SetbackRearValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? SetbackRear
        {
            get
            {
                if (this.SetbackRearValueSpecified)
                {
                    return SetbackRearValue;
                }
                return default(double?);
            }
            set
            {
                this.SetbackRearValue = value.GetValueOrDefault();

                this.SetbackRearValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("setbackSide")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double SetbackSideValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SetbackSideValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public double? SetbackSide
        {
            get
            {
                if (this.SetbackSideValueSpecified)
                {
                    return SetbackSideValue;
                }
                return default(double?);
            }
            set
            {
                this.SetbackSideValue = value.GetValueOrDefault();

                this.SetbackSideValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("state")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ParcelStateType StateValue { get; set; }

        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }

        [XmlIgnoreAttribute()]
        public ParcelStateType? State
        {
            get
            {
                if (this.StateValueSpecified)
                {
                    return StateValue;
                }
                return default(ParcelStateType?);
            }
            set
            {
                this.StateValue = value.GetValueOrDefault();

                this.StateValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [XmlAttribute("taxId")]
        public string TaxId { get; set; }

        /// <remarks/>
        [XmlAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [XmlAttribute("useOfParcel")]
        public string UseOfParcel { get; set; }

        /// <remarks/>
        [XmlAttribute("parcelFormat")]
        public string ParcelFormat { get; set; }

        /// <remarks/>
        [XmlAttribute("buildingNo")]
        public string BuildingNo { get; set; }

        /// <remarks/>
        [XmlAttribute("buildingLevelNo")]
        public string BuildingLevelNo { get; set; }

        /// <remarks/>
        [XmlAttribute("volume")]
        public string Volume { get; set; }

        /// <remarks/>
        [XmlAttribute("pclRef")]
        public string PclRef { get; set; }

        /// <remarks/>
        [XmlAttribute("lotEntitlements")]
        public string LotEntitlements { get; set; }

        /// <remarks/>
        [XmlAttribute("liabilityApportionment")]
        public string LiabilityApportionment { get; set; }
    }
}
