/*
 * Converts a list of importLog objects to and from a wrapper that Newtonsoft.Json can write as a
 * JSON object, with its single array under the key "Importe". FillData turns each importLog into a
 * garvotor_surveyLog_JsonImportLog by copying its values. GetData turns the wrapper's entries back
 * into new importLog objects and appends them to a caller's list. Each entry carries thirteen
 * values: four set-flags, each paired with the value it describes, plus five further values.
 * JsonProperty attributes give every property its German JSON key.
 */
using System.Collections.Generic;
using bridaVo;
using Newtonsoft.Json;

namespace zendaZa.bridaVo
{
    /// <summary>
    /// this objekt is used for structure the json string for import log
    /// </summary>
    public class garvotor_surveyLog_JSONData
    {
        /// <summary>
        /// Initialized here so that a new wrapper, or one deserialized from JSON without an
        /// "Importe" key, still holds an empty list; this lets GetData loop without a null check.
        /// </summary>
        [JsonProperty(PropertyName = "Importe")]
        public List<garvotor_surveyLog_JsonImportLog> logs = new List<garvotor_surveyLog_JsonImportLog>();

        public garvotor_surveyLog_JSONData()
        {
        }

        /// <summary>
        /// Replaces the list instead of appending, so calling it twice keeps only the second input.
        /// The order of imports is kept, and a null argument throws as soon as the foreach starts.
        /// </summary>
        internal void FillData(List<importLog> imports)
        {
            logs = new List<garvotor_surveyLog_JsonImportLog>();
            foreach (importLog log in imports)
            {
                // Each entry is a fresh object filled by value, so changes made to the importLog
                // afterwards do not reach the wrapper.
                garvotor_surveyLog_JsonImportLog newLog = new garvotor_surveyLog_JsonImportLog();
                newLog.CopyOf(log);
                logs.Add(newLog);
            }
        }

        /// <summary>
        /// Appends to the caller's list and never clears it, so calling it twice adds every entry
        /// twice. The list is not reassigned here, so it must be non-null whenever there is at
        /// least one entry, or the first Add throws.
        /// </summary>
        internal void GetData(ref List<importLog> imports)
        {
            foreach (garvotor_surveyLog_JsonImportLog l in logs)
            {
                importLog il = new importLog();
                l.CopyTo(ref il);
                imports.Add(il);
            }
        }
    }

    /// <summary>
    /// this class contain all information of a import log 
    /// </summary>
    public class garvotor_surveyLog_JsonImportLog
    {
        public garvotor_surveyLog_JsonImportLog()
        { }

        /// <summary>
        /// Writes the backing fields directly, so the JSON property names here need not match the
        /// importLog ones. CopyTo is the exact reverse. A value added to one must also be added to
        /// the other and exposed as a public property, or it is lost on the round trip.
        /// </summary>
        public void CopyOf(importLog baseObj)
        {
            isSetDateImport = baseObj.Json_IsSetDateImport;
            dateImport = baseObj.Json_DateImport;

            isSetLastImportNumber = baseObj.Json_IsSetLastImportNumber;
            lastImportNumber = baseObj.Json_LastImportNumber;

            isSetLastDateObjecte = baseObj.Json_IsSetLastDateObject;
            lastDateObject = baseObj.Json_LastDateObject;

            coordinateSystem = baseObj.Json_CoordinateSystem;
            heightReferenceSystem = baseObj.Json_HeightReferenceSystem;

            isSetCoordinateStripe = baseObj.Json_IsSetCoordinateStripe;
            coordinateStripe = baseObj.Json_CoordinateStripe;

            idController = baseObj.Json_IDController;
            measurePerson = baseObj.Json_MeasurePerson;
            teilplanName = baseObj.Json_TeilplanName;
        }

        public void CopyTo(ref importLog baseObj)
        {
            baseObj.Json_IsSetDateImport = isSetDateImport;
            baseObj.Json_DateImport = dateImport;

            baseObj.Json_IsSetLastImportNumber = isSetLastImportNumber;
            baseObj.Json_LastImportNumber = lastImportNumber;

            baseObj.Json_IsSetLastDateObject = isSetLastDateObjecte;
            baseObj.Json_LastDateObject = lastDateObject;

            baseObj.Json_CoordinateSystem = coordinateSystem;
            baseObj.Json_HeightReferenceSystem = heightReferenceSystem;

            baseObj.Json_IsSetCoordinateStripe = isSetCoordinateStripe;
            baseObj.Json_CoordinateStripe = coordinateStripe;

            baseObj.Json_IDController = idController;
            baseObj.Json_MeasurePerson = measurePerson;
            baseObj.Json_TeilplanName = teilplanName;
        }

