using elleRix.Geometry;
using System.Collections.Generic;

namespace elleRix.IFC
{
    /// <summary>
    /// Result of IfcImport.TryGetGeometry: the status, the volumes and the project hierarchy.
    /// </summary>
    public class ImportResult
    {
        private IfcImportStatus _status;
        private List<ElleRixVolumeObject> _volumes;
        private ProjectHierarchy _hierarchy;

        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="status">status of the import</param>
        /// <param name="volumes">the volumes read</param>
        /// <param name="hierarchy">the hierarchy read, null if none</param>
        internal ImportResult(IfcImportStatus status, List<ElleRixVolumeObject> volumes, ProjectHierarchy hierarchy)
        {
            _status = status;
            _volumes = volumes;
            _hierarchy = hierarchy;
        }

        /// <summary>
        /// Status of the import. Ok if the file was read.
        /// </summary>
        public IfcImportStatus Status => _status;
        /// <summary>
        /// The volumes of the elements.
        /// </summary>
        public IReadOnlyList<ElleRixVolumeObject> Volumes => _volumes.AsReadOnly();
        /// <summary>
        /// The spatial structure of the project, null if the file was not read.
        /// </summary>
        public ProjectHierarchy Hierarchy => _hierarchy;
    }
}
