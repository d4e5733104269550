/*
 * Holds the project data of an order: three addresses, the horizontal and vertical datum, the
 * pricing unit, identifying texts and the site coordinates. It is reached through
 * Order.ProjectOfOrder. Since every property is get-only, Newtonsoft builds it only through the
 * JsonConstructor. Each key constant is used twice, on a constructor parameter for reading and on
 * the matching property for writing.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt ein Projekt dar, sodass mehrere
    /// Schachtaufträge auf Umsetzungsebene zu Projekten zusammengefasst werden können.
    /// </summary>
    public sealed class ProjectOfOrder
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_CUSTOMERADDRESS = "CustomerAddress";
        const string JSON_HORIZONTALDATUM = "HorizontalDatum";
        /// <summary>
        /// CustomerAddress, ManufacturerAddress and SiteAddress share the Address type and are told
        /// apart only by these keys.
        /// </summary>
        const string JSON_MANUFACTURERADDRESS = "ManufacturerAddress";
        const string JSON_SITEADDRESS = "SiteAddress";
        const string JSON_PRICINGUNIT = "PricingUnit";
        const string JSON_VERTICALDATUM = "VerticalDatum";
        const string JSON_PROJECTGUID = "ProjectGuid";
        const string JSON_PROJECTNAME = "ProjectName";
        const string JSON_PROJECTDESCRIPTION = "ProjectDescription";
        /// <summary>
        /// The key is spelled SiteLocationLatidude, the same as the property. Files are matched on
        /// this exact text, so changing it would leave the latitude of existing files unread, and
        /// it would then be 0.
        /// </summary>
        const string JSON_SITELOCATIONLATIDUDE = "SiteLocationLatidude";
        const string JSON_SITELOCATIONLONGITUDE = "SiteLocationLongitude";
        const string JSON_PROJECTLOCATION = "ProjectLocation";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public ProjectOfOrder
        (
            [JsonProperty(JSON_CUSTOMERADDRESS)] Address CustomerAddress,
            [JsonProperty(JSON_HORIZONTALDATUM)] HorizontalDatum HorizontalDatum,
            [JsonProperty(JSON_MANUFACTURERADDRESS)] Address ManufacturerAddress,
            [JsonProperty(JSON_PRICINGUNIT)] PricingUnit PricingUnit,
            [JsonProperty(JSON_SITEADDRESS)] Address SiteAddress,
            [JsonProperty(JSON_VERTICALDATUM)] VerticalDatum VerticalDatum,
            [JsonProperty(JSON_PROJECTGUID)] string ProjectGuid,
            [JsonProperty(JSON_PROJECTNAME)] string ProjectName,
            [JsonProperty(JSON_PROJECTDESCRIPTION)] string ProjectDescription,
            [JsonProperty(JSON_SITELOCATIONLATIDUDE)] double SiteLocationLatidude,
            [JsonProperty(JSON_SITELOCATIONLONGITUDE)] double SiteLocationLongitude,
            [JsonProperty(JSON_PROJECTLOCATION)] string ProjectLocation
        )
        {
            // Newtonsoft binds these parameters by key, not by position. The parameter order,
            // which puts PricingUnit before SiteAddress unlike the constants, therefore does not
            // affect reading, but a direct caller must follow it.
            this.CustomerAddress = CustomerAddress;
            this.HorizontalDatum = HorizontalDatum;
            this.ManufacturerAddress = ManufacturerAddress;
            this.PricingUnit = PricingUnit;
            this.SiteAddress = SiteAddress;
            this.VerticalDatum = VerticalDatum;
            this.ProjectGuid = ProjectGuid;
            this.ProjectName = ProjectName;
            this.ProjectDescription = ProjectDescription;
            // Latitude and longitude are doubles, so an absent key reads as 0. The null skipping
            // used on export never omits them.
            this.SiteLocationLatidude = SiteLocationLatidude;
            this.SiteLocationLongitude = SiteLocationLongitude;
            this.ProjectLocation = ProjectLocation;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        [JsonProperty(JSON_CUSTOMERADDRESS)]
        public Address CustomerAddress { get; }

        /// <summary>
        /// When the order is written by ManholeOrderRoot.ExportManholeOrder, a null nested object
        /// such as this one is left out of the file rather than written as null.
        /// </summary>
        [JsonProperty(JSON_HORIZONTALDATUM)]
        public HorizontalDatum HorizontalDatum { get; }

        [JsonProperty(JSON_MANUFACTURERADDRESS)]
        public Address ManufacturerAddress { get; }

        /// <summary>
        /// The pricing unit is shared by the whole project and is stored once here.
        /// </summary>
        [JsonProperty(JSON_PRICINGUNIT)]
        public PricingUnit PricingUnit { get; }

        [JsonProperty(JSON_SITEADDRESS)]
        public Address SiteAddress { get; }

        /// <summary>
        /// If the vertical datum is missing when reading, this property is null, and it is omitted
        /// again on export.
        /// </summary>
        [JsonProperty(JSON_VERTICALDATUM)]
        public VerticalDatum VerticalDatum { get; }

        /// <summary>
        /// Gibt den Projektbezeichner an.
        /// </summary>
        [JsonProperty(JSON_PROJECTGUID)]
        public string ProjectGuid { get; }

        /// <summary>
        /// Gibt den Namen des Projektes an.
        /// </summary>
        [JsonProperty(JSON_PROJECTNAME)]
        public string ProjectName { get; }

        /// <summary>
        /// The description may be null, and it is then omitted on export.
        /// </summary>
        [JsonProperty(JSON_PROJECTDESCRIPTION)]
        public string ProjectDescription { get; }

        /// <summary>
        /// Bodrenbreitengrad.
        /// </summary>
        [JsonProperty(JSON_SITELOCATIONLATIDUDE)]
        public double SiteLocationLatidude { get; }

        /// <summary>
        /// Bodenlängengrad
        /// </summary>
        [JsonProperty(JSON_SITELOCATIONLONGITUDE)]
        public double SiteLocationLongitude { get; }

        /// <summary>
        /// ProjectLocation is a free text, separate from the numeric coordinates; the class derives
        /// neither one from the other.
        /// </summary>
        [JsonProperty(JSON_PROJECTLOCATION)]
        public string ProjectLocation { get; }

        #endregion
    }
}
