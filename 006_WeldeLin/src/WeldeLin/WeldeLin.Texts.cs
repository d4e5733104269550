using lorlaZa;

namespace WeldeLin
{
    public partial class WeldeLin
    {
        // Short names of the standard positions by drainage type, as TC_PositionAtObjects names them.
        private string tSW = "SW";
        private string tRW = "RW";

        /// <summary>
        /// Start of the question before rows of the pipe table are left out (hidden text store: empty).
        /// </summary>
        private static readonly string tmpMsg = string.Empty;

        /// <summary>
        /// Special form of a help value (Hilfswert) in the lists: in brackets, so it is not read as a quantity.
        /// </summary>
        public static string showHlpZ(string value)
        {
            return "(" + value + ")";
        }

        /// <summary>
        /// Column of the material table (dtOptionsMaterials) that the material boxes show.
        /// </summary>
        public string sMaterialColumnName = "Leitungsart";

        /// <summary>
        /// Module name under which the sewer selection layer is registered.
        /// </summary>
        private const string transparentSelLayerName = global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerStateColor.LayerLabel;

        /// <summary>
        /// Text of the module by its key; the text table is not part of the project, so the text is empty.
        /// </summary>
        public string GetLocString(string key)
        {
            return string.Empty;
        }

        /// <summary>
        /// Text of the module by its number; the text table is not part of the project, so the text is empty.
        /// </summary>
        public string GetText(int number)
        {
            return string.Empty;
        }

        /// <summary>
        /// The graphic data source of the sewer module (the same as GC).
        /// </summary>
        private graphicDataSourceModule _graphicDataSourceModule
        {
            get { return GC; }
        }
    }
}
