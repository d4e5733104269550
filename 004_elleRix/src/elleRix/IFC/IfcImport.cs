using elleRix.Geometry;
using OdaIfc;
using System;
using System.Collections.Generic;
using System.Threading;

namespace elleRix.IFC
{
    /// <summary>
    /// Reads the geometry of an IFC file through the ODA IFC SDK.
    /// </summary>
    public class IfcImport : IDisposable
    {
        private bool _initialized;

        /// <summary>
        /// Raised when an element has been read into a volume.
        /// </summary>
        public event ElementProcessed OnElementProcessed;
        /// <summary>
        /// Raised when a property has been linked to an element.
        /// </summary>
        public event PropertySetLinked OnPropertySetLinked;
        /// <summary>
        /// Raised when the triangulation of an element has been rendered.
        /// </summary>
        public event VolumeRendering OnVolumeRendering;

        /// <summary>
        /// Receives the messages of the import.
        /// </summary>
        public Action<string> TextOutput { get; set; }

        /// <summary>
        /// Reads the file at the given path.
        /// </summary>
        /// <param name="path">path of the IFC file</param>
        /// <param name="token">cancels the import</param>
        /// <param name="options">options of the import</param>
        /// <param name="result">the status, the volumes and the hierarchy</param>
        /// <returns>True if the status is Ok</returns>
        public bool TryGetGeometry(string path, CancellationToken token, IIfcImportOptions options, out ImportResult result)
        {
            var status = InitializeIfcModule();
            if (status != IfcImportStatus.InitSuccess)
            {
                TextOutput?.Invoke($"IFC-Import {path}: ODA IFC SDK konnte nicht geladen werden ({status}).");
                result = new ImportResult(status, new List<ElleRixVolumeObject>(), null);
                return false;
            }
            _initialized = true;
            // Reading and vectorizing the file is the SDK glue's work (Module1), which is not part of this build.
            throw new NotSupportedException("Die Geometrieauswertung der ODA IFC SDK ist nicht enthalten.");
        }

        /// <summary>
        /// Starts the ODA runtime, the database root, the graphics system and the IFC module, in that order.
        /// </summary>
        private static IfcImportStatus InitializeIfcModule()
        {
            if (!Sdk.odrxInitialize())
                return IfcImportStatus.OdrxLoadError;
            Sdk.odDbRootInitialize();
            Sdk.odgsInitialize();
            Sdk.odIfcInitialize(false, true, ModelerType.kFacetModeler);
            return IfcImportStatus.InitSuccess;
        }

        /// <summary>
        /// Shuts the ODA libraries down if this import started them.
        /// </summary>
        public void Dispose()
        {
            if (!_initialized)
                return;
            Sdk.odIfcUninitialize();
            Sdk.odgsUninitialize();
            Sdk.odDbRootUninitialize();
            Sdk.odrxUninitialize();
            _initialized = false;
        }
    }
}
