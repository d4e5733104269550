/*
 * Holds one shared selection of manholes for navigation and temporary display. The selection lives
 * in filterDictonary, keyed by each manhole's _ObjectID, so a manhole can appear in it only once.
 * It is filled by selecting all manholes, by picking single objects or by drawing a polygon, and
 * it is narrowed by material or suitability. Most changes are followed by RefreshNavigationList,
 * which copies the selection into navigationList, and DrawTemp, which clears and redraws the
 * temporary graphics. The ordered-state query and update work on the same selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;




namespace WeldeLin
{
    public sealed class clsNavigationToolManhole
    {
        #region Singleton-Implementierung
        static clsNavigationToolManhole instance;

        clsNavigationToolManhole() { }

        /// <summary>
        /// The instance is created on first access and reused afterwards, so every caller works on
        /// the same selection.
        /// </summary>
        public static clsNavigationToolManhole _Instance {
            get {
                if (instance == null) {
                    instance = new clsNavigationToolManhole();
                }
                return instance;
            }
            
        }
        #endregion

        /// <summary>
        /// Keying by _ObjectID is what lets AddObjectToDichtonars reject duplicates.
        /// </summary>
        Dictionary<Guid, GarvotorSchacht> filterDictonary = new Dictionary<Guid, GarvotorSchacht>();

        int actCounter = 0;
        /// <summary>
        /// A snapshot of the selection taken by RefreshNavigationList; it does not reflect later
        /// changes to filterDictonary until it is refreshed again.
        /// </summary>
        List<GarvotorSchacht> navigationList = new List<GarvotorSchacht>();

        /// <summary>
        /// The polygon from the last SelectByGrafic. DrawTemp draws it while it is set, and
        /// SelectAll(bool) resets it.
        /// </summary>
        GeometrieManager.GeoObjectPolyline selPoly = null;

        public ReadOnlyCollection<GarvotorSchacht> FilterList {
            // Returns a read-only copy, so callers cannot change the selection through it.
            get { return filterDictonary.Values.ToList().AsReadOnly(); }
        }

        /// <summary>
        /// Keeps only manholes whose base material (when isBasePart is true) or top-section
        /// material equals material exactly. The comparison is ordinal and case-sensitive, so
        /// "Beton" and "beton" differ. IDs are collected first and removed afterwards because
        /// removing from a Dictionary while enumerating it throws.
        /// </summary>
        public void deSelectByMaterial(string material, bool isBasePart) {
            string mat;
            List<Guid> deleteList = new List<Guid>();
            foreach (GarvotorSchacht mh in filterDictonary.Values) {
                if (isBasePart) {
                    mat = mh.Material;
                }
                else {
                    mat = mh.MatTopSection;
                }
                if (mat != material) {
                    deleteList.Add(mh._ObjectID);
                }
            }
            foreach (Guid id in deleteList) {
                bool b = filterDictonary.Remove(id);
            }
        }
        
        public void SelectAll(bool isSelected) {
            selPoly = null;
            if (isSelected) {
                SelectAll();
                return;
            }
            DeSelectAll();
        }

        /// <summary>
        /// Removes manholes that are existing or of type fiktiv and keeps the rest. The return
        /// value is the number removed, or 0 when none were.
        /// </summary>
        public int DeselectUnsuitableManholes() {
            List<GarvotorSchacht> deleteSChaechte = new List<GarvotorSchacht>();
            foreach (GarvotorSchacht sm in filterDictonary.Values) {
                if (!sm.IsExisting && sm.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv) {
                    continue;
                }
                deleteSChaechte.Add(sm);
            }
            foreach (GarvotorSchacht sm in deleteSChaechte) {
                bool b = filterDictonary.Remove(sm._ObjectID);
            }
            return deleteSChaechte.Count;
        }

        public bool HasFilteredManholes() {
            if (filterDictonary != null) {
                if (filterDictonary.Count > 0) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the selection with every manhole in WeldeLin.Get().dictManholes, then refreshes
        /// the list and redraws.
        /// </summary>
        public void SelectAll() {
            filterDictonary.Clear();
            foreach (GarvotorSchacht sm in WeldeLin.Get().dictManholes.Values) {
                bool b = AddObjectToDichtonars(sm);
            }
            RefreshNavigationList();
            DrawTemp();
        }
        public void DeSelectAll(){
            filterDictonary.Clear();
            RefreshNavigationList();
            DrawTemp();
            
        }
        /// <summary>
        /// Returns false with a message when the picked manhole is already selected. Only the exact
        /// GarvotorSchacht type is added; for other types res stays true.
        /// </summary>
        public bool SelObject(out string msg) {
            msg = "";
            weldelinObjekt kanalObj = WeldeLin.Get().SelectSingleObject(false, SewerObjetsFilterTypes.manholes);
            // When nothing is picked, the method returns false with msg still empty, and neither
            // the list nor the graphics are refreshed.
            if (kanalObj == null) {
                return false;
            }
            bool res = true;
            if (kanalObj.GetType().Equals(typeof(GarvotorSchacht))) {
                res = AddObjectToDichtonars((GarvotorSchacht)kanalObj);
            }
            RefreshNavigationList();
            DrawTemp();
            if (!res) {
                msg = "die gewählte Haltung "+kanalObj.Nummer+" exisitiert bereits in der Auswahl";
            }
            return res;
        }

        

        public void DeSelectObject() {
            weldelinObjekt kanalObj = WeldeLin.Get().SelectSingleObject(false, SewerObjetsFilterTypes.manholes);
            if (kanalObj == null) {
                return;
            }
            // Removing an ID that is not selected does nothing; the list and graphics are
            // refreshed either way.
            if (kanalObj.GetType().Equals(typeof(GarvotorSchacht))) {
                bool b = filterDictonary.Remove(kanalObj._ObjectID);
            }
            RefreshNavigationList();
            DrawTemp();
        }

        /// <summary>
        /// The selection is cleared before picking, so afterwards it holds only the manholes whose
        /// Schachtmitte lies inside the drawn polygon. The method returns false only when a manhole
        /// inside the polygon was rejected as already present.
        /// </summary>
        public bool SelectByGrafic() {
            filterDictonary.Clear();
            lorlaZa.graphicInteractiveContext newContext = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            int wrongCounter = 0;
            selPoly = new GeometrieManager.GeoObjectPolyline();
            // If picking does not succeed, the selection stays empty and the list is not
            // refreshed. The context is closed in both cases.
            if (newContext.PickPolygon(selPoly, false, 0)) {
                GeometrieManager.GeoToolInside garvotorGeoTool = new GeometrieManager.GeoToolInside();
                garvotorGeoTool.AddLine(selPoly);
                foreach (GarvotorSchacht sm in WeldeLin.Get().dictManholes.Values) {
                    if (garvotorGeoTool.CheckPointInside(sm.Schachtmitte)) {
                        if (!AddObjectToDichtonars(sm)) {
                            wrongCounter++;
                        }
                    }
                }
                RefreshNavigationList();
            }
            newContext.CloseContext();
            DrawTemp();
            if (wrongCounter > 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false instead of throwing when the ID is already present; SelObject and
        /// SelectByGrafic report that case.
        /// </summary>
        bool AddObjectToDichtonars(GarvotorSchacht manhole) {
            if (!filterDictonary.ContainsKey(manhole._ObjectID)) {
                filterDictonary.Add(manhole._ObjectID, manhole);
                return true;
            }

            return false;
        }

        void RefreshNavigationList() {
            navigationList = filterDictonary.Values.ToList();
        }

        /// <summary>
        /// Temporary graphics are cleared first, so only the current selection and, if set, the
        /// selection polygon remain visible.
        /// </summary>
        void DrawTemp() {
            WeldeLin.Get().clearTempGrafic();
            foreach (GarvotorSchacht sm in filterDictonary.Values) {               
                WeldeLin.Get().drawStandardManholeTemp(sm, false);
            }

            if (selPoly != null) {
                WeldeLin.Get().GC.TGL.AddPolyline2D(selPoly);
                WeldeLin.Get().GC.RedrawTemp();
            }            

        }

        public bool HasOrdered(bool isBasePart) {
            foreach (GarvotorSchacht sm in filterDictonary.Values) {
                if (sm.IsOrdered(isBasePart)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies to every selected manhole, whatever its current state.
        /// </summary>
        public void SetAsOrdered(bool isBasePart) {
            foreach (GarvotorSchacht sm in filterDictonary.Values) {
                sm.setAsOrdered(isBasePart);
            }
        }

        /// <summary>
        /// Walks all manholes, not just the selection, and draws the ordered ones in orange. The
        /// temporary graphics are not cleared first, so these drawings are added on top of what is
        /// already shown.
        /// </summary>
        public void DrawOrdered(bool isBasePart) {
            foreach (GarvotorSchacht sm in WeldeLin.Get().dictManholes.Values) {
                if (sm.IsOrdered(isBasePart)) {
                    WeldeLin.Get().drawStandardManholeTemp(sm, false, Color.Orange);
                }
            }
        }


    }
}
