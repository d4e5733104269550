using System;

namespace elleRix.IFC
{
    /// <summary>
    /// Result of the IFC import. The values are bit flags, so several results can be combined.
    /// </summary>
    [Flags]
    public enum IfcImportStatus
    {
        /// <summary>
        /// The file was read.
        /// </summary>
        Ok = 0,
        /// <summary>
        /// The ODA libraries were started.
        /// </summary>
        InitSuccess = 1,
        /// <summary>
        /// The ODA runtime could not be loaded.
        /// </summary>
        OdrxLoadError = 2
    }
}
