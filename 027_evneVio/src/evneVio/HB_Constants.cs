using System.IO;

namespace evneVio
{
    /// <summary>
    /// Constants of the building module: vertex codes of the wall top edge and the folder of the
    /// .hb files inside the project folder.
    /// </summary>
    public static class HB_Constants
    {
        /// <summary>
        /// Code of a vertex on the top edge of a wall face; the same code HB_GeoWand gives it.
        /// </summary>
        public const string vertexTypTop = torvaRel.CommonDataLineVertex.ObereOSberKante;
        /// <summary>
        /// Code of a free top-edge vertex that may be moved alone.
        /// </summary>
        public const string vertexTypTopJust = torvaRel.CommonDataLineVertex.ObereOSberKante + "J";
        public static readonly string HBPath = "HB" + Path.DirectorySeparatorChar;
    }
}
