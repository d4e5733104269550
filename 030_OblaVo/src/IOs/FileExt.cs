/*
 * Collects file extension names as string constants in two forms, bare and dot-prefixed. Two
 * helpers turn an extension given in either form into one form or the other.
 */
namespace OblaVo.IOs
{
    public class FileExt
    {
        /// <summary>
        /// Bare names without a dot; each one matches the dotted constant whose name adds a leading
        /// underscore.
        /// </summary>
        public const string b3dm = "b3dm";
        public const string basis = "basis";
        public const string bil = "bil";
        public const string cmv = "cmv";
        public const string cmt = "cmt";
        public const string cbt = "cbt";
        public const string dae = "dae";
        public const string fbx = "fbx";
        public const string glb = "glb";
        public const string gltf = "gltf";
        public const string i3dm = "i3dm";
        public const string json = "json";
        public const string jpg = "jpg";
        public const string ktx = "ktx";
        public const string obj = "obj";
        public const string png = "png";
        public const string bmp = "bmp";
        public const string pnts = "pnts";
        public const string shp = "shp";
        public const string terrain = "terrain";
        public const string txt = "txt";
        public const string tif = "tif";
        public const string img = "img";
        public const string ecw = "ecw";
        public const string ers = "ers";
        public const string vctr = "vctr";
        public const string xml = "xml";
        public const string zip = "zip";
        public const string cbak = "cbak";
        public const string ctmp = "ctmp";
        public const string g3t = "g3t";
        public const string gft = "gft";
        public const string ovr = "ovr";
        public const string rrd = "rrd";
        public const string aux = "aux";
        public const string las = "las";
        public const string csv = "csv";
        public const string mvt = "mvt";
        public const string pbf = "pbf";
        public const string ifc = "ifc";
        public const string cbind = "cbind";
        /// <summary>
        /// Dotted forms of the names above, in the same order. When adding an extension, add it to
        /// both groups so the pairs stay matched.
        /// </summary>
        public const string _b3dm = ".b3dm";
        public const string _basis = ".basis";
        public const string _bil = ".bil";
        public const string _cmv = ".cmv";
        public const string _cmt = ".cmt";
        public const string _cbt = ".cbt";
        public const string _dae = ".dae";
        public const string _fbx = ".fbx";
        public const string _glb = ".glb";
        public const string _gltf = ".gltf";
        public const string _i3dm = ".i3dm";
        public const string _json = ".json";
        public const string _jpg = ".jpg";
        public const string _ktx = ".ktx";
        public const string _obj = ".obj";
        public const string _png = ".png";
        public const string _bmp = ".bmp";
        public const string _pnts = ".pnts";
        public const string _shp = ".shp";
        public const string _terrain = ".terrain";
        public const string _txt = ".txt";
        public const string _tif = ".tif";
        public const string _img = ".img";
        public const string _ecw = ".ecw";
        public const string _ers = ".ers";
        public const string _vctr = ".vctr";
        public const string _xml = ".xml";
        public const string _zip = ".zip";
        public const string _cbak = ".cbak";
        public const string _ctmp = ".ctmp";
        public const string _g3t = ".g3t";
        public const string _gft = ".gft";
        public const string _ovr = ".ovr";
        public const string _rrd = ".rrd";
        public const string _aux = ".aux";
        public const string _las = ".las";
        public const string _csv = ".csv";
        public const string _mvt = ".mvt";
        public const string _pbf = ".pbf";
        public const string _ifc = ".ifc";
        public const string _cbind = ".cbind";

        /// <summary>
        /// Adds a dot only when the input lacks one; e.g. "tif" gives ".tif" and ".tif" comes back
        /// as is. A null input throws when StartsWith is called on it.
        /// </summary>
        public static string getExtention(string ext)
        {
            if (ext.StartsWith("."))
            {
                return ext;
            }
            return "." + ext;
        }
        /// <summary>
        /// Removes only the first character, and only when it is a dot; e.g. ".json" gives "json",
        /// "json" comes back as is, and a doubled leading dot leaves one dot behind.
        /// </summary>
        public static string getExtentionTitle(string ext)
        {
            if (ext.StartsWith("."))
            {
                return ext.Substring(1);
            }
            return ext;
        }
    }
}
