/*
 * Coordinates the building model held in the shared easyHBData instance with the graphics display
 * and a set of virtual UI hooks; the base hooks do nothing or return neutral defaults, and a
 * derived class can override them. Selection lives in the _Act* fields of _HBData: setActObject
 * writes them and picks what the property grid shows, and drawTemp reads them with the same
 * priority order to draw the highlight overlay. A refresh first sorts floors and updates the tree
 * list and buttons, then rebuilds the main display list in drawAll and the temporary list in
 * drawTemp. Other members run calculations after the oberbauten interface has loaded its data,
 * draw temporary overlays for roofs and wall top edges, and work out the next free floor level and
 * number.
 */
using System;
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using lorlaZa;

namespace evneVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Backing field for _Instance; the getter creates a new Fachkonzept on first access, and
        /// the setter or EstablishConnection replace it.
        /// </summary>
        private static Fachkonzept _instance;
        private graphicInteractiveContext GC;

        /// <summary>
        /// Captured once when the object is built, so every method here reads and writes the same
        /// model and selection state as other users of easyHBData._Instance.
        /// </summary>
        public easyHBData _HBData = easyHBData._Instance;

        /// <summary>
        /// The constructor is public, so instances can exist apart from _Instance until
        /// EstablishConnection or the setter registers one.
        /// </summary>
        public Fachkonzept()
        {

        }

        /// <summary>
        /// Setting null only drops the stored instance; the next get then lazily creates a fresh
        /// base Fachkonzept.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Fachkonzept();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Makes calls that go through _Instance reach this object and any overrides it has,
        /// replacing the lazily created one.
        /// </summary>
        public void EstablishConnection()
        {
            _instance = this;
        }

        /// <summary>
        /// Base version has no current object and returns null, so callers have to cope with null.
        /// </summary>
        public virtual HB_ObjectBase GetCurrentObject()
        {
            return null;
        }

        /// <summary>
        /// Base version returns an empty string.
        /// </summary>
        public virtual String GetCurrentWallName()
        {
            return "";
        }

        /// <summary>
        /// RefreshButtons calls setButtonsDisabled first and then this method, so this is the step
        /// that decides the final enabled state.
        /// </summary>
        public virtual void setButtonsEnabled()
        {

        }

        public virtual void setButtonsDisabled()
        {

        }

        /// <summary>
        /// Called by refreshData after the floors of every building have been sorted.
        /// </summary>
        public virtual void setTreeList()
        {

        }

        /// <summary>
        /// setActObject passes the selected object here, or null for list selections that have no
        /// properties to show.
        /// </summary>
        public virtual void setPropertyGrid(object ActObject)
        {

        }

        /// <summary>
        /// Base version leaves newZValue unchanged and returns false; the ref parameter lets an
        /// override write a new value back.
        /// </summary>
        public virtual bool InputHeight(ref double newZValue)
        {
            return false;
        }

        public virtual void DeleteObject()
        {

        }

        public virtual void CalculateObject()
        {

        }

        /// <summary>
        /// The Open...Anlegen hooks and the message hooks below do nothing in the base class.
        /// </summary>
        public virtual void OpenGebaeudeAnlegen()
        {

        }

        public virtual void OpenGeschossAnlegen()
        {

        }

        public virtual void OpenGeschossversatzAnlegen()
        {

        }

        public virtual void OpenRaumAnlegen()
        {

        }

        /// <summary>
        /// Defaults open an ordinary wall (Typ.Wand) without keeping earlier input values.
        /// </summary>
        public virtual void OpenWandAnlegen(HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Wand, bool keepValues = false)
        {

        }

        public virtual void OpenBodenaufbauAnlegen()
        {

        }

        public virtual void OpenBodenplatteAnlegen()
        {

        }

        public virtual void OpenDeckenplatteAnlegen()
        {

        }

        public virtual void OpenInnenputzAnlegen()
        {

        }

        public virtual void OpenAussenputzAnlegen()
        {

        }

        public virtual void OpenDurchbruchAnlegen()
        {

        }

        public virtual void OpenFensterAnlegen()
        {

        }

        public virtual void OpenTuerAnlegen()
        {

        }

        public virtual void OpenBaugrubeAnlegen()
        {

        }

        public virtual void OpenDachAnlegen()
        {

        }

        public virtual void OpenStuetzeAnlegen()
        {

        }

        public virtual void OpenEditLineZValue(HB_DachLine dachline)
        {

        }

        public virtual void OpenGeschossKopieren()
        {

        }

        public virtual void OpenErrorMessage(String errorMsg)
        {

        }

        public virtual void OpenWarningMessage(String warningMsg)
        {

        }

        public virtual void OpenInformationMessage(String infoMsg)
        {

        }

        /// <summary>
        /// Base version returns false, so without an override every question is answered as false.
        /// </summary>
        public virtual bool OpenQuestionMessage(String questionMsg)
        {
            return false;
        }

        public virtual void OpenEditLayer(HB_ObjectBase objekt, garvotor_interface_oberbauten3D_Definition.HB_ObjectType type)
        {

        }

        public virtual void OpenEditDurchbruchValues(HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch)
        {

        }

        public virtual void OpenEditFensterValues(HB_Aussparung fenster, HB_GeoFenster geoFenster)
        {

        }

        public virtual void OpenEditTuerValues(HB_Aussparung tuer, HB_GeoTuer geoTuer)
        {

        }

        public virtual void OpenPlanausschnittAuswahl()
        {

        }

        public virtual void CloseRightDockpanel()
        {

        }

        /// <summary>
        /// Two overloads; the second also passes eaves, knee wall and ridge heights.
        /// </summary>
        public virtual void CallDachlineCreation(isl_interface_HB_DachLineContainer dachlineContainer)
        {

        }

        public virtual void CallDachlineCreation(isl_interface_HB_DachLineContainer dachlineContainer, double traufenhoehe, double drempelhoehe, double firsthoehe)
        {

        }

        public virtual void CallDachlineEditing(isl_interface_HB_DachLineContainer dachlineContainer, double traufenhoehe, double drempelhoehe, double firsthoehe)
        {
            
        }

        /// <summary>
        /// Base version reports Kniesparren as the current line type.
        /// </summary>
        public virtual isl_interface_HB_Definition.DachLineType GetCurrentLineType()
        {
            return isl_interface_HB_Definition.DachLineType.Kniesparren;
        }

        /// <summary>
        /// This getter and the three that follow return 0 in the base class.
        /// </summary>
        public virtual double GetUIHeightByType(isl_interface_HB_Definition.DachLineType type)
        {
            return 0;
        }

        public virtual double GetUITraufehoehe()
        {
            return 0;
        }

        public virtual double GetUIDrempelhoehe()
        {
            return 0;
        }

        public virtual double GetUIFirsthoehe()
        {
            return 0;
        }

        /// <summary>
        /// Virtual so an override can replace the default, which delegates to RefreshEditedDach.
        /// </summary>
        public virtual void RefreshDachlines()
        {
            RefreshEditedDach();
        }

        /// <summary>
        /// Data is refreshed first so that floors are sorted and the tree and buttons are current
        /// before anything is drawn.
        /// </summary>
        public void refreshAll()
        {
            refreshData();
            refreshCompleteGraphic();
        }

        /// <summary>
        /// drawAll runs with performZoom false and performRedrawAll true, so the view is redrawn in
        /// place with RedrawAll rather than rezoomed with RedrawNew; the selection overlay is then
        /// drawn on top.
        /// </summary>
        public void refreshCompleteGraphic()
        {
            drawAll(BuildingModuleInterface.GI, false, true);
            drawTemp();
        }

        /// <summary>
        /// Skips rebuilding the main display list and redraws only the temporary selection overlay;
        /// setActObject uses this when redraw is false.
        /// </summary>
        public void refreshDataAndSelection()
        {
            refreshData();
            drawTemp();
        }

        private void refreshData()
        {
            SortAllFloors();
            setTreeList();
            RefreshButtons();
        }

        /// <summary>
        /// The order matters: disabling first means any button that setButtonsEnabled does not
        /// switch on stays disabled.
        /// </summary>
        public void RefreshButtons()
        {
            setButtonsDisabled();
            setButtonsEnabled();
        }

        /// <summary>
        /// Every building in _GebaeudeList sorts its own floors; an empty list does nothing.
        /// </summary>
        private void SortAllFloors()
        {
            foreach (HB_Gebaeude geb in _HBData._GebaeudeList)
            {
                geb.SortFloors();
            }
        }

        /// <summary>
        /// Returns at once when the module is hidden, leaving the display list untouched; with the
        /// defaults (true, true) the view ends with RedrawNew.
        /// </summary>
        public void drawAll(graphicDataSourceModule GI, bool performZoom = true, bool performRedrawAll = true)
        {
            if (!BuildingModuleInterface._Instance.IsModuleVisible())
            {
                return;
            }
            GI.GL.Clear();
            GI.GL.SetNoObjectsToSelectionLayer();
            DrawingLayer layer = GI.GL.AddSelectionLayerByObject(HB_ObjectNames._LAYERLAYERROLLEGEBAEUDE, HB_ObjectNames._LAYERLAYERROLLEGEBAEUDE, HB_ObjectNames._CONTROLLERROLLEGEBAEUDE, HB_ObjectNames._PROPERTYROLLEGEBAEUDE);
            GI.GL.SetFollowingObjectsToSelectionLayer(HB_ObjectNames._LAYERLAYERROLLEGEBAEUDE);
            
            
            // Floor objects are marked inactive before the loop, and each building is reset to
            // inactive and set active again only if it is visible.
            SetFloorObjectsActive(false);
            foreach (HB_Gebaeude geb in _HBData._GebaeudeList)
            {
                geb._IsActive = false;
                if (geb._IsVisible)
                {
                    geb._IsActive = true;
                    geb.drawObject(GI.GL);
                }
            }
            // Wall link objects are drawn whatever the visibility of their buildings.
            foreach (HB_WandLinkObject wlObject in _HBData._WandLinkObjectList)
            {
                wlObject.drawMe(GI.GL, false);
            }
            GI.GL.SetNoObjectsToSelectionLayer();
            // performZoom wins over performRedrawAll; when both are false the display list is
            // rebuilt but no redraw is requested.
            if (performZoom)
            {
                GI.RedrawNew();
            }
            else
            {
                if (performRedrawAll)
                {
                    GI.RedrawAll();
                }
            }
        }

        /// <summary>
        /// Fordert alle Bauteile nach einem Update ihrer Eigenschaften auf, ihre 3D-Objekte und 2D-Konturen neu zu berechnen 
        /// Zudem fordert jedes Gebaeude implizit auch seine Geschosse auf, ihre Gebaeudezonen zu berechnen,
        /// diese neu zu berechnen, wird durch den Paramater true erzwungen
        /// </summary>
        /// <returns></returns>
        public bool calcAll()
        {
            // If IF_LoadData fails, its messages are reported as an error with the _ERWARNUNG key,
            // false is returned and calculateAll is not run; otherwise calculateAll's result is
            // returned.
            string messages;
            if (!InterfaceModuleOBERBAUTEN3D._Instance.IF_LoadData(out messages))
            {
                callator.exportD11._Instance.addError(messages, HB_ObjectNames._ERWARNUNG);
                return false;
            }
            return calculateAll();
        }

        /// <summary>
        /// Acts only when the building has a roof and at least one floor, and compares the top of
        /// the highest floor from GetHeighestGeschoss with the start Z of the roof storey.
        /// </summary>
        private void CalcDach(HB_Gebaeude gebaeude)
        {
            HB_Bauteil dach = gebaeude.GetDach();
            if(dach != null)
            {
                if(gebaeude._GeschossList.Count > 0)
                {
                    HB_Geschoss top = GetHeighestGeschoss();
                    if(top != null)
                    {
                        // The comparison is an exact double test: for example _OKBodenplatte 6.00
                        // plus _Geschosshoehe 2.75 gives 8.75, and a roof storey starting at 8.50
                        // (or at 8.7500001) makes changeDachHeight run.
                        if(top._OKBodenplatte + top._Geschosshoehe != gebaeude.GetDachgeschoss()._StartPoint.Z)
                        {
                            changeDachHeight(gebaeude, dach);
                        }
                    }
                }
            }
        }

        private void CalcAussenputz(HB_Gebaeude gebaeude)
        {
            Guid wandID = new Guid();
            Guid bodenplattenID = new Guid();
            Double sockelputzHoehe = 0;
            // Floors are scanned in list order until both a wall ID and a floor slab ID are found;
            // values from later floors overwrite earlier ones until then.
            foreach (HB_Geschoss geschoss in gebaeude._GeschossList)
            {
                // Only the first base plaster entry of each floor is looked at, because both paths
                // end in break.
                foreach (HB_Guid sockelPutz in geschoss._SockelputzList._InternalList)
                {
                    HB_GeoPutz putz = (HB_GeoPutz)((HB_GuidSchicht)sockelPutz).GetSchicht().GetGeoObject();
                    // The height is taken before the link check, e.g. upper start Z 0.30 minus
                    // lower start Z -0.20 gives 0.50, even when that entry has no layer model
                    // link.
                    sockelputzHoehe = putz._UpperSegment._StartPoint.Z - putz._LowerSegment._StartPoint.Z;
                    if(putz._LayerModelLink == null)
                    {
                        break;
                    }
                    bodenplattenID = putz._LayerModelLink._InternalGuid;
                    break;
                }
                // As with base plaster, only the first external plaster entry of a floor counts; a
                // missing link leaves wandID as it was.
                foreach (HB_Guid aussenPutz in geschoss._AussenputzList._InternalList)
                {
                    HB_GeoPutz putz = (HB_GeoPutz)((HB_GuidSchicht)aussenPutz).GetSchicht().GetGeoObject();
                    if(putz._LayerModelLink == null)
                    {
                        break;
                    }
                    wandID = putz._LayerModelLink._InternalGuid;
                    break;
                }
                if(wandID != Guid.Empty && bodenplattenID != Guid.Empty)
                {
                    break;
                }
            }
            Boolean dachkannDarunterAnschliessen = false;/// Gebaeude brauchen wir aktuell nicht. Falls das aber wieder wichtig werden wird, muss der Versatz noch vernünftig berechnet werden und ggf neuorganisiert werden.
            // Called once per building with whatever the scan produced; IDs that were never found
            // are passed as Guid.Empty.
            Boolean creation = createAussenputzAtGebaeude(sockelputzHoehe, wandID, bodenplattenID, dachkannDarunterAnschliessen);
        }

        /// <summary>
        /// Every wall link object in the model is handed to GeoToolHB.resetWallOffset;
        /// resetPutzOffsets does the same for plaster links.
        /// </summary>
        public void resetWandOffsets()
        {
            foreach (HB_WandLinkObject link in _HBData._WandLinkObjectList)
            {
                GeoToolHB.resetWallOffset(link);
            }
        }

        public void resetPutzOffsets()
        {
            foreach (HB_PutzLink link in _HBData._PutzLinkList)
            {
                GeoToolHB.resetPutzOffset(link);
            }
        }

        /// <summary>
        /// Reapplies the current selection with redraw true, so the property grid is refilled and
        /// refreshAll runs.
        /// </summary>
        public void setActObject()
        {
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, _HBData._ActListType, _HBData._ActRaum, _HBData._ActBauteil, _HBData._ActAussparung, _HBData._ActSchicht, _HBData._ActGeschossversatz, _HBData._ActCoupleObject);
        }

        /// <summary>
        /// All selection arguments default to null or keine, so setActObject(false) clears the
        /// selection; when tempGebaeude is null every other selection field is cleared whatever was
        /// passed.
        /// </summary>
        public void setActObject(Boolean redraw, HB_Gebaeude tempGebaeude = null, HB_Geschoss tempGeschoss = null, HB_Abteilung tempAbteilung = null, HB_Geschoss.ListType tempListType = HB_Geschoss.ListType.keine, HB_Raum tempRaum = null,
                HB_Bauteil tempBauteil = null, HB_Aussparung tempAussparung = null, HB_Schicht tempSchicht = null, HB_Geschossversatz tempGeschossversatz = null, garvotor_interface_DA11_childCoupleObject tempCoupleObject = null)
        {
            _HBData._ActGebaeude = tempGebaeude;
            if (_HBData._ActGebaeude != null)
            {
                _HBData._ActGeschoss = tempGeschoss;
                _HBData._ActAbteilung = tempAbteilung;
                _HBData._ActListType = tempListType;
                _HBData._ActGeschossversatz = tempGeschossversatz;
                _HBData._ActRaum = tempRaum;
                _HBData._ActBauteil = tempBauteil;
                _HBData._ActAussparung = tempAussparung;
                _HBData._ActSchicht = tempSchicht;
                _HBData._ActCoupleObject = tempCoupleObject;
            }
            else
            {
                _HBData._ActGeschoss = null;
                _HBData._ActAbteilung = null;
                _HBData._ActListType = HB_Geschoss.ListType.keine;
                _HBData._ActGeschossversatz = null;
                _HBData._ActRaum = null;
                _HBData._ActBauteil = null;
                _HBData._ActAussparung = null;
                _HBData._ActSchicht = null;
                _HBData._ActCoupleObject = null;
            }
            // Priority: couple object, layer, opening, Kopplung or Aussparung list, component,
            // room, floor offset, any other list type, Abteilung, floor, building. drawTemp
            // follows the same order.
            if (_HBData._ActCoupleObject != null)
            {
                setPropertyGrid(_HBData._ActCoupleObject);
            }
            else if (_HBData._ActSchicht != null)
            {
                setPropertyGrid(_HBData._ActSchicht);
            }
            else if (_HBData._ActAussparung != null)
            {
                setPropertyGrid(_HBData._ActAussparung);
            }
            else if (_HBData._ActListType == HB_Geschoss.ListType.Kopplung || _HBData._ActListType == HB_Geschoss.ListType.Aussparung)
            {
                /// in den fällen, wo die ListType == Kopplung || Aussparung sind, muss die Property nichts anzeigen. In allen anderen Fällen muss der Eigenschaftseditor aktualisiert werden
                setPropertyGrid(null);
            }
            else if (_HBData._ActBauteil != null)
            {
                setPropertyGrid(_HBData._ActBauteil);
            }
            else if (_HBData._ActRaum != null)
            {
                setPropertyGrid(_HBData._ActRaum);
            }
            else if (_HBData._ActGeschossversatz != null)
            {
                setPropertyGrid(_HBData._ActGeschossversatz);
            }
            else if (_HBData._ActListType != HB_Geschoss.ListType.keine)
            {
                // Any other list selection (for example the room or component list) shows an empty
                // grid.
                setPropertyGrid(null);
            }
            else if (_HBData._ActAbteilung != null)
            {
                setPropertyGrid(_HBData._ActAbteilung);
            }
            else if (_HBData._ActGeschoss != null)
            {
                setPropertyGrid(_HBData._ActGeschoss);
            }
            else
            {
                // Reached when nothing more specific is selected; with no building selected this
                // passes null.
                setPropertyGrid(_HBData._ActGebaeude);
            }

            // redraw true rebuilds the main display list as well; false refreshes data and only
            // the selection overlay.
            if (redraw)
            {
                refreshAll();
            }
            else
            {
                refreshDataAndSelection();
            }
        }

        /// <summary>
        /// Walks the buildings and their floor trees depth first and stops at the first floor whose
        /// _MyID matches; no refresh is triggered and the other selection fields are not touched.
        /// </summary>
        public void setActGeschossByGuid(Guid id)
        {
            foreach (HB_Gebaeude gebaeude in _HBData._GebaeudeList)
            {
                // The building is set before its floors are searched, so after a miss the
                // selection is left on the last building and floor visited.
                _HBData._ActGebaeude = gebaeude;
                foreach (HB_Geschoss geschoss in gebaeude._GeschossList)
                {
                    if (loopAndSetActGeschossByGuid(geschoss, id))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Each visited node becomes _ActGeschoss before it is tested, so on a match the state
        /// already points at it; _ActAbteilung is reset at every node, so a match that is not an
        /// HB_Abteilung leaves it null.
        /// </summary>
        private Boolean loopAndSetActGeschossByGuid(HB_Geschoss geschoss, Guid id)
        {
            _HBData._ActGeschoss = geschoss;
            _HBData._ActAbteilung = null;
            if (geschoss is HB_Abteilung)
            {
                _HBData._ActAbteilung = (HB_Abteilung)geschoss;
            }
            if (geschoss._MyID == id)
            {
                return true;
            }
            // Child structures are searched only when the node is not marked _LowestStructure.
            if (!geschoss._LowestStructure)
            {
                foreach (HB_Geschoss actGeschoss in geschoss._StructureList)
                {
                    if (loopAndSetActGeschossByGuid(actGeschoss, id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the temporary list, draws the highlight for the selection with the same priority
        /// as setActObject, then draws the active floor's drawing region and redraws the overlay.
        /// </summary>
        public void drawTemp()
        {
            localDisplayList TGL = BuildingModuleInterface.GI.TGL;
            TGL.Clear();
            if (_HBData._ActCoupleObject != null)
            {
                drawExternalObjectTemp(TGL, _HBData._ActCoupleObject);
            }
            else if (_HBData._ActSchicht != null)
            {
                _HBData._ActSchicht.drawMe(TGL, true);
            }
            else if (_HBData._ActAussparung != null)
            {
                _HBData._ActAussparung.drawMe(TGL, true);
            }
            else if (_HBData._ActListType == HB_Geschoss.ListType.Aussparung || _HBData._ActListType == HB_Geschoss.ListType.Kopplung)
            {
                // For an opening or coupling list, the selected component's openings or the
                // originals of its DA11 links are drawn; nothing is drawn when GetActualGeschoss
                // returns null.
                if (_HBData.GetActualGeschoss() != null)
                {
                    TGL.StartHighlightModeWithBlur(false);
                    TGL.StartOverlayMode();

                    if (_HBData._ActListType == HB_Geschoss.ListType.Aussparung)
                    {
                        foreach (HB_Aussparung aussparung in _HBData._ActBauteil.GetGeoObject().GetAussparungList())
                        {
                            foreach (GeometrieManager.GeoObjectPolyline poly in aussparung.GetView2DPolylines())
                            {
                                TGL.AddPolyline2D(poly);
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Kopplung)
                    {
                        foreach (garvotor_interface_DA11_childCoupleLinkContainer container in _HBData._ActBauteil.DA11Links)
                        {
                            drawExternalObjectTemp(TGL, container.Link.IF_GetOriginal());
                        }
                    }
                    TGL.StopOverlayMode();
                    TGL.StopHighlightMode();
                }
            }
            else if (_HBData._ActBauteil != null)
            {
                _HBData._ActBauteil.drawMe(TGL, true);
            }
            else if (_HBData._ActRaum != null)
            {
                _HBData._ActRaum.drawMe(TGL, true);
            }
            else if (_HBData._ActGeschossversatz != null)
            {
                TGL.StartHighlightModeWithBlur(false);
                TGL.StartOverlayMode();
                _HBData._ActGeschossversatz.drawMe(TGL, true);
                TGL.StopOverlayMode();
                TGL.StopHighlightMode();
            }
            else if (_HBData._ActListType != HB_Geschoss.ListType.keine)
            {
                HB_Geschoss tempGeschoss = _HBData.GetActualGeschoss();
                if (tempGeschoss != null)
                {
                    TGL.StartHighlightModeWithBlur(false);
                    TGL.StartOverlayMode();

                    if (_HBData._ActListType == HB_Geschoss.ListType.Geschossversatz)
                    {
                        HB_Geschossversatz versatz = null;
                        // Entries are walked from last to first, and entries whose floor offset
                        // cannot be resolved are skipped.
                        for (Int32 x = tempGeschoss._GeschossversatzList._InternalList.Count - 1; x >= 0; x--)
                        {
                            versatz = ((HB_GuidGeschossversatz)tempGeschoss._GeschossversatzList._InternalList[x]).GetGeschossversatz();
                            if (versatz != null)
                            {
                                foreach (GeometrieManager.GeoObjectPolyline poly in versatz.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Bauteil)
                    {
                        HB_Bauteil bt = null;
                        for (Int32 x = tempGeschoss._BauteilList._InternalList.Count - 1; x >= 0; x--)
                        {
                            bt = ((HB_GuidBauteil)tempGeschoss._BauteilList._InternalList[x]).GetBauteil();
                            if (bt != null)
                            {
                                // Foundation walls are left out of the component list highlight;
                                // the Fundament list type draws them instead.
                                if (bt.GetGeoObject() is HB_GeoWand)
                                {
                                    if (((HB_GeoWand)bt.GetGeoObject())._WallType == HB_GeoWand.Typ.Fundament)
                                    {
                                        continue;
                                    }
                                }
                                foreach (GeometrieManager.GeoObjectPolyline poly in bt.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Fundament)
                    {
                        HB_Bauteil bt = null;
                        // GetFundamentList is called again for the count and for each element on
                        // every pass.
                        for (Int32 x = tempGeschoss.GetFundamentList()._InternalList.Count - 1; x >= 0; x--)
                        {
                            bt = ((HB_GuidBauteil)tempGeschoss.GetFundamentList()._InternalList[x]).GetBauteil();
                            if (bt != null)
                            {
                                foreach (GeometrieManager.GeoObjectPolyline poly in bt.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Raum)
                    {
                        HB_Raum rm = null;
                        foreach (HB_Guid r in tempGeschoss._RaumList._InternalList)
                        {
                            rm = ((HB_GuidRaum)r).GetRaum();
                            if (rm != null)
                            {
                                foreach (GeometrieManager.GeoObjectPolyline poly in rm.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Sockelputz)
                    {
                        HB_Schicht putz2 = null;
                        foreach (HB_GuidSchicht guid in tempGeschoss._SockelputzList._InternalList)
                        {
                            putz2 = guid.GetSchicht();
                            if (putz2 != null)
                            {
                                foreach (GeometrieManager.GeoObjectPolyline poly in putz2.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    else if (_HBData._ActListType == HB_Geschoss.ListType.Aussenputz)
                    {
                        HB_Schicht putz2 = null;
                        foreach (HB_GuidSchicht guid in tempGeschoss._AussenputzList._InternalList)
                        {
                            putz2 = guid.GetSchicht();
                            if (putz2 != null)
                            {
                                foreach (GeometrieManager.GeoObjectPolyline poly in putz2.GetView2DPolylines())
                                {
                                    TGL.AddPolyline2D(poly);
                                }
                            }
                        }
                    }
                    TGL.StopOverlayMode();
                    TGL.StopHighlightMode();
                }
            }
            else if (_HBData._ActAbteilung != null)
            {
                // An Abteilung is also stored as _ActGeschoss by setActGeschossByGuid, so it is
                // tested before the plain floor.
                _HBData._ActAbteilung.drawMeTemp(TGL);
            }
            else if (_HBData._ActGeschoss != null)
            {
                _HBData._ActGeschoss.drawMeTemp(TGL);
            }
            else if (_HBData._ActGebaeude != null)
            {
                _HBData._ActGebaeude.drawMeTemp(TGL);
            }
            // The drawing region is added whenever a floor is selected, including when no
            // selection branch drew anything.
            if (_HBData._ActGeschoss != null)
            {
                _HBData._ActGeschoss.GetDrawRegion().drawObject(TGL);
            }
            BuildingModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Highlights an arbitrary object through GI.HighlightObject instead of the selection
        /// state, then adds the floor's drawing region.
        /// </summary>
        public void drawObjektTemp(object obj)
        {
            localDisplayList TGL = BuildingModuleInterface.GI.TGL;
            TGL.Clear();
            BuildingModuleInterface.GI.HighlightObject(obj, true, false, true);
            if (_HBData._ActGeschoss != null)
            {
                _HBData._ActGeschoss.GetDrawRegion().drawObject(TGL);
            }
            BuildingModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Only objects implementing garvotor_interface_drawable are drawn; anything else leaves
        /// the list unchanged.
        /// </summary>
        private void drawExternalObjectTemp(localDisplayList TGL, Object obj)
        {
            if (obj is garvotor_interface_drawable)
            {
                garvotor_interface_drawable interf = (garvotor_interface_drawable)obj;
                TGL.StartHighlightMode(false);
                graphicToolFunctions.DrawObjectToDisplaylist(interf, TGL);
                TGL.StopHighlightMode();
            }
        }

        /// <summary>
        /// Draws a roof line or roof line vertex; other types give an empty highlight block, and
        /// null skips highlighting, but the drawing region is still added in both cases.
        /// </summary>
        public void drawRoofObjectTemp(object tempObject)
        {
            localDisplayList TGL = BuildingModuleInterface.GI.TGL;
            TGL.Clear();
            if (tempObject != null)
            {
                TGL.StartHighlightModeWithBlur(false);
                TGL.StartOverlayMode();
                HB_DachLine line = tempObject as HB_DachLine;
                if (line != null)
                {
                    line.drawObject(TGL);
                }
                else
                {
                    HB_DachLineVertex vert = tempObject as HB_DachLineVertex;
                    if (vert != null)
                    {
                        vert.drawObject(TGL);
                    }
                }
                TGL.StopOverlayMode();
                TGL.StopHighlightMode();
            }
            if (_HBData._ActGeschoss != null)
            {
                _HBData._ActGeschoss.GetDrawRegion().drawObject(TGL);
            }
            BuildingModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Clears the overlay so that only the active floor's drawing region remains.
        /// </summary>
        public void DrawRegionTemp()
        {
            localDisplayList TGL = BuildingModuleInterface.GI.TGL;
            TGL.Clear();
            if (_HBData._ActGeschoss != null)
            {
                _HBData._ActGeschoss.GetDrawRegion().drawObject(TGL);
            }
            BuildingModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Same steps as DrawTopEdgeWallPointsTemp, but it clears and redraws through the TGL of
        /// the GC field rather than the module's GI.
        /// </summary>
        public void DrawTopEdgeWallPointsInteractive(HB_GeoWand wall, Boolean isFree)
        {
            GC.TGL.Clear();
            DrawTopEdgeWallPoints(GC.TGL, wall, isFree);
            GC.RedrawTemp();
        }

        public void DrawTopEdgeWallPointsTemp(HB_GeoWand wall, Boolean isFree)
        {
            localDisplayList TGL = BuildingModuleInterface.GI.TGL;
            TGL.Clear();
            DrawTopEdgeWallPoints(TGL, wall, isFree);
            BuildingModuleInterface.GI.RedrawTemp();
        }

        public void DrawTopEdgeWallPoints(localDisplayList GL, HB_GeoWand wall, Boolean isFree)
        {
            // The drawing region is added only when the _KeepDrawingRegion option is set, and
            // before the null check, so a null wall still shows the region.
            if (HB_Options._KeepDrawingRegion)
            {
                if (_HBData._ActGeschoss != null)
                {
                    _HBData._ActGeschoss.GetDrawRegion().drawObject(GL);
                }
            }
            if (wall == null)
            {
                return;
            }
            List<CommonDataLineVertex> points;

            // Both branches keep only cut points of the current hull curve; with isFree, cut
            // points also marked isForDxf are dropped.
            if (isFree) points = wall.getActualHullcurve().VertexList.FindAll(x => x.isCutPoint).FindAll(y => !(y.isCutPoint && y.isForDxf));
            else points = wall.getActualHullcurve().VertexList.FindAll(x => x.isCutPoint);


            foreach (CommonDataLineVertex vertex in points)
            {
                // Each point becomes a red grip whose connectedObject is the vertex it was built
                // from.
                new graphicInteractiveGripTool.GripPoint() { X = vertex.X, Y = vertex.Y, Z = vertex.Z, color = System.Drawing.Color.Red, connectedObject = vertex }.drawObject(GL);
            }
        }

        public void OpenLayerModelCreation()
        {
            // Enum.GetValues yields every object type, so all types except GEBAEUDE are offered;
            // unlike OpenLVZuordnung, no data is loaded or saved around this dialog.
            List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList = new List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType>();
            foreach (garvotor_interface_oberbauten3D_Definition.HB_ObjectType type in Enum.GetValues(typeof(garvotor_interface_oberbauten3D_Definition.HB_ObjectType)))
            {
                if (type != garvotor_interface_oberbauten3D_Definition.HB_ObjectType.GEBAEUDE ///alle außer gebäude können gekoppelt werden
                    )
                {
                    typeList.Add(type);
                }
            }


            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_ShowDialog(typeList);
        }

        public void OpenLVZuordnung()
        {
            List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList = new List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType>();
            // The assignment dialog gets exactly these five object types, in this order.
            typeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.UMRISS_DACH);
            typeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.RAUM);
            typeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.BAUGRUBE);
            typeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Durchbruch);
            typeList.Add(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Fenster);
            // Data is loaded before the assignment dialog and saved afterwards. If loading fails,
            // the messages are reported as a warning and the dialog does not open. The save
            // status is not checked.
            string messages = "";
            Boolean status = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_LoadData(out messages);
            if (!status)
            {
                callator.exportD11._Instance.addError(messages, HB_ObjectNames._ERWARNUNG);
                return;
            }
            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_OpenLVZuordnung(typeList);
            status = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_SaveData(out messages);
        }

        /// <summary>
        /// Gibt den Ebenentyp und die Ebenennummer einer noch nicht existierenden Ebene zurück falls noch möglich
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public HB_Geschoss.Ebene getNextFloor(out Int32 number)
        {
            // Starts from _LatestEbene, with EG mapped to OG; EG floors and floors on that level
            // both count toward the highest existing number.
            number = 0;
            HB_Geschoss.Ebene tryGetEbene = _HBData._LatestEbene;
            if (_HBData._LatestEbene == HB_Geschoss.Ebene.EG)
            {
                tryGetEbene = HB_Geschoss.Ebene.OG;
            }
            Boolean found = false;
            if (_HBData._ActGebaeude != null)
            {
                foreach (HB_Geschoss geschoss in _HBData._ActGebaeude._GeschossList)
                {
                    if ((geschoss._MyEbene != HB_Geschoss.Ebene.EG) && (geschoss._MyEbene != tryGetEbene))
                    {
                        continue;
                    }
                    found = true;
                    if (geschoss._Ebenennummer > number)
                    {
                        number = geschoss._Ebenennummer;
                    }
                }
            }
            // With no active building, or no matching floor, the result is EG with number 0.
            if (!found)
            {
                return HB_Geschoss.Ebene.EG;
            }
            // Example: with EG 0, OG 1 and OG 2 and a latest level of EG, the highest number is 2,
            // so the result is OG with number 3; with only EG 0 it is OG 1.
            number++;
            return tryGetEbene;
        }

        /// <summary>
        /// Takes the highest Ebenennummer on the given level, or 0 if there is none or no active
        /// building is selected.
        /// </summary>
        public HB_Geschoss.Ebene getNextFloor(out Int32 number, HB_Geschoss.Ebene ebene)
        {
            number = 0;
            if (_HBData._ActGebaeude != null)
            {
                foreach (HB_Geschoss geschoss in _HBData._ActGebaeude._GeschossList)
                {
                    if (geschoss._MyEbene == ebene)
                    {
                        if (geschoss._Ebenennummer > number)
                        {
                            number = geschoss._Ebenennummer;
                        }
                    }
                }
            }
            // Only non-EG levels are incremented: UG 1 and UG 2 give UG 3, while EG returns the
            // highest existing EG number unchanged.
            if (ebene != HB_Geschoss.Ebene.EG)
            {
                number++;
            }
            return ebene;
        }
    }
}
