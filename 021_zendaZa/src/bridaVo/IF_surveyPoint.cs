/*
 * A surveyed point holds its position, name, code, group, state, origin and a free string
 * dictionary, with Newtonsoft JSON names and EasyGisName labels on its properties. Most properties
 * read and write backing fields that the full constructor fills. The as-built coordinates are
 * auto-properties that neither the constructor nor Clone touches. The class also meets the
 * line-vertex interface by returning fixed values: no radius, no slope, and default edge and
 * construction types.
 */
using solsaBex;
using zendeRa;
using telsaLor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;

namespace bridaVo
{
    /// <summary>
    /// Limited to properties, not inherited by overrides, and repeatable, which is why X and Y each
    /// carry two names.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    sealed class EasyGisNameAttribute : Attribute
    {
        public EasyGisNameAttribute(string displayName)
        {
           this.DisplayName= displayName;
        }

        public string DisplayName { get; }
    }

    public class surveyPoint : ISurvey, InterfacePointNamed, InterfacePointBase, isl_interface_commonDataNamedLineVertex
    {
        #region SurveyPoint_interne_Variablen
        protected double x;
        protected double y;
        protected double z;
        private string id;
        private string origin = "";
        private string attachment = "";
        private string state = "";
        private string pointGroup = "";
        protected string pointName = "";
        protected string pointCode = "";
        private string pointAutoNumber = "";
        /// <summary>
        /// Starts as an empty dictionary, but the constructor and the Data setter can replace it
        /// with any instance, including null.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Überladung des Konstruktors welche die internen Variablen befüllt
        /// </summary>
        /// <param name="x">Lagekoordinate</param>
        /// <param name="y">Lagekoordinate</param>
        /// <param name="z">Höhenkoordinate</param>
        /// <param name="origin">Ursprung</param>
        /// <param name="state">Punktzustand</param>
        /// <param name="pointGroup">Name der Punktgruppe</param>
        /// <param name="pointName">Punktname</param>
        /// <param name="pointCode">Punktabkürzung</param>
        /// <param name="pointAutoNumber">Autonummer</param>
        /// <param name="data">Attribute des Punkts</param>
        public surveyPoint(double x, double y, double z, string origin, string state, string pointGroup, string pointName, string pointCode, string pointAutoNumber, Dictionary<string, string> data)
        {
            // Assigns every value as given, with no checks. ID, Attachment and the as-built
            // coordinates are not parameters and keep their defaults: a null ID, an empty
            // Attachment and zero coordinates.
            this.x = x;
            this.y = y;
            this.z = z;
            this.origin = origin;
            this.state = state;
            this.pointGroup = pointGroup;
            this.pointName = pointName;
            this.pointCode = pointCode;
            this.pointAutoNumber = pointAutoNumber;
            // Keeps the caller's dictionary instance, so later changes the caller makes to it show
            // up in Data.
            this.data = data;
        }
             

        /// <summary>
        /// Leaves the coordinates at 0, ID at null and every other string empty, with an empty Data
        /// dictionary.
        /// </summary>
        public surveyPoint()
        {
            
        }

        /// <summary>
        /// Klont das PunktObjekt
        /// </summary>
        /// <returns>neues PunktObjekt</returns>
        public surveyPoint Clone()
        {
           // Passes on the same Data dictionary rather than a copy, so edits to either point's
           // Data affect both. ID, Attachment and XAbsteck, YAbsteck and ZAbsteck are not carried
           // over and start at their defaults in the clone.
           return new surveyPoint(this.x, this.y, this.z, origin, state, pointGroup, pointName, pointCode, pointAutoNumber, data);
        }
                

        /// <summary>
        /// Geo-Rechtswert
        /// </summary>
        [JsonProperty("AsBuildrechts", Required = Required.AllowNull)]
        [EasyGisName("AsBuildrechts")]
        public double XAbsteck { get; set; }

        /// <summary>
        /// Geo-Hochwert
        /// </summary>
        [EasyGisName("AsBuildhoch")]
        [JsonProperty("AsBuildhoch", Required = Required.AllowNull)]
        public double YAbsteck { get; set; }

        /// <summary>
        /// Höhe
        /// </summary>
        [EasyGisName("AsBuildhoehe")]
        [JsonProperty("AsBuildhoehe", Required = Required.AllowNull)]
        public double ZAbsteck { get; set; }

