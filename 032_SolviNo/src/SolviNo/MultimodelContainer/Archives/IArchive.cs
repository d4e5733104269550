using System.Collections.Generic;
using System.IO;

namespace solvino.MultimodelContainer.Archives
{
    /// <summary>
    /// list of files and directories
    /// </summary>
    public interface IArchive
    {
        /// <summary>
        /// return the number files and directories
        /// </summary>
        int EntryCount { get; }

        /// <summary>
        /// return the input stream of the an entry key
        /// </summary>
        Stream GetInputStream(string entryKey);

        /// <summary>
        /// get an entry of the key path
        /// </summary>
        IEntry GetEntry(string entryKey);

        /// <summary>
        /// get all entries in the package
        /// </summary>
        IEnumerable<IEntry> GetEntries();
    }
}