        #region Properties

        /// <summary>
        /// The flag records whether the paired DateTime holds a real value, because an unset field
        /// keeps default(DateTime), i.e. DateTime.MinValue, which the value alone cannot tell apart
        /// from data. The other three flags work the same way; the int fields default to 0.
        /// </summary>
        bool isSetDateImport = false;
        /// <summary>
        /// for indicate if the property is set
        /// </summary>
        [JsonProperty(PropertyName = "gesetzterWertImportDatum")]
        public bool Json_IsSetDateImport
        {
            get { return isSetDateImport; }
            set { isSetDateImport = value; }
        }


        System.DateTime dateImport;
        /// <summary>
        /// date and time of import
        /// </summary>
        [JsonProperty(PropertyName = "Importdatum")]
        public System.DateTime Json_DateImport
        {
            get { return dateImport; }
            set { dateImport = value; }
        }

        bool isSetLastImportNumber = false;
        /// <summary>
        /// indicate if the value is set
        /// </summary>
        [JsonProperty(PropertyName = "gesetzterWerthoehstePunktnummer")]
        public bool Json_IsSetLastImportNumber
        {
            get { return isSetLastImportNumber; }
            set { isSetLastImportNumber = value; }
        }

        int lastImportNumber;
        /// <summary>
        /// higest point number in import
        /// </summary>
        [JsonProperty(PropertyName = "hoehstePunktnummer")]
        public int Json_LastImportNumbert
        {
            get { return lastImportNumber; }
            set { lastImportNumber = value; }
        }


        bool isSetLastDateObjecte = false;
        /// <summary>
        /// indicate if the value is set
        /// </summary>
        [JsonProperty(PropertyName = "gesetzterWertneusetesObjektdatum")]
        public bool Json_IsSetLastDateObjecte
        {
            get { return isSetLastDateObjecte; }
            set { isSetLastDateObjecte = value; }
        }

        System.DateTime lastDateObject;
        /// <summary>
        /// Latest object date
        /// </summary>
        [JsonProperty(PropertyName = "neustesObjektdatum")]
        public System.DateTime Json_LastDateObject
        {
            get { return lastDateObject; }
            set { lastDateObject = value; }
        }

        /// <summary>
        /// Strings that were never set stay null and, under Newtonsoft's default settings, are
        /// written as JSON null rather than left out.
        /// </summary>
        string coordinateSystem;
        /// <summary>
        /// coordinate system eg. GKKalisch
        /// </summary>
        [JsonProperty(PropertyName = "Koordinatensystem")]
        public string Json_CoordinateSystem
        {
            get { return coordinateSystem; }
            set { coordinateSystem = value; }
        }

        string heightReferenceSystem;
        /// <summary>
        /// height reference system [Meter ü. NN, ...] 
        /// </summary>
        [JsonProperty(PropertyName = "Hoehensystem")]
        public string Json_HeightReferenceSystem
        {
            get { return heightReferenceSystem; }
            set { heightReferenceSystem = value; }
        }

        bool isSetCoordinateStripe = false;
        /// <summary>
        /// indicate id property is set
        /// </summary>
        [JsonProperty(PropertyName = "gesetzterWertKoordinatenstreifen")]
        public bool Json_IsSetCoordinateStripe
        {
            get { return isSetCoordinateStripe; }
            set { isSetCoordinateStripe = value; }
        }


        int coordinateStripe;
        /// <summary>
        /// coordinate stripe of the coordinates
        /// </summary>
        [JsonProperty(PropertyName = "Koordinatenstreifen")]
        public int Json_CoordinateStripe
        {
            get { return coordinateStripe; }
            set { coordinateStripe = value; }
        }

        string idController;
        /// <summary>
        /// ID der Messstation
        /// </summary>
        [JsonProperty(PropertyName = "IdentifikationController")]
        public string Json_IdController
        {
            get { return idController; }
            set { idController = value; }
        }

        string measurePerson;
        /// <summary>
        /// measuring person
        /// </summary>
        [JsonProperty(PropertyName = "messendePerson")]
        public string Json_MeasurePerson
        {
            get { return measurePerson; }
            set { measurePerson = value; }
        }

        string teilplanName;
        /// <summary>
        /// teilplan name
        /// </summary>
        [JsonProperty(PropertyName = "Teilplan")]
        public string Json_TeilplanName
        {
            get { return teilplanName; }
            set { teilplanName = value; }
        }
        #endregion
    }
}
