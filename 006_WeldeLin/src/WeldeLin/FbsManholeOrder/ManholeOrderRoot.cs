using Newtonsoft.Json;
using System;
using System.IO;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt die Wurzel des Schachtauftrag Json Objects dar,
    /// welches über die JsonProperty "Order" zu erreichen ist.
    /// </summary>
    public sealed class ManholeOrderRoot
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_ORDER = "Order";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public ManholeOrderRoot
        (
            [JsonProperty(JSON_ORDER)] Order Order
        )
        {
            // Newtonsoft.Json calls this constructor because the Order property has only a getter.
            // The parameter is matched to the JSON key "Order" through the same constant that is
            // used on the property, so changing the constant renames the key on both read and
            // write.
            this.Order = Order;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Repräsentiert das Bestellungsobjekt.
        /// </summary>
        [JsonProperty(JSON_ORDER)]
        public Order Order { get; }

        #endregion

        //------------------------------------------------------------------
        #region Methods

        /// <summary>
        /// Exportiert dieses Objekt im JSON Format
        /// zum Dateipfad "filePath".
        /// 
        /// Eine eventuell existierende Datei am Zielort wird
        /// überschrieben.
        /// </summary>
        /// <param name="filePath">Zielpfad</param>
        public void ExportManholeOrder(string filePath)
        {
            //Vorbereiten von JSON Objekt, dass
            //NULL Werte nicht ausgibt (zB. bei LayerId oder ReleaseDescription)
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };

            //Erstellen/Überschreiben der Datei am Zielort
            File.WriteAllText
            (
                filePath,
                JsonConvert.SerializeObject //JSON String der MOR-Datei zuweisen
                (
                    this,
                    Newtonsoft.Json.Formatting.Indented,
                    jsonSerializerSettings
                )
            );
        }

        /// <summary>
        /// Liest den Dateipfad "path" ein und
        /// versucht daraus ein FBS ManholeOrderRoot
        /// Objekt zu erstellen.
        /// 
        /// Für den Inhalt der Datei muss die JSON
        /// Notation verwendet werden, sodass ein
        /// ManholeOrderRoot Objekt erstellt und
        /// zu "orderRoot" hinzugefügt werden kann.
        /// 
        /// Bei Erfolg wird "true", ansonsten
        /// "false" zurückgegeben.
        /// Zusätzlich ist eine Fehlermeldung zu
        /// erhalten (sofern eine vorhanden ist).
        /// </summary>
        /// <param name="path">Dateipfad der MOR-Datei</param>
        /// <param name="orderRoot">FBS ManholeOrder Objekt</param>
        /// <param name="mssg">Stellt mögliche Fehlermeldung dar</param>
        /// <returns></returns>
        public static bool FromFile
        (
            string path,
            out ManholeOrderRoot orderRoot,
            out string mssg
        )
        {
            //Initialisiere ungültige Ausgabeobjekte
            mssg = "";
            // Both out values are reset before any check. A caller that gets false therefore
            // always sees a null orderRoot, whatever it passed in.
            orderRoot = null;

            //Prüfe, ob der übergebene Dateipfad auch valide ist...
            if (!File.Exists(path))
            {
                // A missing file is reported by message and a false return, not by an exception.
                // The message contains the path exactly as it was passed in.
                mssg = "Die Datei am Ort " + path + " konnte nicht gefunden werden.";
                return false;
            }

            // Everything from reading the file to building the object sits inside this try. I/O
            // errors, access errors and JSON syntax or conversion errors all end up as a false
            // return with the exception message.
            try
            {
                //Lese den Inhalt der Datei aus und
                //erstelle das ausgegebene JSON
                //Objekt der MOR-Datei
                string jsonString = File.ReadAllText(path);
                // These settings differ from the export settings. Unknown keys in the file are
                // skipped instead of failing the whole load. Keys that are missing or null leave
                // the matching constructor parameters at their defaults: null for references, 0
                // for numbers.
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
                {
                    //Ignoriere NULL Werte, bzw.
                    //ignoriere fehlende Properties (machtI. erstmal nur dann Sinn, wenn
                    //die MOR-Struktur wieder verändert wird, der Code aber nicht so schnell angepasst werden kann)
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                // An empty file or a file containing only whitespace makes DeserializeObject
                // return null without throwing. In that case the method still returns true, so
                // callers have to check orderRoot for null even on success.
                orderRoot = JsonConvert.DeserializeObject<ManholeOrderRoot>(jsonString, jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                // Only the exception message is kept, so the exception type and any inner
                // exception are lost to the caller.
                mssg = ex.Message;
                return false;
            }

            // True only means that no exception was thrown. Nothing here checks that Order or any
            // nested object is non-null.
            return true;
        }

        #endregion
    }
}
