/*
 * Exports drawing geometry through a converter from telnoVex.IF. Each entry point installs a local
 * callback, opens the converter dialog, then opens the export tool's dialog, and builds a database
 * only when the user confirmed the export. The full export first lets every project module write
 * its own data. It then adds the static display lists and the visible buffered objects of every
 * graphic module under derived layer names. The two overloads export a single given display list
 * or a set of object lists with their layer and colour; every path ends with ShowDatabase.
 */
using BralaVel;
using solsaBex;
using telnoVex;
using lorlaZa;
using caltaBex;
using galnono;
using fenreNo;
using System.Collections.Generic;
using System.Linq;

namespace ixderen.DwgExport
{
    public class DwgExportTool
    {
        /// <summary>
        /// Aufruf der Dialogbox und exportieen der Geometrie als DWG.
        /// </summary>
        public void CallExportDialog()
        {
            var conv = telnoVex.IF.Get();
            conv.CallBack = new LocalDwgDxf();
            conv.CallDialogModeless(false, false);

            var _converttool = conv.GetExportTool();

            // Only the full export clears the tool before use.
            _converttool.Clear();
            _converttool.CallDialog(true);
            if (_converttool.PerformExport)
            {
                // foreach Module call PerformExport       
                _converttool.CreateDatabase();
                _converttool.ResetExportModules();
                foreach(var mod in projectManagermentInterface._Instance.ModuleList)
                {
                    // The result is not checked; every module in the list is called.
                    var ret = mod.PerformDxfExport(_converttool);
                }

                // export the display lists of all graphic modules
                var datasource = baseModuleInterface._Instance.GC.MainDataSource;
                foreach (var module in datasource.ModuleList)
                {
                    // Layer name comes from the owner's ToString: "Module" when there is no owner,
                    // "Default" when ToString is empty.
                    string layername = module.OwnerModule?.ToString() ?? "Module";
                    if (layername == "")
                        layername = "Default";

                    foreach (var displist in module.StaticDisplayLists)
                    {
                        // Empty display lists are skipped.
                        if (displist.listOfObjects.Count > 0)
                            _converttool.AddDisplayList(displist, layername, _converttool.PerformOnlyVisibleObjects);
                    }

                    foreach (var buffered in module.ListOfBufferedObjects)
                    {
                        var drawbuffer = buffered.ConnectedObject?.GetDrawDataBuffer();
                        // Buffered entries without a connected object, without a draw buffer or
                        // currently hidden are skipped.
                        if (drawbuffer == null || !drawbuffer.GetIsCurrentVisible())
                            continue;
                        // The export tool can exclude individual connected objects.
                        if (buffered.ConnectedObject != null && !_converttool.CheckConnectedObjectForExport(buffered.ConnectedObject))
                            continue;

                        // layername is shared across this module's buffered objects, so one
                        // without its own layer inherits the previous one's: object A on "L1"
                        // followed by B with an empty name puts B on "L1" too.
                        if (!string.IsNullOrEmpty(drawbuffer.LayerName))
                            layername = drawbuffer.LayerName;

                        var displist = drawbuffer.OwnGL2D;
                        if (displist.listOfObjects.Count > 0)
                            _converttool.AddDisplayList(displist, layername, _converttool.PerformOnlyVisibleObjects);
                    }
                }
                _converttool.ShowDatabase();
            }
        }
        /// <summary>
        /// Aufruf der Dialogbox und exportieen der Geometrie als DWG.
        /// Übergeben wird ein DisplayObject
        /// </summary>
        public void CallExportDialog(localDisplayList displaylist, string name)
        {
            var conv = telnoVex.IF.Get();
            conv.CallBack = new LocalDwgDxf();
            conv.CallDialogModeless(false, false);

            var _converttool = conv.GetExportTool();

            _converttool.CallDialog(true);
            if (_converttool.PerformExport)
            {
                _converttool.CreateDatabase();
                // Any exception is swallowed, and ShowDatabase still runs with whatever was added.
                try
                {
                    _converttool.AddDisplayList(displaylist, name, true);
                }
                catch
                {
                }
                _converttool.ShowDatabase();
            }
        }

        /// <summary>
        /// Aufruf der Dialogbox und exportieen der Geometrie als DWG.
        /// Übergeben wird eine Liste von ObjectLayerDef
        /// </summary>
        public void CallExportDialog(List<ObjectLayerDef> objectLayerDefs)
        {
            var conv = telnoVex.IF.Get();
            conv.CallBack = new LocalDwgDxf();
            conv.CallDialogModeless(false, false);
            var _converttool = conv.GetExportTool();
            _converttool.CallDialog(true);
            if (_converttool.PerformExport)
            {
                _converttool.CreateDatabase();
                try
                {
                    foreach (var item in objectLayerDefs)
                    {
                        // Entries with empty object lists are skipped; an exception stops the
                        // remaining entries but the database is still shown.
                        if (item.objectlist.Count < 1)
                            continue;
                        _converttool.AddObjectList(item.objectlist, item.LayerName, item.LineColor);
                    }
                }
                catch
                {
                }
                _converttool.ShowDatabase();
            }
        }

        /// <summary>
        /// Callback for the converter that reports an empty module name.
        /// </summary>
        private class LocalDwgDxf : telnoVex.CB
        {
            public override string GetCurrentModuleName()
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// One layer's worth of export data: string/object pairs drawn with the given layer name
        /// and line colour, black by default.
        /// </summary>
        public class ObjectLayerDef
        {
            public List<(string, object)> objectlist;
            public string LayerName = "";
            public System.Drawing.Color LineColor = System.Drawing.Color.Black;
        }
    }


}
