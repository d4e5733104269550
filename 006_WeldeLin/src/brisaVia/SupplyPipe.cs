/*
 * Builds and copies a supply pipe line, keeps its attached objects in step when the line moves,
 * and turns its pavements and layers into trench cross-section areas for quantity work. Pavements
 * are held in two lists, cut (aushubOberbau) and fill (einbauOberbau), and getPavementList picks
 * one by a flag. AddPavement, CopyPavementToList, GetPavementAtStation, getLayersAtStation and
 * getTotalCalcRange read or write these lists. fillPitWithLayers handles one interval between two
 * stations: it sets _Grabentiefe, finds the pavement at the start station and calls createArea
 * once per layer. Each createArea call lowers the running top edges passed by ref, so the layers
 * stack downward from the soil line.
 */
using GeometrieManager;
using zendaZa.garvotor_d11Export;
using torvaRel;
using talneRa;
using callator;
using solsaBex;
using solvino;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using galnono;
using MELSANOR;
using System;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// Namespace for Versorgungsleitungen
/// </summary>
namespace brisaVia
{
    /// <summary>
    /// Class contains everything for the supply pipe object
    /// </summary>
    public partial class SupplyPipe:CommonDataNamedLine,ISupplyObject,
         IFormulaProvider
    {
        public override CommonDataLineVertex CreateVertexByStation(CommonDataProfileLineStation station, InterfacePointBase stationCoords)
        {
            // The base builds the vertex and it is cast to pipeKink. Only a
            // ProfileSupplyPipeStation carries a soil elevation and a culvert flag; for any other
            // station type this method does not set those two fields.
            var newVertex = base.CreateVertexByStation(station, stationCoords) as pipeKink;
            if (station is ProfileSupplyPipeStation profileStation)
            {
                newVertex._SoilElevation = profileStation.SoilElevation;
                newVertex._IsCulvert = profileStation.IsCulvert;
            }
            return newVertex;
        }

        public override CommonDataLineVertex CallCreateVertex()
        {
            // Vertices of this line are pipeKink instances. CreateVertexByStation,
            // createSoilHorizon and getAxisRiwiAtStation cast vertices to pipeKink.
            return new pipeKink();
        }

        public override CommonDataNamedLine CallCreateLine()
        {
            // CreateCopy casts the result of base.CreateCopy to SupplyPipe, so this factory has to
            // keep returning a SupplyPipe if the base builds copies through it.
            return new SupplyPipe();
        }

        public override double GetStartStation()
        {
            // Returns the stored start offset, not a value from the base.
            // TransformDisplayStationValueToAxis subtracts this same offset.
            return startStation;
        }

        public override double GetEndStation()
        {
            return base.GetEndStation();
        }

        public override CommonDataNamedLine CreateCopy()
        {
            // The parameterless copy is not a full copy; the flag is passed on to base.CreateCopy.
            return CreateCopy(false);
        }
 

        public override CommonDataNamedLine CreateCopy(bool fullCopy)
        {
            // Plain settings are assigned by value. Containers, installation parts and pavements
            // are each re-created through their own copy method, with the new pipe passed as
            // owner.
            SupplyPipe copy = (SupplyPipe)base.CreateCopy(fullCopy);

            copy._name = _name;
            copy._typeKey = this._typeKey;
            copy.grabentiefe = this.grabentiefe;
            copy.auflagerDicke = this.auflagerDicke;
            copy.grabenbreiteE = this.grabenbreiteE;
            copy.grabenbreiteM = this.grabenbreiteM;
            copy.standardTiefe = this.standardTiefe;
            copy.anteilProzent = this.anteilProzent;
            copy._isVisible = IsVisible;
            copy._groupName = _groupName;

            // weldingContainer and mehrspartenDefinitionen may be null and stay null in the copy.
            // pitContainer, positionListContainer, userDefGaps and calcStations are dereferenced
            // directly, so they must be set on the source.
            copy.pitContainer = this.pitContainer.CreateCopy(copy);
            copy.weldingContainer = this.weldingContainer?.CreateCopy(copy);
            foreach (InstallationPart act in _dictOfInstallationParts.Values)
            {
                InstallationPart newPart = act.CreateCopy(copy);
                // Parts are keyed by the new part's _ID. If two copied parts report the same _ID,
                // Dictionary.Add throws.
                copy._dictOfInstallationParts.Add(newPart._ID, newPart);
            }
            copy.mehrspartenDefinitionen = this.mehrspartenDefinitionen?.CreateCopy(copy);
            copy.positionListContainer = this.positionListContainer.CreateCopy(copy);
            copy.userDefGaps = (userGapRangeList)this.userDefGaps.CreateCopy(copy);

            // Copied pavements are appended to the copy's lists, so any entries those lists
            // already hold stay in front of them.
            foreach (garvotor_interface_oberbauten3D_sewerPavement surface in this.aushubOberbau)
            {
                copy.aushubOberbau.Add(surface.IF_CreateCopy(copy));
            }

            foreach (garvotor_interface_oberbauten3D_sewerPavement surface in this.einbauOberbau)
            {
                copy.einbauOberbau.Add(surface.IF_CreateCopy(copy));
            }
            // A null position on the source stays null on the copy.
            copy.defaultLinePosition = defaultLinePosition?.createCopy();
            copy.linePosition = linePosition?.createCopy();
            copy.textPosition = textPosition?.createCopy();
            copy.textAngle = textAngle;
            copy.textSize = textSize;

            copy.freeComment = freeComment;
            copy.nameLabeling = nameLabeling;
            copy.lengthLabeling = lengthLabeling;
            copy.diameterLabeling = diameterLabeling;
            copy.materialLabeling = materialLabeling;
            copy.useBackgroundColorForText = useBackgroundColorForText;
            copy.textBackgroundColor = textBackgroundColor;
            copy._kostentraegerID = _kostentraegerID;
            copy._ortID = _ortID;

            copy.stationsVisible=this.stationsVisible;
            copy.startStation=this.startStation;
            // calcStations is re-created with the copy as owner instead of being shared with the
            // source.
            copy.calcStations=this.calcStations.CreateCopy(copy);
            copy.stationTextSize=this.stationTextSize;
            copy.stationColor=this.stationColor;
            copy.defaultAxisDistance=this.defaultAxisDistance;

            return copy;
        }

        public override void Transform(transformationDefinitionBase transformation)
        {
            // The base moves the line first, then every attached object is moved.
            // CalculateStations runs last, so stations are computed from the moved geometry.
            base.Transform(transformation);
            // All parts and pits are transformed here, hidden ones included, as in
            // TransformProject below.
            foreach (InstallationPart part in DictOfInstallationParts.Values)
            {
                part.Transform(transformation);
            }
            foreach (accessPit pit in PitContainer.PitList)
            {
                pit.Transform(transformation);
            }
            teilVoluminaAushub.ForEach(t => t.Transform(transformation));
            teilVoluminaEinbau.ForEach(t => t.Transform(transformation));
            pipes3D.ForEach(sp => sp.Transform(transformation));
            CalculateStations();
        }
        public override void TransformProject(transformationDefinitionBase transformation)
        {
            // Uses the same order as Transform but calls the project variant at each step, with
            // stations again recalculated last.
            base.TransformProject(transformation);
            foreach (InstallationPart part in DictOfInstallationParts.Values)
            {
                part.TransformProject(transformation);
            }
            foreach (accessPit pit in PitContainer.PitList)
            {
                pit.TransformProject(transformation);
            }
            teilVoluminaAushub.ForEach(t => t.TransformProject(transformation));
            teilVoluminaEinbau.ForEach(t => t.TransformProject(transformation));
            pipes3D.ForEach(sp => sp.TransformProject(transformation));
            CalculateStations();


        }

        public void setCalcRange(Station start, Station end)
        {
            // The stored range narrows the result of getTotalCalcRange. reSetCalcRange sets it to
            // null, which lifts that limit.
            calcRange = new stationRange(start, end);
        }

        public void reSetCalcRange()
        {
            calcRange = null;
        }
        /// <summary>
        /// Returns if there are positions (overall)
        /// </summary>
        public bool hasPositions()
        {
            // The pipe's own quantity list is checked first, so the parts are only scanned when
            // that list is empty.
            if (mengenListe.Count > 0)
            {
                return true;
            }
            return hasPartPositions();
        }

        public bool hasPartPositions()
        {
            // Returns true at the first part that has a quantity entry. Returns false when there
            // are no parts at all.
            foreach (InstallationPart ip in this._dictOfInstallationParts.Values)
            {
                if (ip.MengenListe.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Resets the material list of the this pipe
        /// </summary>
        public void clearMyElementQuatitys()
        {
            // hasPositions checks exactly these lists, so it returns false right after this call.
            mengenListe.Clear();
            foreach (InstallationPart ip in this._dictOfInstallationParts.Values)
            {
                ip.MengenListe.Clear();
            }
        }

        /// <summary>
        /// Adds a user defined object over a complete pit
        /// </summary>
        /// <param name="start">start station of the user defined range</param>
        /// <param name="end">end station of the user defined range</param>
        public void addUserGap(Station start, Station end)
        {
            // addUserRange receives this pipe as owner. Its boolean result is not passed on to the
            // caller.
            bool retValue = userDefGaps.addUserRange(start, end, this);
        }

        public void DeleteUserGap(gapRange userGap)
        {
            // List.Remove leaves the list unchanged when the gap is not in it.
            this.userDefGaps.rangeList.Remove(userGap);
            
        }

        /// <summary>
        /// Returns DrawDataBuffer of this object
        /// </summary>
        public DrawDataBuffer GetDrawDataBuffer()
        {
            // The buffer is created once, on first request, with both the 2D and 3D graphics bound
            // to SupplyPipeModuleInterface.GI. Later calls return the same instance.
            if (InternalDrawingBuffer == null)
            {
                InternalDrawingBuffer = new DrawDataBuffer();
                InternalDrawingBuffer.OwnGL2D.ModuleGraphic = SupplyPipeModuleInterface.GI;
                InternalDrawingBuffer.OwnGL3D.ModuleGraphic = SupplyPipeModuleInterface.GI;
            }
            return InternalDrawingBuffer;
        }
        public IStation CreateStation(double stationValue)
        {
            // The value is taken as an axis station, with no startStation offset applied, unlike
            // CreateStationFromDisplay.
            return new Station(this, stationValue);
        }

        public IStation CreateStation(double stationValue, IAxisStation.StationOrigins origin)
        {
            return new Station(this, stationValue, origin);
        }

        public Station CreateStationFromDisplay(double displayStation, IAxisStation.StationOrigins origin = IAxisStation.StationOrigins.fromLine)
        {
            // Converts the display value to an axis value first. For example, with startStation
            // 100 a display value of 150 becomes axis station 50.
            return new Station(this, TransformDisplayStationValueToAxis(displayStation), origin);
        }
        public double TransformDisplayStationValueToAxis(double displayStation)
        {
            return displayStation - this.startStation;
        }
        /// <summary>
        /// Returns the maximum possible calculation range
        /// </summary>
        /// <returns>Maximum possible range</returns>
        public stationRange getTotalCalcRange()
        {
            stationRange retValue = new stationRange();
            GetMaxStations(out CommonDataBaseStation start, out CommonDataBaseStation end);
            retValue.start = (SupplyPipe.Station)start;
            retValue.end = (SupplyPipe.Station)end;
            if (aushubOberbau.Count > 0)
            {
                retValue.start.StationValue = Math.Max(retValue.start.StationValue, aushubOberbau[0].GetStartStationValue());
            }
            if (einbauOberbau.Count > 0)
            {
                retValue.start.StationValue = Math.Max(retValue.start.StationValue, einbauOberbau[0].GetStartStationValue());
            }
            if (aushubOberbau.Count > 0)
            {
                retValue.end.StationValue = Math.Min(retValue.end.StationValue, aushubOberbau.Last<garvotor_interface_oberbauten3D_sewerPavement>().GetEndStationValue());
            }
            if (einbauOberbau.Count > 0)
            {
                retValue.end.StationValue = Math.Min(retValue.end.StationValue, einbauOberbau.Last<garvotor_interface_oberbauten3D_sewerPavement>().GetEndStationValue());
            }
            if (calcRange != null)
            {
                // When calcRange clips the result, the returned range holds the calcRange station
                // objects themselves, not copies of them.
                if (retValue.start.StationValue < calcRange.start.StationValue)
                {
                    retValue.start = calcRange.start;
                }
                if (retValue.end.StationValue > calcRange.end.StationValue)
                {
                    retValue.end = calcRange.end;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Deletes that are used by multi parts now
        /// </summary>
        public void refrehsBlockList()
        {
            // With no multi-part definitions there are no block ranges to refresh.
            if (mehrspartenDefinitionen != null)
            {
                mehrspartenDefinitionen.refreshAllBlockRanges();
            }
        }

        /// <summary>
        /// Depending on the layers layer will be created
        /// </summary>
        public garvotor_interface_oberbauten3D_sewerPavement getLayersAtStation(Station locStation, bool isCut)
        {
            // The flag selects the cut list when true and the fill list otherwise. An empty list
            // gives null.
            List<garvotor_interface_oberbauten3D_sewerPavement> layerList;
            if (isCut)
            {
                layerList = AushubOberbau;
            }
            else
            {
                layerList = EinbauOberbau;
            }
            if (layerList.Count == 0)
            {

                return null;
            }
            // The last layer is tested first and the loop skips it, so at a shared boundary the
            // later layer wins. The 0.0005 tolerance counts a station just before a start as
            // inside. For layers 10..20 and 20..30, station 20 matches 20..30; station 9.9996
            // matches a layer that starts at 10.
            if (locStation.StationValue + 0.0005 > layerList.Last().GetStartStationValue() && locStation.StationValue - 0.0005 <= layerList.Last().GetEndStationValue())
            {
                return layerList.Last();
            }
            else
            {
                for (int i = 0; i < layerList.Count - 1; i++)
                {
                    if (locStation.StationValue + 0.0005 > layerList[i].GetStartStationValue() && locStation.StationValue - 0.0005 <= layerList[i].GetEndStationValue())
                    {
                        return layerList[i];
                    }
                }
            }
            return null;

        }

        public bool HasBothPavements()
        {
            // True only when both the cut and the fill list hold at least one pavement.
            if (einbauOberbau.Count > 0 && aushubOberbau.Count > 0)
            {
                return true;
            }
            return false;
        }
        public void CopyPavementOldToNew()
        {
            // The fill list ends up holding the same pavement instances as the cut list, not
            // IF_CreateCopy copies, so a change to an entry shows through both lists.
            einbauOberbau.Clear();
            foreach (garvotor_interface_oberbauten3D_sewerPavement surface in aushubOberbau)
            {
                garvotor_interface_oberbauten3D_sewerPavement cutSurface = surface;
                einbauOberbau.Add(cutSurface);
            }
        }
        public void refreshLayersLinks()
        {
            // Both lists are refreshed in the same way.
            refreshSinglePavment(aushubOberbau);
            refreshSinglePavment(einbauOberbau);
        }

        /// <summary>
        /// needet to refresck surfaces after loading else overbuildings will not be in sonc with the reference lībrary
        /// </summary>
        /// <param name="tempList"></param>
        private void refreshSinglePavment(List<garvotor_interface_oberbauten3D_sewerPavement> tempList)
        {
            foreach (garvotor_interface_oberbauten3D_sewerPavement actSurface in tempList)
            {
                // Each pavement's structure reference is looked up again by its stored ID in the
                // shared OBERBAUTEN3D module instance.
                actSurface.IF_SetOberbau(InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(actSurface.IF_GetOberbauID()));
            }
        }
        /// <summary>
        /// pavemen will be overtaken at creation (Kinked leyer will be deleted so pavment layer have to overtake)
        /// </summary>
        /// <param name="actSurface">surface to add</param>
        /// <param name="isOldPavement">old yes or no</param>
        /// <param name="isOverWrite">allow oberwrite if exists</param>
        /// <returns>was the pavement added</returns>
        public bool AddPavement(garvotor_interface_oberbauten3D_sewerPavement actSurface, bool isOldPavement, bool isOverWrite, SupplyPipe parentPipe = null)
        {
            bool dummy = false;
            // Convenience overload with no confirmation tracking across several objects;
            // severalOverWrites is false.
            return AddPavement(actSurface, isOldPavement, isOverWrite, ref dummy, parentPipe, false);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="actSurface"></param>
        /// <param name="isOldPavement"></param>
        /// <param name="isOverWrite"></param>
        /// <param name="confirmedOverWrite">is set if the sub pipe confirmsted overwriten</param>
        /// <param name="parentPipe">optional parent pipe if there ist a </param>
        /// <param name="severalOverWrites">Show if there are several pipes or subpipes and different message will be shown</param>
        /// <returns></returns>
        public bool AddPavement(garvotor_interface_oberbauten3D_sewerPavement actSurface, bool isOldPavement, bool isOverWrite, ref bool confirmedOverWrite, SupplyPipe parentPipe = null, bool severalOverWrites = false)
        {
            // The local startStation shadows the field of the same name. Here it is the line's own
            // start from GetMaxStations, not the display offset.
            this.GetMaxStations(out CommonDataBaseStation startStation, out CommonDataBaseStation endStation);
            // A copy owned by this pipe is adjusted, so the surface passed in is not changed by
            // the station snapping below.
            garvotor_interface_oberbauten3D_sewerPavement newLayer = actSurface.IF_CreateCopy(this);
            if (parentPipe != null)
            {
                parentPipe.GetMaxStations(out CommonDataBaseStation parentStart, out CommonDataBaseStation parentEnd);
                // For a sub pipe, ends that lie within 0.01 of the parent's ends are moved to this
                // pipe's ends. Example: parent 0..200, sub 50..120, layer 0..200; the layer
                // becomes 50..120.
                if (Math.Abs(newLayer.GetStartStationValue() - parentStart.StationValue) < 0.01)
                {
                    // for sub elements if the element is a sub element if the element ist at the max station of the main element it will be at the start station of the subelement
                    newLayer.SetStartStation(startStation);
                }
                if (Math.Abs(newLayer.GetEndStationValue() - parentEnd.StationValue) < 0.01)
                {
                    // for sub elements if the element is a sub element if the element ist at the max station of the main element it will be at the end station of the subelement
                    newLayer.SetEndStation(endStation);
                }

            }
            else
            {
                // Without a parent, the end is always moved to the pipe's end, so the layer runs
                // from its own start to the end of the line.
                newLayer.SetEndStation(endStation);
            }
            if (newLayer.GetStartStationValue() < startStation.StationValue)
            {
                newLayer.SetStartStation(startStation);
            }
            else if (newLayer.GetStartStationValue() > endStation.StationValue)
            {
                newLayer.SetStartStation(endStation);
            }

            if (newLayer.GetEndStationValue() < startStation.StationValue)
            {
                newLayer.SetEndStation(startStation);
            }
            else if (newLayer.GetEndStationValue() > endStation.StationValue)
            {
                newLayer.SetEndStation(endStation);
            }

            // A layer whose length is at most 0.01 after clamping is never added; for example, a
            // start clamped to 100 on a line ending at 100.
            if (Math.Abs(newLayer.GetEndStationValue() - newLayer.GetStartStationValue()) > 0.01)
            {
                List<garvotor_interface_oberbauten3D_sewerPavement> tempList = getPavementList(isOldPavement);
                if (isOverWrite)
                {
                    if (severalOverWrites)
                    {
                        testPavementAndClearAtSeveralObjects(tempList, ref confirmedOverWrite);

                    }
                    else
                    {
                        bool dummy = testPavementAndClear(tempList);
                    }
                }
                // The layer is added only into an empty list. A non-empty list that was not
                // cleared gives false, whether no overwrite was asked for or the user declined.
                if (tempList.Count == 0)
                {
                    tempList.Add(newLayer);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Overwrite Pavement at severals objects this allows only one change
        /// </summary>
        /// <param name="locList"></param>
        /// <param name="confirmedOverWrite"></param>
        private void testPavementAndClearAtSeveralObjects(List<garvotor_interface_oberbauten3D_sewerPavement> locList, ref bool confirmedOverWrite)
        {
            // Only the first object in a batch prompts. Once the user agrees, later calls clear
            // their list without asking. If the user declines, or the first list is empty,
            // confirmedOverWrite stays false and the next object asks again.
            if (!confirmedOverWrite)
            {
                if (testPavementAndClear(locList, true))
                {
                    confirmedOverWrite = true;
                }
            }
            else
            {
                locList.Clear();
            }
        }

        private bool testPavementAndClear(List<garvotor_interface_oberbauten3D_sewerPavement> locList, bool severalOverWrites = false)
        {
            // An empty list shows no prompt and gives false.
            if (locList.Count > 0)
            {
                string locMessage = "pipe " + this.ToString() + " already has " + locList[0].ToString();
                if (!severalOverWrites)
                {
                    if (locList.Count > 1)
                    {
                        locMessage += " and others";
                    }
                    locMessage += " asscoiated paviments.\nOverwrite these with new values?";
                }
                else
                {
                    locMessage = "Overwrite pavements of all parts with the new pavements";
                }
                // Only a Yes answer clears the list and returns true. Any other answer leaves the
                // list unchanged.
                if (garvotorMessageBox.ShowMessage(locMessage) == System.Windows.Forms.DialogResult.Yes)
                {
                    locList.Clear();
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// copies paviment between sub elements
        /// </summary>
        /// <param name="otherList">Mother-Pipe</param>
        /// <param name="isOld">If the layer is a historic layer put it here first</param>
        public void CopyPavementToList(garvotor_interface_oberbauten3D_sewerPavementList otherList, bool isOld)
        {
            // Replaces the chosen list with copies of the parent's pavements owned by this pipe.
            // Unlike AddPavement, no station clamping is done here.
            List<garvotor_interface_oberbauten3D_sewerPavement> localList = getPavementList(isOld);
            localList.Clear();
            foreach (garvotor_interface_oberbauten3D_sewerPavement locOriginal in otherList.IF_GetPavementList())
            {
                garvotor_interface_oberbauten3D_sewerPavement locCopy = locOriginal.IF_CreateCopy(this);
                localList.Add(locCopy);
            }
        }

        /// <summary>
        /// return a list of pavements depending on the boolean  variables
        /// </summary>
        /// <param name="isCut">show if the pavement ist a old one oder not</param>
        /// <returns>the indicated list</returns>
        public List<garvotor_interface_oberbauten3D_sewerPavement> getPavementList(bool isCut)
        {
            // True selects the cut (aushub) list and false the fill (einbau) list.
            if (isCut)
            {
                return aushubOberbau;
            }
            else
            {
                return einbauOberbau;
            }
        }

        /// <summary>
        /// gets the pavement at a special location
        /// </summary>
        /// <param name="station">the indicated station</param>
        /// <param name="isCut">if it is an old one or not</param>
        /// <returns>the pavement  at this location</returns>
        public garvotor_interface_oberbauten3D_sewerPavement GetPavementAtStation(IStation station, bool isCut)
        {
            // Adding 0.01 makes a station on a boundary belong to the pavement that starts there.
            // With pavements 0..50 and 50..100, station 50 is tested as 50.01 and gives the second
            // pavement. Station 100 is tested as 100.01 and gives null. The first match in list
            // order is returned.
            double calcStation = station.StationValue + 0.01;
            foreach (garvotor_interface_oberbauten3D_sewerPavement actPavement in getPavementList(isCut))
            {
                if (actPavement.GetStartStationValue() < calcStation)
                {
                    if (actPavement.GetEndStationValue() >= calcStation)
                    {
                        return actPavement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creation of the 3D elements
        /// </summary>
        public void create3D()
        {
            // On this early return the existing 3D pipes are kept, because the clear below is not
            // reached.
            if (VertexList.Count < 2 || InnerDiameter == null || WallThickness == null)
                return;

            pipes3D.Clear();
            GeoObjectPolyline3D linie3d = null;
            linie3d = CreateArcPolyline3D(5, 0.02, false);
            pipeElement pipe = null;
            // Dividing by 2000 halves the value and divides it by 1000. Example: InnerDiameter 200
            // and WallThickness 10 give 0.1, outer 0.11 and tiefe 0.1 + 0.01 = 0.11, so the axis
            // is lowered by the outer value.
            double innerDiameter = (double)InnerDiameter / 2000;
            double outerDiameter = ((double)InnerDiameter + (double)WallThickness * 2) / 2000;
            double tiefe = innerDiameter + (double)WallThickness / 1000;

            // The first point is lowered here and the loop lowers each following point, so every
            // point is lowered exactly once. One pipe element is built per segment, coloured by
            // _typeKey.
            linie3d.PL[0].Z -= tiefe;
            for (int i = 0; i < linie3d.PL.Count - 1; i++)
            {
                linie3d.PL[i + 1].Z -= tiefe;
                pipe = new pipeElement(linie3d.PL[i], linie3d.PL[i + 1], outerDiameter, 20, true, false, Fachkonzept._Instance.GetColorByID(this._typeKey));
                pipes3D.Add(pipe);
            }
            foreach (InstallationPart ip in this._dictOfInstallationParts.Values)
            {
                // Each part restores its station before building its 3D geometry. The result of
                // DefineProperties is not used.
                ip.RestoreStationAfterLoading();
                ip.create3D();
                bool dummy = ip.FormulaManager.DefineProperties();
            }
        }

        /// <summary>
        /// creates the ground horizon
        /// </summary>
        public void createSoilHorizon()
        {
            // Rebuilds the soil line as pairs of cumulative station and vertex soil elevation.
            // Vertex i gets the summed length of the curve elements before it, and the vertex
            // after the last element gets the total length. This expects one more vertex than
            // curve elements. Example: lengths 10 and 15 give points at 0, 10 and 25. A curve with
            // no elements leaves the line empty.
            gelaendeLinie.PL.Clear();
            int i = 0;
            double actStation = 0;
            GeoConnectedCurve curve = CreateCurve();
            foreach (GeoCurve CurveElement in curve.CurveList)
            {
                GeoCurve actElement = CurveElement;
                ((pipeKink)VertexList[i]).CreateStation(this, actStation);
                gelaendeLinie.PL.Add(
                    new GeoPoint(actStation, ((pipeKink)VertexList[i])._SoilElevation));
                actStation += actElement.GetLength();
                i++;
                if (i == curve.CurveList.Count)
                {
                    ((pipeKink)VertexList[i]).CreateStation(this, actStation);
                    gelaendeLinie.PL.Add(
                        new GeoPoint(actStation, ((pipeKink)VertexList[i])._SoilElevation));
                }
            }
        }

        /// <summary>
        /// returns the direction at the pit
        /// </summary>
        public double getAxisRiwiAtStation(GeoPoint3D stationPoint, Station stat)
        {
            // Walks the vertices in order. A vertex within 0.001 of the station gives the
            // direction from the previous vertex to it, or from the first vertex to the second.
            // Otherwise the first vertex past the station gives the direction from stationPoint to
            // it. If neither case occurs, 0 is returned.
            double retValue = 0;
            int i = 0;
            foreach (pipeKink act in VertexList)
            {
                if (Math.Abs(act._Station.StationValue - stat.StationValue) < 0.001)
                {
                    if (i > 0)
                    {
                        retValue = GeodeticTools.GetDirectionAngle(VertexList[i - 1], act);
                        break;
                    }
                    else if (VertexList.Count > 1)
                    {
                        retValue = GeodeticTools.GetDirectionAngle(act, VertexList[1]);
                        break;
                    }
                }
                if (act._Station.StationValue > stat.StationValue)
                {
                    retValue = GeodeticTools.GetDirectionAngle(stationPoint, act);
                    break;
                }
                i++;
            }
            return retValue;
        }
        /// <summary>
        /// Returns the depth of the supply station pit
        /// </summary>
        /// <param name="station">station of the pit</param>
        /// <param name="auflagerSchicht">layer (for example bedding) from witch the points will be geting from</param>
        public double getPitDepthAtStation(Station station, garvotor_interface_oberbauten3D_schicht auflagerSchicht = null)
        {
            // Depth is soil minus the pipe bottom of type pitElev, rounded to three decimals. For
            // example, soil 102.3456 and bottom 100.1 give 2.246.
            double soil = GetSoilElevationAtStation(station);
            double pipeButton = GetBottomElvatioAtStation(station, elevationType.pitElev, auflagerSchicht);
            return Math.Round((soil - pipeButton), 3);
        }

        /// <summary>
        /// Create a canonical pit for the 0 layers
        /// </summary>
        public GARVOTOR_GRABEN createStandardPit(double midDepth)
        {

            // The trench is created with an empty name, with its width set symmetric from
            // _GrabenbreiteE and its depth set to the given value.
            GARVOTOR_GRABEN retValue = MELSANOR.Fachkonzept._Instance.createGraben("");
            retValue.setWidthSymmetric(this._GrabenbreiteE);
            retValue._Tiefe = midDepth;
            return retValue;
        }

        /// <summary>
        /// Creates a dummy graben for the 0 layers
        /// </summary>
        /// <param name="pit"></param>
        /// <param name="currentStation"></param>
        /// <param name="nextStation"></param>
        /// <param name="isCut"></param>
        public bool fillPitWithLayers(ref GARVOTOR_GRABEN pit, Station currentStation, Station nextStation, bool isCut, bool isMulti)
        {

            // One pavement, found at currentStation, applies to the whole interval. _Grabentiefe
            // is set before the pavement checks, so it is updated even when false is returned.
            // False is returned when there is no pavement at the station or its structure is
            // missing; only the missing structure is logged as an error.
            GARVOTOR_TEILFLAECHE teilFlaeche = null;
            bool isCutBack = false;
            double currentSoil = this.GetSoilElevationAtStation(currentStation);
            double nextSoil = this.GetSoilElevationAtStation(nextStation);
            double currentButton = GetBottomElvatioAtStation(currentStation, elevationType.baseElev);
            double nextButton = GetBottomElvatioAtStation(nextStation, elevationType.baseElev);

            double currentDicke;
            double nextDicke;
            double offsetHeight;
            this._Grabentiefe = getMidDepthOfRange(currentStation, nextStation, out double minDepth, out double MaxDepth, isMulti);
            garvotor_interface_oberbauten3D_sewerPavement activePavement = GetPavementAtStation(currentStation, isCut);
            if (activePavement == null)
            {
                return false;
            }
            if (activePavement.IF_GetOberbau() == null)
            {
                GARVOTOR_errorList._Instance.addError("Overbuilding not definned on calculation of the supply pipe at Station: "
                    + formatTool.formatedStr(currentStation.DisplayStationValue, 3) + ".\nPit calculation will be skipped");
                return false;
            }
            foreach (garvotor_interface_oberbauten3D_schicht layer in activePavement.IF_GetOberbau().IF_GetSchichten())
            {
                isCutBack = false;

                garvotor_interface_oberbauten3D_Definition.SchichtTyp type = layer.IF_GetInternalTyp();
                // Abteufpacklage layers are flagged so that createArea widens them by cutBack when
                // the layer has no width of its own.
                if (layer.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Abteufpacklage)
                {
                    isCutBack = true;
                }
                if (layer.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Raute)
                {
                    // A Raute layer fills the rest of the trench below the pavement, and its new
                    // thickness is written into the layer object. Example: mid 1.8, min 1.5, max
                    // 2.1, pavement 0.6. The layer gets 1.2, currentDicke 0.9 and nextDicke 1.5.
                    double tempGrabentiefe = _Grabentiefe;
                    tempGrabentiefe -= activePavement.IF_GetDickeOberbau();
                    currentDicke = minDepth - activePavement.IF_GetDickeOberbau();
                    nextDicke = MaxDepth - activePavement.IF_GetDickeOberbau();
                    offsetHeight = 0;
                    layer.IF_SetDicke(tempGrabentiefe);
                }
                else
                {
                    currentDicke = layer.IF_GetDicke();
                    nextDicke = layer.IF_GetDicke();
                    // Other layers keep a constant thickness. The offset is the change in soil
                    // minus the change in bottom: soil 100 to 101 and bottom 98 to 98.5 give 1 -
                    // 0.5 = 0.5.
                    offsetHeight = (nextSoil - currentSoil) - (nextButton - currentButton);
                }
                // currentSoil and nextSoil are lowered by each call, so each layer starts at the
                // bottom of the one before it, in the order the structure returns its layers.
                teilFlaeche = createArea(layer, ref currentSoil, ref nextSoil, currentDicke, nextDicke, offsetHeight, isCut, isCutBack);
                if (isCut)
                {
                    pit._TeilflaechenAushubOben.Add(teilFlaeche);
                }
                else
                {
                    pit._TeilflaechenEinbauOben.Add(teilFlaeche);
                }
            }
            return true;
        }
        /// <summary>
        /// Creates an area for a layer and its parameters
        /// </summary>
        /// <param name="layer">surface layer to produce area</param>
        /// <param name="currentOberkante">upper station of the upper side of the touch location of the sub area</param>
        /// <param name="nextOberkante">Upper station of the lower side of the osuposite of the sub area</param>
        /// <param name="currentDicke">Layer thickness at the upper surface</param>
        /// <param name="nextDicke">Layer thickness at the lower surface</param>
        /// <param name="offsetHeight">Height difference of the sides</param>
        /// <param name="isCut">if it is a cut or a filling</param>
        /// <returns>returns the created area</returns>
        private GARVOTOR_TEILFLAECHE createArea(garvotor_interface_oberbauten3D_schicht layer, ref double currentOberkante, ref double nextOberkante, double currentDicke, double nextDicke, double offsetHeight, bool isCut,bool isCutBack=false)
        {
            // The area takes its name, colour and position lists from the layer and the owner ID
            // from this pipe.
            GARVOTOR_TEILFLAECHE retValue = new GARVOTOR_TEILFLAECHE();
            retValue._Name = layer.IF_GetName();
            retValue._Farbe = layer.IF_GetFarbe();
            
            retValue.myPipeID = this.ID;
            layer.IF_GetPositionLists(out List<garvotor_interface_DA11_lvPosition> volumePosList, out  List<garvotor_interface_DA11_lvPosition> upperAreaPosList, out List<garvotor_interface_DA11_lvPosition> lowerAreaPosList, out List<garvotor_interface_DA11_lvPosition> axisLineLvPositions);
            retValue.volumePosList = D11ConversionTool.ConvertList(volumePosList);
            retValue.upperAreaPosList = D11ConversionTool.ConvertList(upperAreaPosList);
            retValue.lowerAreaPosList = D11ConversionTool.ConvertList(lowerAreaPosList);
            double locGrabenbreite=0;
            // A positive layer width takes precedence. Otherwise half of grabenbreiteE is used,
            // plus cutBack for a cut-back layer, which also sets IsAFB. Example: grabenbreiteE 1.2
            // and cutBack 0.1 give a half width of 0.7 and _Breite 1.4.
            if (layer.IF_GetBreite() > 0)
            {
                locGrabenbreite = layer.IF_GetBreite() / 2;
            }
            else
            {
                locGrabenbreite = grabenbreiteE / 2;
                if (isCutBack)
                {
                    locGrabenbreite += cutBack;
                    retValue.IsAFB = true;

                }
            }
            retValue._Breite = locGrabenbreite * 2;
            retValue._Dicke = currentDicke;
            retValue._SecondDicke = nextDicke;
            retValue._OffsetHeight = offsetHeight;
            // The four points form a rectangle from -half to +half width, between the current top
            // edge and that edge minus the thickness.
            retValue._PointList.Add(new GARVOTOR_PUNKT(-1 * locGrabenbreite, currentOberkante));
            retValue._PointList.Add(new GARVOTOR_PUNKT(locGrabenbreite, currentOberkante));
            retValue._PointList.Add(new GARVOTOR_PUNKT(locGrabenbreite, currentOberkante - retValue._Dicke));
            retValue._PointList.Add(new GARVOTOR_PUNKT(-1 * locGrabenbreite, currentOberkante - retValue._Dicke));
            retValue.calcAussenlinie(true);
            // Moves both running top edges down for the caller, so the next layer begins at this
            // layer's bottom.
            currentOberkante = currentOberkante - retValue._Dicke;
            nextOberkante = nextOberkante - retValue._SecondDicke;
            // Fill areas are typed Verfuellung; cut areas keep the type a new GARVOTOR_TEILFLAECHE
            // starts with.
            if (!isCut)
            {
                retValue._Mengentyp = garvotor_mengenTypen.Verfuellung;
            }
            return retValue;
        }

        public override bool drawObject(localDisplayList GL)
        {
            // Draws through drawMe with false and always reports true.
            drawMe(GL, false);
            return true;
        }
    }
}
