/*
 * Two mappers decide which objects the container serializes. StaticSerializationMapper reads and
 * replaces the shared singletons, and CustomSerializationMapper holds fresh, separate objects.
 * SerializationContainer serializes these in a fixed, versioned order and keeps a file path. The
 * parameterless constructor, used by _Instance, takes the static mapper. LoadLv builds a private
 * container with a custom mapper, so it can read a file without replacing the shared singletons.
 * Laden and Speichern read and write the shared container at _FilePath.
 */
using System;
using System.IO;
using caldero;

namespace sytaTec
{
    public sealed class StaticSerializationMapper : ILVSerializationMapper
    {
        public StaticSerializationMapper()
        {
        }

        /// <summary>
        /// Each setter replaces a shared singleton, so reading through this mapper swaps the
        /// deserialized objects in for the whole program.
        /// </summary>
        public Garvotor_Locations LocationInstance { get => Garvotor_Locations.Instance; set => Garvotor_Locations.Instance=value; }
        public dradaLin.buildingPeriodContainer BuildingPeriodInstance { get => dradaLin.buildingPeriodContainer._Instance; set => dradaLin.buildingPeriodContainer._Instance = value; }
        public GAEBObjectDescriptionContainer GaebDescriptionsInstance { get => GAEBObjectDescriptionContainer._Instance; set => GAEBObjectDescriptionContainer._Instance = value; }
        /// <summary>
        /// Neither mapper has a setter for LVInstance; the Leistungsverzeichnis is passed to
        /// AddObject and not reassigned, so it stays the same object.
        /// </summary>
        public Leistungsverzeichnis LVInstance { get => Leistungsverzeichnis.Instance; }
        public GARVOTOR_Abrechnungszeitraume AZInstance { get => GARVOTOR_Abrechnungszeitraume._Instance; set => GARVOTOR_Abrechnungszeitraume._Instance = value; }
        public Kostentraeger KostentraegerInstance { get => Kostentraeger._Instance; set => Kostentraeger._Instance = value; }
    }
    public sealed class CustomSerializationMapper : ILVSerializationMapper
    {
        public CustomSerializationMapper(char fillChar = ' ')
        {
            // All six objects are created new and not shared; only the Leistungsverzeichnis gets
            // fillChar.
            this.LocationInstance = new Garvotor_Locations();
            this.BuildingPeriodInstance = new dradaLin.buildingPeriodContainer();
            this.GaebDescriptionsInstance = new GAEBObjectDescriptionContainer();
            this.LVInstance = new Leistungsverzeichnis(fillChar);
            this.AZInstance = new GARVOTOR_Abrechnungszeitraume();
            this.KostentraegerInstance = new Kostentraeger();
           
     }

        public Garvotor_Locations LocationInstance { get; set; }
        public dradaLin.buildingPeriodContainer BuildingPeriodInstance { get; set; }
        public GAEBObjectDescriptionContainer GaebDescriptionsInstance { get; set; }
        public Leistungsverzeichnis LVInstance { get; }
        public GARVOTOR_Abrechnungszeitraume AZInstance { get; set; }
        public Kostentraeger KostentraegerInstance { get; set; }
    }

    public class SerializationContainer : SerializationInterface
    {
        #region Fields (4)

        private static SerializationContainer _instance;
        public const string _StandardFileName = "GAEBDATA.DAT";
        private string _fileName = "";
        private string _directoryPath = "";
        private readonly ILVSerializationMapper _mapper;

        #endregion Fields

        #region Constructors (2)

        private SerializationContainer() : this(new StaticSerializationMapper())
        {

        }
        private SerializationContainer(ILVSerializationMapper mapper)
        {
            if(mapper == null)
                throw new ArgumentNullException("mapper");
            _mapper = mapper;
        }
        #endregion

        #region Methods (4)

