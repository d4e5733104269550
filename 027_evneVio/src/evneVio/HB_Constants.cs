using System.IO;

namespace evneVio
{
    /// <summary>
    /// Constants of the building module: vertex codes of the wall top edge and where the .hb file
    /// lies: in the project folder (the project path has no closing separator; nothing creates a
    /// folder of its own for it).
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
        public static readonly string HBPath = Path.DirectorySeparatorChar.ToString();
    }
}