        /// <summary>
        /// Lagekoordinate für CAD-Datensatz, wenn ohne Zählung (UTM-basiert)
        /// </summary>
        [EasyGisName("UtmRechts")]
        [EasyGisName("Quellrechts")]
        [JsonProperty("X", Required = Required.Always)]
        public double X
        {
            // Required.Always makes Newtonsoft reject JSON where X is missing or null, and the
            // same holds for Y, Z, Name and Zustand. The AllowNull properties must be present but
            // may be null.
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        /// <summary>
        /// Lagekoordinate für CAD-Datensatz, wenn ohne Zählung (UTM-basiert)
        /// </summary>
        [EasyGisName("Quellhoch")]
        [JsonProperty("Y", Required = Required.Always)]
        [EasyGisName("UtmHoch")]
        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Höhenkoordinate für CAD-Datensatz, wenn ohne Zählung (UTM-basiert)
        /// </summary>
        [EasyGisName("Hoehe")]
        [JsonProperty("Z", Required = Required.Always)]
        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }

        /// <summary>
        /// bool is3D
        /// </summary>
        public bool Is3D
        {
            // Fixed at true, so a point reports three coordinates even when Z was never set and is
            // still 0.
            get { return true; }
        }



        /// <summary>
        /// Punktname
        /// </summary>
        [JsonProperty("Name", Required = Required.Always)]
        [EasyGisName("Punktnummer")]
        public string Name
        {
            // Name is the value dataContainer.IF_GetPointByName compares against, using exact,
            // case-sensitive string equality.
            get { return pointName; }
            set { pointName = value; }
        }

        /// <summary>
        /// Zustand des Punkts
        /// </summary>
        [JsonProperty("Zustand", Required = Required.Always)]
        [EasyGisName("Zustand")]
        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Punkt-Code
        /// </summary>
        [EasyGisName("Bezeichnung")]
        [JsonProperty("Code", Required = Required.AllowNull)]
        public string Code
        {
            get { return pointCode; }
            set { pointCode = value; }
        }

        /// <summary>
        /// String, der in der AOK selbst verwendet wird um den Vermessungsdatensatz zu identifizieren
        /// </summary>
        public string ID
        {
            // ID and Attachment have no JsonProperty attribute, so Newtonsoft writes them under
            // their C# property names and does not require them when reading.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Eingabe-Quelle des Vermessungsdatensatzes
        /// </summary>
        [JsonProperty("Origin", Required = Required.AllowNull)]
        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        /// <summary>
        /// Name der Punktgruppe
        /// </summary>
        [JsonProperty("Group", Required = Required.AllowNull)]
        [EasyGisName("Punktgruppe")]
        public string Group
        {
            get { return pointGroup; }
            set { pointGroup = value; }
        }

        /// <summary>
        /// Speicher für weitere Punktinformation
        /// </summary>
        [JsonProperty("Data", Required = Required.AllowNull)]
        [EasyGisName("Data")]
        public Dictionary<string, string> Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Autonummer als String
        /// </summary>
        [JsonProperty("Autonummer", Required = Required.AllowNull)]
        [EasyGisName("Autonummer")]
        public string PointAutoNumber
        {
            get { return pointAutoNumber; }
            set { pointAutoNumber = value; }
        }

        /// <summary>
        /// ID des Events in dem die Datenpunkt definiert sind
        /// </summary>
        public string Attachment
        {
            get { return attachment; }
            set { attachment = value; }
        }

        /// <summary>
        /// The two type members below are left out of JSON, and each always returns its enum's
        /// default, the zero value.
        /// </summary>
        [JsonIgnore]
        public VertexDefinition.EdgeType EdgeType => default(VertexDefinition.EdgeType);

        [JsonIgnore]
        public VertexDefinition.ConstructionType ConstructionType => default(VertexDefinition.ConstructionType);

        /// <summary>
        /// These vertex interface members give fixed answers: radius 0, slope angle off, slope type
        /// Complete, and no slope containers.
        /// </summary>
        public double IF_GetRadius()
        {
            return 0;
        }

        public bool IF_GetUseSlopeAngle()
        {
            return false;
        }

        public VertexDefinition.SlopeAngleTypeDef IF_GetSlopeAngleType()
        {
            return VertexDefinition.SlopeAngleTypeDef.Complete;
        }

        public List<garvotor_interface_gmLayerSlopeContainer> IF_GetSlopeContainerList()
        {
            // Returns a new empty list on each call, so callers may add to it without affecting
            // the point or later calls.
            return new List<garvotor_interface_gmLayerSlopeContainer>();
        }
    }
}