        void DefineSerializationData(SerializationCallback cb, ILVSerializationMapper mapper)
        {
            // Each branch adds objects at the front: version 4 has locations, building periods and
            // GAEB descriptions, version 3 has no locations, version 2 has only GAEB descriptions,
            // and any other version goes straight to the LV. The LV, billing periods and
            // Kostentraeger follow in every case, in this order, which write and read must share.
            // In a version 3 read, the mapper's locations are not assigned.
            cb.HandleVersion(4);
            if(cb.SerializationVersion == 4)
            {
                mapper.LocationInstance = (Garvotor_Locations)cb.AddObject(mapper.LocationInstance);
                mapper.BuildingPeriodInstance = (dradaLin.buildingPeriodContainer)cb.AddObject(mapper.BuildingPeriodInstance);
                mapper.GaebDescriptionsInstance = (GAEBObjectDescriptionContainer)cb.AddObject(mapper.GaebDescriptionsInstance);
            }
            else if(cb.SerializationVersion == 3)
            {
                mapper.BuildingPeriodInstance = (dradaLin.buildingPeriodContainer)cb.AddObject(mapper.BuildingPeriodInstance);
                mapper.GaebDescriptionsInstance = (GAEBObjectDescriptionContainer)cb.AddObject(mapper.GaebDescriptionsInstance);
            }
            else if(cb.SerializationVersion == 2)
            {
                mapper.GaebDescriptionsInstance = (GAEBObjectDescriptionContainer)cb.AddObject(mapper.GaebDescriptionsInstance);
            }
            SerializationInterface test = cb.AddObject(mapper.LVInstance);
            mapper.AZInstance = (GARVOTOR_Abrechnungszeitraume)cb.AddObject(mapper.AZInstance);
            mapper.KostentraegerInstance = (Kostentraeger)cb.AddObject(mapper.KostentraegerInstance);
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The public entry point uses the mapper chosen at construction.
            DefineSerializationData(cb, this._mapper);
        }

        public void ClearAllData()
        {
            // Only the shared LV and the billing periods are cleared, whatever the mapper;
            // locations, building periods, GAEB descriptions and Kostentraeger are left as they
            // are.
            Leistungsverzeichnis.Instance.Clear();
            GARVOTOR_Abrechnungszeitraume.Clear();
        }
        
        #endregion Methods

        #region Properties (3)

        public static SerializationContainer _Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The first read creates a container with StaticSerializationMapper, so the
                    // shared container serializes the shared singletons.
                    _instance = new SerializationContainer();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }
        public string _FileName
        {
            get
            {
                // A null or empty name falls back to GAEBDATA.DAT.
                if (string.IsNullOrEmpty(_fileName))
                    return _StandardFileName;
                return _fileName;
            }
            set { _fileName = value; }
        }

        public string _DirectoryPath
        {
            get { return _directoryPath; }
            set { _directoryPath = value; }
        }
        public string _FilePath
        {
            // Directory "C:\Data" with no name set gives "C:\Data\GAEBDATA.DAT"; an empty
            // directory gives "\GAEBDATA.DAT".
            get { return _DirectoryPath + "\\" + _FileName; }
            set
            {
                // Setting "C:\Data\lv.dat" stores directory "C:\Data" and name "lv.dat".
                _DirectoryPath = Path.GetDirectoryName(value);
                _FileName = Path.GetFileName(value);
            }
        }


        #endregion Properties


        public void Laden()
        {
            // Clearing and reading go through _Instance, not this object. AfterLoadData runs
            // whenever the file exists, whatever ReadFromFile returns.
            if (File.Exists(_FilePath))
            {
                if (!string.IsNullOrEmpty(_FilePath))
                {
                    _Instance.ClearAllData();
                    new SerializationTool().ReadFromFile(_Instance, _FilePath, true);
                }
                Leistungsverzeichnis.Instance.AfterLoadData();
            }
        }
        public static Leistungsverzeichnis LoadLv(string fileName, char fillChar = ' ')
        {
            // Returns null for an empty name, a missing file or a failed read. Otherwise the LV
            // from the private mapper is returned.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;
            CustomSerializationMapper mapper = new CustomSerializationMapper(fillChar);
            SerializationContainer instance = new SerializationContainer(mapper);
            if(!new SerializationTool().ReadFromFile(instance, fileName, false))
                return null;
            mapper.LVInstance.AfterLoadData();
            return mapper.LVInstance;
        }
        public bool Speichern()
        {
            try
            {
                if (!string.IsNullOrEmpty(_FilePath))
                {
                    // Uses the same pattern as the external save: create the directory, or else
                    // delete the old file, then write _Instance.
                    if (!Directory.Exists(Path.GetDirectoryName(_FilePath)))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(Path.GetDirectoryName(_FilePath));
                    }
                    else if (File.Exists(_FilePath))
                    {
                        File.Delete(_FilePath);
                    }

                    // Daten file
                    bool test = new SerializationTool().WriteToFile(_Instance, _FilePath);
                    
                    // Returns what WriteToFile reports. An exception also gives false.
                    return test;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
