/*
 * Partial class members that gather walls, floor build-ups and rooms from a storey tree, look up
 * wall and plaster links, build object lists and switch their active flags, load, save and repair
 * project data, print the quantity list, and run pre-checks before slabs or a roof are added. The
 * storey queries share one pattern: a lowest-level storey is read directly, and otherwise only its
 * immediate sub-storeys are read. All lookups read the shared _HBData store. Loading runs in a
 * fixed order: read the file, repair null entries, then compute and select a building, then prune
 * external 3D layers.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fennoNor;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using callator;
using DevExpress.Utils;
using solvino;
using WelvaNix;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using zendaZa;
using solsaBex;
using System.IO;
using torvaRel;

namespace evneVio
{
    public partial class Fachkonzept
    {
        #region Wände
        /// <summary>
        /// Returns components on the storey whose geometry is a wall of one of the listed types; a
        /// null floor gives an empty list.
        /// </summary>
        public List<HB_Bauteil> getAllWallsAtFloor(HB_Geschoss floor, List<HB_GeoWand.Typ> wallTypeList)
        {
            List<HB_Bauteil> geschossWandList = new List<HB_Bauteil>();
            if (floor != null)
            {
                // A lowest storey holds its components directly, so they are filtered here; a
                // higher storey is read one level down through loopAndgetWalls, which does not
                // apply wallTypeList.
                if (floor._LowestStructure)
                    foreach (HB_GuidBauteil bauteilGuid in floor._BauteilList._InternalList)
                    {
                        HB_Bauteil temp = getBauteilByGuid(bauteilGuid._InternalGuid);
                        // The inner loop adds the component once per matching entry, so a type
                        // listed twice adds the same wall twice.
                        if (temp != null && temp.GetGeoObject() is HB_GeoWand geoWall)
                            foreach (HB_GeoWand.Typ wallType in wallTypeList)
                                if (geoWall._WallType == wallType)
                                    geschossWandList.Add(temp);
                    }
                else
                    foreach (HB_Geschoss sub in floor._StructureList)
                        loopAndgetWalls(ref geschossWandList, sub);
            }
            return geschossWandList;
        }
        /// <summary>
        /// Goes only one level deep and skips missing components, like the lowest-storey branch.
        /// </summary>
        private void loopAndgetWalls(ref List<HB_Bauteil> geschossWandList, HB_Geschoss geschoss)
        {
            foreach (HB_GuidBauteil bauteilGuid in geschoss._BauteilList._InternalList)
            {
                HB_Bauteil temp = bauteilGuid.GetBauteil();
                if (temp != null && temp.GetGeoObject() is HB_GeoWand)
                    geschossWandList.Add(temp);
            }
        }
        #endregion

        #region Böden
        /// <summary>
        /// Same lowest-storey-or-one-level-down pattern as the wall query, keeping only components
        /// whose geometry is a floor build-up; a null floor gives an empty list.
        /// </summary>
        public List<HB_Bauteil> getAllGroundLayerAtFloor(HB_Geschoss floor)
        {
            List<HB_Bauteil> geschossBodenaufbauList = new List<HB_Bauteil>();
            if (floor != null)
            {
                if (floor._LowestStructure)
                    foreach (HB_GuidBauteil bauteilGuid in floor._BauteilList._InternalList)
                    {
                        HB_Bauteil temp = bauteilGuid.GetBauteil();
                        if (temp != null)
                            if (temp.GetGeoObject() is HB_GeoBodenaufbau)
                                geschossBodenaufbauList.Add(temp);
                    }
                else
                    foreach (HB_Geschoss sub in floor._StructureList)
                        loopAndGetGroundLayer(ref geschossBodenaufbauList, sub);
            }
            return geschossBodenaufbauList;
        }
        /// <summary>
        /// Adds the floor build-up components of one sub-storey, skipping GUIDs that resolve to no
        /// component.
        /// </summary>
        private void loopAndGetGroundLayer(ref List<HB_Bauteil> geschossBodenaufbauList, HB_Geschoss geschoss)
        {
            foreach (HB_GuidBauteil bauteilGuid in geschoss._BauteilList._InternalList)
            {
                HB_Bauteil temp = bauteilGuid.GetBauteil();
                if (temp != null && temp.GetGeoObject() is HB_GeoBodenaufbau)
                    geschossBodenaufbauList.Add(temp);
            }
        }
        #endregion
        #region Räume
        /// <summary>
        /// Collects rooms with room geometry, read from the storey itself when it is the lowest
        /// level, otherwise from its direct sub-storeys.
        /// </summary>
        public List<HB_Raum> getAllRoomsAtFloor(HB_Geschoss floor)
        {
            List<HB_Raum> geschossRaumList = new List<HB_Raum>();
            if (floor._LowestStructure)
                foreach (HB_GuidRaum guidRaum in floor._RaumList._InternalList)
                {
                    HB_Raum temp = guidRaum.GetRaum();
                    if (temp != null)
                        if (temp.GetGeoObject() is HB_GeoRaum)
                            geschossRaumList.Add(temp);
                }
            else
                foreach (HB_Geschoss sub in floor._StructureList)
                    loopAndgetRooms(ref geschossRaumList, sub);

            return geschossRaumList;
        }
        /// <summary>
        /// Adds the rooms of one sub-storey whose geometry is HB_GeoRaum, skipping GUIDs with no
        /// room.
        /// </summary>
        private void loopAndgetRooms(ref List<HB_Raum> geschossRaumList, HB_Geschoss geschoss)
        {
            foreach (HB_GuidRaum guidRaum in geschoss._RaumList._InternalList)
            {
                HB_Raum temp = guidRaum.GetRaum();
                if (temp != null && temp.GetGeoObject() is HB_GeoRaum)
                    geschossRaumList.Add(temp);
            }
        }
        #endregion


        #region Caddy - Verbindungen
        /// <summary>
        /// Returns the first link object in store order with a segment on the given wall and wall
        /// side, or null when none matches.
        /// </summary>
        public HB_WandLinkObject searchWallLinkObject(Guid wandID, HB_WandLinkSegment.Side side)
        {
            foreach (HB_WandLinkObject linkObject in _HBData._WandLinkObjectList)
                foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
                    if (linkSegment._WandLink._InternalGuid == wandID)
                        if (linkSegment._Wandseite == side)
                            return linkObject;
            return null;
        }
        /// <summary>
        /// A link object is added once per matching segment, so one with two segments on the same
        /// wall, say one per side, appears twice.
        /// </summary>
        public List<HB_WandLinkObject> searchWallLinkObjects(Guid wandID)
        {
            List<HB_WandLinkObject> returnLinkObjList = new List<HB_WandLinkObject>();
            foreach (HB_WandLinkObject linkObject in _HBData._WandLinkObjectList)
                foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
                    if (linkSegment._WandLink._InternalGuid == wandID)
                        returnLinkObjList.Add(linkObject);
            return returnLinkObjList;
        }
        public List<HB_PutzLink> searchPutzLinks(Guid putzID)
        {
            List<HB_PutzLink> returnLinkObjList = new List<HB_PutzLink>();
            // The else-if adds a plaster link only once even when both of its ends refer to
            // putzID.
            foreach (HB_PutzLink putzLink in _HBData._PutzLinkList)
            {
                if (putzLink._PutzLink1._InternalGuid == putzID)
                    returnLinkObjList.Add(putzLink);
                else if (putzLink._PutzLink2._InternalGuid == putzID)
                    returnLinkObjList.Add(putzLink);
            }

            return returnLinkObjList;
        }

        /// <summary>
        /// Compares each stored link object with == and reports whether any matches.
        /// </summary>
        public bool ExistWallLinkObject(HB_WandLinkObject tempLinkObject)
        {
            foreach (HB_WandLinkObject wallLinkObject in _HBData._WandLinkObjectList)
                if (wallLinkObject == tempLinkObject)
                    return true;
            return false;
        }
        #endregion

        #region Mengenliste
        /// <summary>
        /// The export data is cleared and then rebuilt by the DA11 export before printing, so the
        /// PDF reflects the current model.
        /// </summary>
        public void PrintMengenliste()
        {
            exportD11._Instance.ClearAllData();
            BuildingModuleInterface._Instance.PerformDA11_Export();
            string firmenName = "";
            string projektName = "";
            // If reading the project or company data throws, the exception is swallowed; a name
            // not yet assigned stays empty and the print still runs.
            try
            {
                projektName = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
                firmenName = WelvaNix.Firma._Instance._Adresse._Name + "" + WelvaNix.Firma._Instance._Adresse._Name2;
            }
            catch
            { }
            exportD11._Instance.startPDFPrint(firmenName, projektName);
        }
        #endregion

        #region Objektlisten
        /// <summary>
        /// Filters the full object list down to objects whose _IsActive flag is set.
        /// </summary>
        public List<HB_ObjectBase> GetActiveObjectList()
        {
            List<HB_ObjectBase> activeObjectList = new List<HB_ObjectBase>();
            foreach (HB_ObjectBase obj in GetObjectList())
                if (obj._IsActive)
                    activeObjectList.Add(obj);
            return activeObjectList;
        }
        /// <summary>
        /// Order is each component followed directly by its openings, then all layers.
        /// </summary>
        public List<HB_ObjectBase> GetObjectList()
        {
            List<HB_ObjectBase> objectList = new List<HB_ObjectBase>();
            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                objectList.Add(bauteil);
                foreach (HB_Aussparung aussparung in bauteil.GetGeoObject().GetAussparungList())
                    objectList.Add(aussparung);
            }
            foreach (HB_Schicht schicht in _HBData._SchichtList.Values)
                objectList.Add(schicht);
            return objectList;
        }
        /// <summary>
        /// Returns the storey followed by all storeys below it, depth first: a storey A with
        /// sub-storeys B and C, where C holds D, gives A, B, C, D.
        /// </summary>
        private List<HB_ObjectBase> loopAndGetFloor(HB_Geschoss geschoss)
        {
            List<HB_ObjectBase> floorList = new List<HB_ObjectBase>();
            floorList.Add(geschoss);
            if (!geschoss._LowestStructure)
                foreach (HB_Geschoss sub in geschoss._StructureList)
                    foreach (HB_ObjectBase obj in loopAndGetFloor(sub))
                        floorList.Add(obj);
            return floorList;
        }
        /// <summary>
        /// Sets one active flag on every storey offset, component, opening, layer and room in the
        /// store.
        /// </summary>
        public void SetFloorObjectsActive(bool active)
        {
            foreach (HB_Geschossversatz geschossversatz in _HBData._GeschossversatzList.Values)
                geschossversatz._IsActive = active;
            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                bauteil._IsActive = active;
                foreach (HB_Aussparung aussparung in bauteil.GetGeoObject().GetAussparungList())
                    aussparung._IsActive = active;
            }
            foreach (HB_Schicht schicht in _HBData._SchichtList.Values)
                schicht._IsActive = active;
            foreach (HB_Raum raum in _HBData._RaumList.Values)
                raum._IsActive = active;
        }
        /// <summary>
        /// For each active object with at least one DA11 link, creates its child quantities;
        /// returns true if any object qualified.
        /// </summary>
        public bool addRB_childObjectsToD11()
        {
            bool childAdded = false;
            foreach (HB_ObjectBase obj in GetActiveObjectList())
                if (obj.DA11Links.Count > 0)
                {
                    childAdded = true;
                    obj.IF_CreateChild_Quantitys();
                }
            return childAdded;
        }
        #endregion

        #region Projekt speichern / laden
        /// <summary>
        /// Shows the error text from saveData when saving fails; nothing is returned to the caller.
        /// </summary>
        public void SaveProject(string fileName)
        {
            string errorText = "";
            if (!_HBData.saveData(fileName, out errorText))
                garvotorMessageBox.ShowMessage(errorText, "", null);
        }
        /// <summary>
        /// A missing file or a failed load leaves newProject true, so a fresh empty building can be
        /// created below.
        /// </summary>
        public void LoadProject(string fileName)
        {
            string errorText = "";
            bool newProject = true;
            if (File.Exists(fileName))
            {
                if (_HBData.loadData(fileName, out errorText))
                    newProject = false;
                else
                    garvotorMessageBox.ShowMessage(errorText, "", null);
                // Repair runs after any load attempt, also a failed one, so partly read data is
                // cleaned before calcAll uses it.
                checkData();
            }

            // With buildings present, everything is recalculated and the first building selected;
            // if loading succeeded but yielded no building, no building is created or selected.
            if (_HBData._GebaeudeList.Count > 0)
            {
                calcAll();
                setActObject(true, _HBData._GebaeudeList[0], null, null, HB_Geschoss.ListType.keine, null, null, null, null, null, null);
            }
            else if (newProject)
            {
                HB_Gebaeude gebaeude = new HB_Gebaeude();
                gebaeude._Name = "";
                _HBData._GebaeudeList.Add(gebaeude);
                setActObject(true, gebaeude, null, null, HB_Geschoss.ListType.keine, null, null, null, null, null, null);
            }

            // Removes external floor build-up and wall cladding objects from the 3D module whose
            // ID fails ExistLayerID, so the module holds no layers the project lacks.
            List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> layerTypeList = new List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType>();
            layerTypeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenaufbau);
            layerTypeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.WandBekleidung);
            foreach (garvotor_interface_oberbauten3D_oberbau oberbau in InterfaceModuleOBERBAUTEN3D._Instance.GetOberbautenExternalByType(layerTypeList))
                if (!ExistLayerID(oberbau.ID))
                    InterfaceModuleOBERBAUTEN3D._Instance.IF_RemoveOberbauByGuid(oberbau.ID);
        }
        /// <summary>
        /// Null entries are repaired by clearing whole collections: a null building empties the
        /// building list, a null storey at the top of a building empties that building's storey
        /// list, and a null component, room or geometry empties that dictionary.
        /// </summary>
        private void checkData()
        {
            bool gebaeudeDefekt = false;
            foreach (HB_Gebaeude gebaeude in _HBData._GebaeudeList)
            {
                if (gebaeude == null)
                {
                    gebaeudeDefekt = true;
                    // Buildings after the first null one are not scanned, since the whole list is
                    // cleared anyway.
                    break;
                }
                bool geschossDefekt = false;
                foreach (HB_Geschoss geschoss in gebaeude._GeschossList)
                    if (!loopAndCheckData(geschoss))
                    {
                        geschossDefekt = true;
                        break;
                    }
                if (geschossDefekt)
                    gebaeude._GeschossList.Clear();
            }
            // Clearing waits until after each loop, since changing a collection while it is being
            // enumerated throws.
            if (gebaeudeDefekt)
                _HBData._GebaeudeList.Clear();

            bool bauteilDefekt = false;
            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
                if (bauteil == null)
                    bauteilDefekt = true;
            if (bauteilDefekt)
                _HBData._BauteilList.Clear();

            bool raumDefekt = false;
            foreach (HB_Raum raum in _HBData._RaumList.Values)
                if (raum == null)
                    raumDefekt = true;
            if (raumDefekt)
                _HBData._RaumList.Clear();

            bool geoDefekt = false;
            foreach (HB_GeoBase geoBase in _HBData._GeoBaseList.Values)
                if (geoBase == null)
                    geoDefekt = true;
            if (geoDefekt)
                _HBData._GeoBaseList.Clear();
        }
        /// <summary>
        /// Returns false only when the storey itself is null; a null among its sub-storeys clears
        /// the parent's structure list and still returns true, so the damage stays at that level,
        /// e.g. A with [B, null] keeps A with an empty structure list.
        /// </summary>
        private bool loopAndCheckData(HB_Geschoss geschoss)
        {
            if (geschoss == null)
                return false;
            if (!geschoss._LowestStructure)
            {
                bool subDefekt = false;
                foreach (HB_Geschoss sub in geschoss._StructureList)
                    if (!loopAndCheckData(sub))
                    {
                        subDefekt = true;
                        break;
                    }
                if (subDefekt)
                    geschoss._StructureList.Clear();
            }
            return true;
        }
        #endregion

        #region Prüfungen
        /// <summary>
        /// Returns false with a warning when no storey is active or the active storey already has a
        /// base slab, otherwise true.
        /// </summary>
        public bool CheckBodenplatte()
        {
            HB_Geschoss actGeschoss = _HBData._ActGeschoss;
            if (actGeschoss != null)
            {
                if (actGeschoss.GetBodenplatte() != null)
                {
                    OpenWarningMessage("" + actGeschoss.ToString() + "");
                    return false;
                }
            }
            else
            {
                OpenWarningMessage("");
                return false;
            }
            return true;
        }
        /// <summary>
        /// A ceiling slab only needs an active storey; a missing one warns and returns false.
        /// </summary>
        public bool CheckDeckenplatte()
        {
            if (_HBData._ActGeschoss == null)
            {
                OpenWarningMessage("");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false with a warning when the active building already has a roof.
        /// </summary>
        public bool CheckDach()
        {
            if (_HBData._ActGebaeude.GetDach() != null)
            {
                OpenWarningMessage("" + _Instance._HBData._ActGebaeude._Name + "");
                return false;
            }
            return true;
        }
        #endregion

        #region Verlinkung
        /// <summary>
        /// Fills the list returned by targetList.NewList() with every source GUID, then assigns it
        /// to the caller's variable through ref, so the caller ends up referring to that list.
        /// </summary>
        public void UpdateLinkingList(HB_GuidList sourceList, ref HB_GuidList targetList)
        {
            HB_GuidList newList = targetList.NewList();
            foreach (HB_Guid guid in sourceList._InternalList)
                newList.AddGuid(guid._InternalGuid);
            targetList = newList;
        }
        #endregion
    }
}
