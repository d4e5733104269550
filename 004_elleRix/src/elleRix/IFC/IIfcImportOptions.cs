using System;

namespace elleRix.IFC
{
    /// <summary>
    /// Options of the IFC import.
    /// </summary>
    public interface IIfcImportOptions
    {
        /// <summary>
        /// Whether the property sets of the elements are read.
        /// </summary>
        bool FetchProperties { get; }
        /// <summary>
        /// Largest deviation of the triangulation from the exact geometry.
        /// </summary>
        double MaxDeviation { get; }
        /// <summary>
        /// Creates the path of the temporary file that the file is copied to before it is read.
        /// </summary>
        Func<string> BypassTempPathFactory { get; }
        /// <summary>
        /// Whether the IFC string encoding is bypassed.
        /// </summary>
        bool BypassIFCEncoding { get; }
    }
}
