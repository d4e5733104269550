/*
 * A single shared module registers itself with the project manager and is also published as the
 * point-cloud interface, so other code reaches one options object through Instance. That object
 * holds the point-cloud project path, which is saved with the project, and a nested set of default
 * options that can also be written to or read from a file in the user configuration folder. The
 * options are created lazily: PerformRefreshAfterLoading creates them from the user defaults,
 * while SerializeModuleOptions creates an empty set and lets the serialized data fill it.
 * InternalOptions stays null until one of these two has run.
 */
using System;
using System.IO;
using System.ComponentModel;
using solvino;
using caltaBex;
using lorlaZa;
using caldero;
using solsaBex;
using WelvaNix;
using welreVex.garvotor_pointCloudImport;
using System.Windows.Forms;

namespace welreVex.garvotor_pointCloudConnection
{
    public sealed class pointCloudConnection : ModuleBase, solvino.solsaBex.garvotor_interface_POINTCLOUD
    {
        /// <summary>
        /// Lazy builds the one instance on first access to Instance; the private constructor stops
        /// any other instance from being made.
        /// </summary>
        private static readonly Lazy<pointCloudConnection> _lazyInstance = new Lazy<pointCloudConnection>(() => new pointCloudConnection());

        private pointCloudConnectionOptions _internalOptions;

        private pointCloudConnection()
        {

        }

        public static pointCloudConnection Instance { get { return _lazyInstance.Value; } }

        public pointCloudConnectionOptions InternalOptions
        {
            get { return _internalOptions; }
        }

        /// <summary>
        /// The singleton is registered under the module name, and then this object becomes the
        /// global point-cloud interface that other modules call through.
        /// </summary>
        public override void IF_RegisterModule()
        {
            pointCloudConnection actModule = Instance as pointCloudConnection;
            actModule.ModuleInformation.ModuleName = "PointCloudStart";
            actModule.ModuleInformation.ModuleDisplayName = "PointCloudStart";
            projectManagermentInterface._Instance.RegisterModule(actModule);

            solvino.solsaBex.InterfaceModulePOINTCLOUD.Instance = this;
        }

        /// <summary>
        /// The options are wrapped for the property grid with a German caption, so this returns
        /// empty property data while the options are still null.
        /// </summary>
        public override ModuleBase.ModuleOptions GetModuleOptions()
        {
            return new ModuleBase.ModuleOptions()
            {
                OptionsPropData = graphicInteractivePropertyData.Create(_internalOptions, "Einstellungen der Punktwolkenverbindung"),
            };
        }

        /// <summary>
        /// Options that already exist, for example ones filled by deserialization, are kept as they
        /// are; only a missing set is filled from the user defaults file.
        /// </summary>
        public override void PerformRefreshAfterLoading()
        {
            if (_internalOptions == null)
            {
                _internalOptions = new pointCloudConnectionOptions();
                _internalOptions.LoadFromDefault();
            }
        }

        /// <summary>
        /// The defaults file is not read here, so values from the project data are not overwritten
        /// by per-user defaults.
        /// </summary>
        public void SerializeModuleOptions(caldero.SerializationCallback cb)
        {
            if (_internalOptions == null)
            {
                _internalOptions = new pointCloudConnectionOptions();
            }
            _internalOptions.DefineSerializationData(cb);
        }

        public class pointCloudConnectionOptions: graphicInteractivePropertyDataBase, SerializationInterface, IModuleOptions
        {
            private const string OPTIONS_FILE_NAME = "pwOptions.cfg";

            private PointCloudDefaultOptions _defaultOptions;
            private string _pointCloudProject;

            public pointCloudConnectionOptions()
            {
                _defaultOptions = new PointCloudDefaultOptions();
                _pointCloudProject = string.Empty;
            }

            /// <summary>
            /// The path is read-only in the property grid; it changes only through code such as the
            /// select, delete and startup routines in PointCloudStart.
            /// </summary>
            [Description("Name des Punktwolkenprojekt")]
            [Category("Punktwolkenanbindung")]
            [ReadOnly(true)]
            [DisplayName("Punktwolkenprojekt")]
            public string PointCloudProject
            {
                get { return _pointCloudProject; } 
                set { _pointCloudProject = value; }
            }


            /// <summary>
            /// Data stored at version 1 has no default-options block, so the constructor's instance
            /// is kept; from version 2 on it is read or written first.
            /// </summary>
            public void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(2);
                if (cb.SerializationVersion >= 2)
                {
                    _defaultOptions = cb.AddObjectNullable<PointCloudDefaultOptions>(_defaultOptions);
                }
                // The path comes after the default options, so this field order must stay the same
                // for existing data to read back correctly.
                cb.AddString(ref _pointCloudProject);
            }

            public void RefreshModuleData()
            {
                // no-op
            }
            /// <summary>
            /// Only the default-options object goes to the user file; the project path is never
            /// stored there.
            /// </summary>
            public void SaveAsDefault()
            {
                string filename = Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, "pwOptions.cfg");
                var serTool = new SerializationTool();
                var sucess = serTool.WriteToFile(this._defaultOptions, filename);
            }
            public void LoadFromDefault()
            {
                string filename = Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, "pwOptions.cfg");
                var serTool = new SerializationTool();
                var sucess = serTool.ReadFromFile(this._defaultOptions, filename, true, false);
            }
        }

        /// <summary>
        /// Apart from its version marker, this class carries no data yet.
        /// </summary>
        public class PointCloudDefaultOptions : SerializationInterface
        {
            public PointCloudDefaultOptions()
            {
            }

            #region Methods

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
            }
            #endregion
        }
    }
}
