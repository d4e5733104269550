/*
 * A base export module whose virtual ExportByModule always returns false, so subclasses override
 * it; UserDefinedLayer starts empty.
 */
using solsaBex;
using lorlaZa;

namespace telnoVex
{
    public class ToolExportModule : garvotor_interface_dwgdxf_toolExportModule
    {
        public string UserDefinedLayer = string.Empty;

        public ToolExportModule()
        { }

        public virtual bool ExportByModule(ToolExport tool, displayListConnectedVisibleObject geomobj)
        {
            return false;
        }
    }
}
