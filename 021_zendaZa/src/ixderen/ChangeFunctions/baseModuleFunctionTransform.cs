/*
 * Provides two interactive tools. The first lets the user pick transformable objects one after
 * another, moves each one, then redraws it. The second deletes objects, either one at a time after
 * a yes/no question or in bulk by handing a picked polygon to a main object. Each tool opens an
 * interactive context from the base module's graphic connection and keeps selecting until the
 * input is no longer a selection, then closes that context. The transform tool is only reachable
 * through _Instance after EstablishConnection has run on an object, since nothing else assigns the
 * static field.
 */
using GeometrieManager;
using BralaVel;
using torvaRel;
using lorlaZa;
using caltaBex;
using galnono;
using System;
using System.Linq;

namespace ixderen.ChangeFunctions
{
    public class baseModuleFunctionTransform
    {
        public baseModuleFunctionTransform()
        { }

        /// <summary>
        /// Graphic connection cached by EstablishConnection.
        /// </summary>
        private graphicDataSourceModule GI;

        /// <summary>
        /// Stays null until EstablishConnection runs; each later call on another object replaces
        /// it.
        /// </summary>
        private static baseModuleFunctionTransform _instance;
        public static baseModuleFunctionTransform _Instance {
            get
            {
                return _instance;
            }
        }
        /// <summary>
        /// Registers this object as the shared instance and caches the connection; it reads
        /// baseModuleInterface._Instance, so that singleton must already exist.
        /// </summary>
        public void EstablishConnection()
        {
            _instance = this;
            GI = baseModuleInterface._Instance.graphicConnection;
        }

        public void SelectObject()
        {
            var igc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            igc.DisplayText("Wählen Sie Objekte zum Verschieben");
            igc.InitSelection();
            // Restricting picks to the transformable interface is what makes the cast inside the
            // loop hold.
            igc.AddSelectionByType(typeof(garvotor_interface_transformable));
            // Any input kind other than a selection ends the loop and falls through to closing the
            // context.
            while (igc.SelectObject() == InputKind.InputSelect)
            {
                var obj = (garvotor_interface_transformable)igc.SelectedObject;
                // The same context and object are handed to the shared transformation singleton
                // before Perform runs the interactive move.
                graphicInteractiveTransformation.Instance.SetData(igc, obj);
                igc.DisplayText("Verschieben Sie die Objekte im Drawing");
                var res = graphicInteractiveTransformation.Instance.Perform();
                // Redraw the moved object and refresh buffered nodes so the display shows its new
                // position.
                projectManagermentInterface._Instance.CurrentMasterProject.CallRedrawByObject(obj);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                // Restore the selection prompt for the next pick.
                igc.DisplayText("Wählen Sie Objekte zum Verschieben");
            }
            igc.CloseContext();
        }
    }

    public class baseModuleFunctionRemoving
    {
        /// <summary>
        /// Optional type filter used by CheckObjectSelection; an empty list means no type
        /// restriction.
        /// </summary>
        readonly System.Collections.Generic.List<Type> _selectionTypeList = 
            new System.Collections.Generic.List<Type>();

        public baseModuleFunctionRemoving()
        { 
        
        }

        /// <summary>
        /// Call before a series of AddSelectionType calls to start a fresh filter.
        /// </summary>
        public void InitSelectionTypes()
        { 
            _selectionTypeList.Clear(); 
        }

        public void AddSelectionType(Type typedef)
        {
            _selectionTypeList.Add(typedef);
        }

        /// <summary>
        /// Objects that implement the remove interface but report themselves not removable are
        /// rejected first. After that, a non-empty list accepts the object when any listed type is
        /// assignable from its runtime type. For example, a list holding only typeof(CAD_Text)
        /// accepts a CAD_Text or a subclass and rejects a MeasureDirect unless it derives from
        /// CAD_Text.
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            if(connectedObject is garvotor_interface_remove cobj)
            {
                if (!cobj.IsRemoveableObject())
                    return false;
            }

            if (_selectionTypeList.Any())
            {
                return _selectionTypeList.Where(t => t.IsAssignableFrom(connectedObject.GetType()))
                        .Any();
            }
            else
                return true;
        }

