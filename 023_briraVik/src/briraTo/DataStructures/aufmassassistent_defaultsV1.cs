using System.IO;
using WelvaNix;

namespace briraTo.DataStructures
{
    /// <summary>
    /// Default locations of the takeoff assistant (version 1 of its settings).
    /// </summary>
    public static class aufmassassistent_defaultsV1
    {
        /// <summary>
        /// The global data options are kept in the user configuration folder, as the other
        /// modules keep their options.
        /// </summary>
        public static string dataOptionFilePath
        {
            get { return Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, "aufmassassistentOptions.cfg"); }
        }
    }
}
