/*
 * Holds a manhole order template, a supplier plus two numbered item lists for base part designs
 * and connecting systems, and saves it to or loads it from indented JSON through Newtonsoft.Json.
 * New items get one more than their list's highest number, and removal goes by instance. Before
 * each save the file version is recomputed from both lists' highest numbers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;



namespace CaldeDex
{

    public class ManholeOrderTemplate
    {
        /// <summary>
        /// Newtonsoft.Json binds each parameter to the key named in its attribute, and the lists
        /// passed in replace the lists from the field initializers.
        /// </summary>
        [JsonConstructor]
        public ManholeOrderTemplate([JsonProperty(JSON_KEY_SUPPLIER)] OrderTemplateSupplier plant,
                                    [JsonProperty(JSON_KEY_BASE_PART_DESIGNS)] List<OrderTemplateItem> basePartDesigns,
                                    [JsonProperty(JSON_KEY_CONNECTING_SYSTEMS)] List<OrderTemplateItem> connectingSystems,
                                    [JsonProperty(JSON_KEY_SCHEMA_VERSION)] string schemaVersion,
                                    [JsonProperty(JSON_KEY_FILE_VERSION)] string fileVersion)
        {
            this.supplier = plant;
            this._basePartDesigns = basePartDesigns;
            this._connectingSystems = connectingSystems;
            this._fileVersion = fileVersion;
            this._schemaVersion = schemaVersion;
        }

        public const string FILE_EXTENSION = ".VELRINIX";
        public const string JSON_KEY_SUPPLIER = "Supplier";
        public const string JSON_KEY_DESIGN_LINKS = "DesignLinks";
        public const string JSON_KEY_CONNECTING_SYS_LINKS = "ConnectingSysLinks";
        public const string JSON_KEY_BASE_PART_DESIGNS = "BasePartDesigns";
        public const string JSON_KEY_CONNECTING_SYSTEMS = "ConnectingSystems";
        public const string JSON_KEY_SCHEMA_VERSION = "SchemaVersion";
        public const string JSON_KEY_FILE_VERSION = "FileVersion";

        private string _schemaVersion = "1.0";
        public string SchemaVersion { get => _schemaVersion; }
        private string _fileVersion = "";
        public string FileVersion { get => _fileVersion; }

        private readonly OrderTemplateSupplier supplier = null;
        public OrderTemplateSupplier Supplier { get => supplier; }


        private readonly List<OrderTemplateItem> _basePartDesigns = new List<OrderTemplateItem>();
        /// <summary>
        /// Read-only wrapper over the live list, so callers see later adds and deletes but cannot
        /// change the list through this view.
        /// </summary>
        public ReadOnlyCollection<OrderTemplateItem> BasePartDesigns
        {
            get
            {
                return _basePartDesigns.AsReadOnly();
            }
        }

        private readonly List<OrderTemplateItem> _connectingSystems = new List<OrderTemplateItem>();
        /// <summary>
        /// Same live read-only view, for connecting systems.
        /// </summary>
        public ReadOnlyCollection<OrderTemplateItem> ConnectingSystems
        {
            get
            {
                return _connectingSystems.AsReadOnly();
            }
        }

        public void WriteToFile(string filePath)
        {
            // Refreshes FileVersion first so the saved JSON matches the lists as they are now.
            this.CreateFileVersion();
            // The public property names match the constructor's JSON keys, so this output reads
            // back through FromFile.
            var json = JsonConvert.SerializeObject(this, Formatting.Indented);

            File.WriteAllText(filePath, json);
        }

        public static ManholeOrderTemplate FromFile(string filePath, out string mssg)
        {
            ManholeOrderTemplate order = null;
            mssg = "";
            // A missing file, and below it any read or parse failure, gives a null result with the
            // reason in mssg instead of an exception.
            if (File.Exists(filePath) == false)
            {
                mssg = "Datei " + filePath + " nicht gefunden";
                return null;
            }

            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string json = reader.ReadToEnd();
                    order = JsonConvert.DeserializeObject<ManholeOrderTemplate>(json);
                }

            }
            catch (Exception exc)
            {
                mssg = exc.Message;
                return null;
            }

            return order;
        }

        /// <summary>
        /// Searches for the highest ID in the list and adds one.
        /// </summary>
        private int GetNextIntegerID(List<OrderTemplateItem> itmeList)
        {
            return GetMaxIntID(itmeList) + 1;
        }

        /// <summary>
        /// Searches for the highest ID in the list.
        /// </summary>
        /// <returns> The highest item ID in the list.</returns>
        private int GetMaxIntID(List<OrderTemplateItem> itmeList)
        {
            // Starting at zero makes an empty list yield 0, so the first item gets number 1.
            int maxID = 0;
            foreach (OrderTemplateItem part in itmeList)
            {
                if (part.CurrentNumber >= maxID)
                    maxID = part.CurrentNumber;
            }

            return maxID;
        }

        public bool AddPartDesign(string designDescription)
        {
            // If the numbers are 1, 2 and 5, the new item gets 6, and deleting the highest item
            // lets its number be reused. Guid.Empty makes the item create a fresh ID.
            OrderTemplateItem part = new OrderTemplateItem(Guid.Empty, designDescription, GetNextIntegerID(_basePartDesigns));
            _basePartDesigns.Add(part);
            return true;
        }

        public bool AddConnectingSystem(string connectingSysDescr)
        {
            OrderTemplateItem part = new OrderTemplateItem(Guid.Empty, connectingSysDescr, GetNextIntegerID(_connectingSystems));
            _connectingSystems.Add(part);
            return true;
        }

        /// <returns> true if successfully removed part.</returns>
        public bool DeleteBasePartDesign(OrderTemplateItem part)
        {
            // Remove matches by reference, as OrderTemplateItem does not override Equals, so pass
            // an instance taken from BasePartDesigns.
            return this._basePartDesigns.Remove(part);
        }

        /// <returns> true if successfully removed part.</returns>
        public bool DeleteConnectingSystem(OrderTemplateItem part)
        {
            // The same reference rule applies here as for base part designs.
            return this._connectingSystems.Remove(part);
        }

        public void CreateFileVersion()
        {
            // A highest connecting-system number of 2 and a highest base-part number of 3 give
            // "5", and two empty lists give "0".
            this._fileVersion = (GetMaxIntID(_connectingSystems) + GetMaxIntID(_basePartDesigns)).ToString();

        }
    }
}