        /// <summary>
        /// Interactive Tool zur Auswahl von Objekten zum Löschen anhand der selektierten Typen
        /// </summary>
        public void SelectObject()
        {
            var igc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            igc.DisplayText("Auswählen der zu löschenden Objekte");
            igc.InitSelection();
            // The type restriction and the delegate both apply, so a pick must implement the
            // remove interface and pass CheckObjectSelection.
            igc.AddSelectionByType(typeof(garvotor_interface_remove));
            igc.SetSelectionDelegate(CheckObjectSelection);
            
            while (igc.SelectObject() == InputKind.InputSelect)
            {
                // Deletion happens only on an explicit Yes.
                var res = fenreNo.Message.ShowMessageBoxYesNo(
                    getStringBySelectedObject(igc), 
                    "Löschen?");

                if (res == fenreNo.Message.DialogResult.Yes)
                {
                    // Passes no remove data, unlike the polygon tools; the graphic is refreshed
                    // only when the object reports success.
                    var retmsg = ((garvotor_interface_remove)igc.SelectedObject).RemoveObject(null);
                    if (retmsg)
                    {
                        igc.DisplayText("Objekt(e) gelöscht..");
                        RefreshGraphic();
                    }

                }
            }
            igc.CloseContext();
        }
        /// <summary>
        /// Builds the confirmation question by testing types in a fixed order: text, the three
        /// measure kinds, symbol reference, then a fallback. The fallback quotes the trimmed
        /// ToString result, so "  A1 " becomes 'A1', and uses a generic phrase when that result is
        /// empty.
        /// </summary>
        private string getStringBySelectedObject(graphicInteractiveContext GC)
        { 
            string retStr = string.Empty;
            retStr += "Möchten Sie ";
            if(GC.SelectedObject is CAD_Text)
            {
                retStr += "den Text ";
            }
            else if (GC.SelectedObject is MeasureHorizontal || 
                GC.SelectedObject is MeasureVertical ||
                GC.SelectedObject is MeasureDirect
                )
            {
                retStr += "die Bemaßung ";
            }
            else if(GC.SelectedObject is CommonDataSymbolReference)
            {
                retStr += "die Bauwerkssymbolreferenz ";
            }
            else
            { 
                string objName = GC.SelectedObject.ToString().Trim();
                if (objName != "")
                {
                    retStr += "die Linie '" + objName + "' ";
                }
                else
                    retStr += "dieses Element ";
            }
            retStr += "wirklich löschen?";

            return retStr;
        }

        /// <summary>
        /// Interactive Tool zur Auswahl von Objekten zum Löschen inerhalb eines Polygon-Bereichs
        /// </summary>
        public void SelectInsidePolygon(garvotor_interface_remove mainobj)
        {
            var igc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            
            var poly = new GeoObjectPolyline();
            igc.DisplayText("Wählen Sie ein Polygon. Objekte innerhalb des Polygons gehen verloren");
            // When no polygon is completed nothing is removed, but the context is still closed
            // below.
            if (igc.PickPolygon(poly, false, 0d) == true)
            {
                // The remove data carries the mode and polygon; mainobj applies them to its own
                // content.
                var rmvDat = new lorlaZa.garvotor_interface_remove_data();
                rmvDat.RemoveMode = lorlaZa.garvotor_interface_remove_data.RemoveModeDef.InsidePolygon;
                rmvDat.SetInsidePolygon(poly);
                var retmsg = mainobj.RemoveObject(rmvDat);
                igc.DisplayText("Objekt(e) gelöscht");
                RefreshGraphic();
            }
            igc.CloseContext();
        }
        /// <summary>
        /// Interactive Tool zur Auswahl von Objekten zum Löschen außerhalb eines Polygon-Bereichs
        /// </summary>
        public void SelectOutsidePolygon(garvotor_interface_remove mainobj)
        {
            var igc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            
            var poly = new GeoObjectPolyline();
            igc.DisplayText("Wählen Sie ein Polygon. Objekte außerhalb des Polygons gehen verloren");
            if (igc.PickPolygon(poly, false, 0d) == true)
            {
                var rmvDat = new lorlaZa.garvotor_interface_remove_data();
                // Same polygon setter as the inside variant; only RemoveMode differs.
                rmvDat.RemoveMode = lorlaZa.garvotor_interface_remove_data.RemoveModeDef.OutsidePolygon;
                rmvDat.SetInsidePolygon(poly);
                var retmsg = mainobj.RemoveObject(rmvDat);
                igc.DisplayText("Objekt(e) gelöscht");
                RefreshGraphic();
            }
            igc.CloseContext();
        }

        /// <summary>
        /// Refreshes buffered nodes, complete nodes, then the whole graphic of the current master
        /// project, in that order; it runs after every reported deletion.
        /// </summary>
        public void RefreshGraphic()
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
    }
}
