/*
 * Reorders construction objects, either in the global list or among one macro's points, by
 * changing their _SortIndex values and rebuilding the collection in sorted order. It also
 * initialises a profile from a main axis, turns axis data and project lines into named variables,
 * reads DGM horizons and manages variables, horizons, clearing and errors. The reordering methods
 * share the field tempList. A fill method first renumbers the relevant objects 1..n in enumeration
 * order, so position k holds _SortIndex k+1. The move then edits indices by position, and a sort
 * method sorts tempList and rebuilds the dictionary from it. The position arithmetic is only valid
 * in that order.
 */
using static AchsManager.Data;
using DevExpress.XtraEditors.DXErrorProvider;
using caltaBex;
using zendaZa;
using torvaRel;
using solsaBex;
using zendeRa;
using static zendeRa.lineSegment;
using veltaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TallaZo
{
    public sealed partial class dynamicCrossProfile
    {
        #region Verschiebung

        /// <summary>
        /// moves the object down by one in order to change the processing order of the component macro
        /// </summary>
        /// <param name="currentMacro">GARVOTOR-ProfileMacro</param>
        /// <param name="objektName">name of the object</param>
        /// <returns>true, if the object was moved successfully</returns>
        public bool moveDown(GARVOTOR_ProfileMacro currentMacro, string objektName)
        {
            // The global list is checked even when a macro is given, so a macro point cannot be
            // moved while the global list is empty.
            if (listConstructionObjects.Count < 1)
            {
                return false;
            }
            if (currentMacro != null)
            {
                // Renumbering first makes _SortIndex equal to position+1, which the swap below
                // relies on.
                filltempListMacro(currentMacro);
            }
            else
            {
                filltempList(true);
            }
            // The loop stops before the last element, so the last object cannot move down. An
            // unknown name changes nothing, yet the list is still rebuilt and true is returned.
            for (int i = 0; i < tempList.Count - 1; i++)
            {
                if (tempList[i]._Name == objektName)
                {
                    // Swaps indices with the next object. For example, A1 B2 C3 with B moved gives
                    // B3 and C2, so the order after sorting is A C B.
                    tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                    tempList[i + 1]._SortIndex = tempList[i + 1]._SortIndex - 1;
                    break;
                }
            }

            if (currentMacro != null)
            {
                // False means the adjusted indices are sorted as they are, without being
                // renumbered again.
                sortProfileObjectsMacro(currentMacro, false);
            }
            else
            {
                sortProfileObjects();
            }
            return true;
        }

        /// <summary>
        /// Places the named object directly after the reference object in the global list. The
        /// source ends behind the reference whichever direction it moves.
        /// </summary>
        public bool moveFromGlobalToGlobal(string objektToMoveName, string ReferenzObjektName)
        {
            if (listConstructionObjects.Count < 1)
            {
                return false;
            }
            int index_del = 0;
            int index_new = 0;
            // After this renumbering, an object with _SortIndex s sits at tempList position s-1,
            // which the loops below use to address objects by index.
            filltempList(true);
            index_del = listConstructionObjects[objektToMoveName]._SortIndex; //source
            index_new = listConstructionObjects[ReferenzObjektName]._SortIndex; //referenz

            listConstructionObjects[objektToMoveName]._SortIndex = index_new;
            // Forward case. Positions index_del..index_new-1 hold the objects after the source up
            // to and including the reference, and each moves up by one. For example, with A1 B2 C3
            // D4 and A dropped on C (del 1, new 3), B becomes 1, C becomes 2 and A becomes 3,
            // giving B C A D.
            if (index_del < index_new)
            {
                for (int i = index_del; i < index_new; i++)
                {
                    tempList[i]._SortIndex = tempList[i]._SortIndex - 1;
                }
                tempList[index_del - 1]._SortIndex = index_new;
            }
            else
            {
                // Backward case. The loop also reaches the source at position index_del-1, which
                // is then overwritten. For example, with A1 B2 C3 D4 and D dropped on B (del 4,
                // new 2), C becomes 4 and D becomes 3, giving A B D C.
                for (int i = index_new; i < index_del; i++)
                {
                    tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                }
                tempList[index_del - 1]._SortIndex = index_new + 1;
            }
            sortProfileObjects();
            return true;
        }

        // move point from macro to macro
        public bool moveFromMacroToMacro(GARVOTOR_ProfileMacro dragMacro, GARVOTOR_ProfileMacro dropMacro, GARVOTOR_ProfilePoint objektdrag, GARVOTOR_ProfilePoint objektDrop)
        {
            int index_Drop = 0;
            int index_Drag = 0;
            try
            {
                // The drop macro's points are renumbered 1..n, so position i holds _SortIndex i+1
                // for the index arithmetic below.
                filltempListMacro(dropMacro);

                // case: no referenz object set
                if (objektDrop == null)
                {
                    // Without a reference, the point is appended to the drop macro, and it is only
                    // added or removed when the two macros differ.
                    if (dragMacro._Name != dropMacro._Name)
                    {
                        dropMacro.addMacroPoint(objektdrag);
                    }
                    // Count is read after the add, so count+1 lies past every existing index.
                    objektdrag._SortIndex = dropMacro._DictPoints.Keys.Count + 1;

                    // delete Point form the source macro
                    foreach (KeyValuePair<string, GARVOTOR_ProfilePoint> entry in dragMacro._DictPoints)
                    {
                        // The loop breaks right after Remove, so enumeration does not continue
                        // over the changed collection.
                        if (entry.Value._Name == objektdrag._Name && dragMacro._Name != dropMacro._Name)
                        {
                            dragMacro._DictPoints.Remove(entry.Key);
                            break;
                        }
                    }
                }
                // case: with referenz object
                else
                {
                    // 0-based position of the reference point in the drop macro.
                    index_Drop = (dropMacro._DictPoints[objektDrop._Name]._SortIndex - 1);
                    if (dragMacro._Name == dropMacro._Name)
                    {
                        index_Drag = (dragMacro._DictPoints[objektdrag._Name]._SortIndex - 1);
                        // Within one macro, the dragged point ends directly after the reference.
                        // For example, with P1 Q2 R3 S4 and Q dropped on S, R becomes 2, S becomes
                        // 3 and Q becomes 4, giving P R S Q. With S dropped on P, Q becomes 3, R
                        // becomes 4 and S becomes 2, giving P S Q R.
                        if (index_Drag < index_Drop)
                        {
                            for (int i = index_Drag + 1; i <= index_Drop; i++)
                            {
                                tempList[i]._SortIndex = tempList[i]._SortIndex - 1;
                            }
                            tempList[index_Drag]._SortIndex = (index_Drop + 1);
                        }
                        else
                        {
                            for (int i = index_Drop + 1; i < index_Drag; i++)
                            {
                                tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                            }
                            tempList[index_Drag]._SortIndex = (index_Drop + 2);
                        }
                        sortProfileObjectsMacro(dropMacro, false);
                    }
                    else
                    {
                        dropMacro.addMacroPoint(objektdrag);
                        // neue Sortierung der Punkte
                        filltempListMacro(dropMacro);
                        foreach (GARVOTOR_ProfilePoint val in dropMacro._DictPoints.Values)
                        {
                            if (val._Name == objektdrag._Name)
                            {
                                // This gives the dragged point the reference's own index. The loop
                                // below shifts every later position by one, including the dragged
                                // point if it sits after the reference. For example, with X1 Y2
                                // Z3, a W appended and X as reference, the indices become W2 Y3
                                // Z4, giving X W Y Z.
                                val._SortIndex = index_Drop + 1;
                                break;
                            }
                        }
                        for (int i = index_Drop + 1; i < tempList.Count; i++)
                        {
                            tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                        }

                        sortProfileObjectsMacro(dropMacro, false);
                        // delete Point form the source macro
                        foreach (KeyValuePair<string, GARVOTOR_ProfilePoint> entry in dragMacro._DictPoints)
                        {
                            if (entry.Value._Name == objektdrag._Name)
                            {
                                dragMacro._DictPoints.Remove(entry.Key);
                                break;
                            }
                        }
                    }
                }
                // Refill true renumbers the drop macro from its current dictionary order before
                // sorting, so any _SortIndex not yet applied by a sort is replaced.
                sortProfileObjectsMacro(dropMacro, true);
                return true;
            }
            catch
            {
                // Any exception turns into false. Changes made before it, such as a point already
                // added to the drop macro, stay in place.
                return false;
            }

        }

        // move point from macro to global
        // this means the point is cut from the macro and them moved as a new point in the global list
        public bool moveFromMacroToGlobal(GARVOTOR_ProfileMacro dragMacro, GARVOTOR_ProfilePoint objektdrag, GARVOTOR_ProfilePoint objektDrop)
        {
            // sort all global objects
            filltempList(true);
            // objektDrop must be set, because its name is dereferenced here. The reference's
            // 0-based position is taken before the new object is added.
            int index_ref = (listConstructionObjects[objektDrop._Name]._SortIndex - 1);

            // add the new point to the global list
            bool gr = addProfileObject((GARVOTOR_ProfileObject)objektdrag);
            // delete the point from the source macro
            foreach (KeyValuePair<string, GARVOTOR_ProfilePoint> entry in dragMacro._DictPoints)
            {
                if (entry.Value._Name == objektdrag._Name)
                {
                    dragMacro._DictPoints.Remove(entry.Key);
                    break;
                }

            }
            // Renumbers again so the added object has a position in tempList.
            filltempList(true);
            foreach (GARVOTOR_ProfileObject val in listConstructionObjects.Values)
            {
                if (val._Name == objektdrag._Name)
                {
                    // The moved object gets the reference's index + 1. The loop then pushes every
                    // later object except the moved one up by one. For example, with A1 B2 C3 and
                    // W appended, and A as reference, the result is A1 W2 B3 C4.
                    val._SortIndex = tempList[index_ref]._SortIndex + 1;
                    break;
                }
            }
            for (int i = index_ref + 1; i < tempList.Count; i++)
            {
                if (tempList[i]._Name != objektdrag._Name)
                {
                    tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                }
            }

            sortProfileObjects(); // ist okay,sorts globaler Makro
            return true;
        }

        // move point from global to macro
        // this means the point is cut from the global list and then moved into the local list of macro
        public bool moveFromGlobalToMacro(GARVOTOR_ProfileMacro dropMacro, GARVOTOR_ProfilePoint objektdrag, GARVOTOR_ProfilePoint objektDrop)
        {
            // With no reference point, index_ref stays 0, so the point is placed after the first
            // point of the macro.
            int index_ref = 0;
            // add the point into the new macro
            dropMacro.addMacroPoint(objektdrag);
            // then sorte the local macro ( because of the index)
            filltempListMacro(dropMacro);

            // then sort the local macro
            if (objektDrop != null)
            {
                foreach (GARVOTOR_ProfilePoint val in dropMacro._DictPoints.Values)
                {
                    if (val._Name == objektDrop._Name)
                    {
                        // 0-based position of the reference, valid because filltempListMacro has
                        // just renumbered the macro 1..n.
                        index_ref = (val._SortIndex - 1);
                        break;
                    }
                }
            }
            foreach (GARVOTOR_ProfilePoint val in dropMacro._DictPoints.Values)
            {
                if (val._Name == objektdrag._Name)
                {
                    // This sets the dragged point one past the reference, and the loop below
                    // shifts all later points except the dragged one. For example, with X1 Y2 and
                    // W added, the result is X W Y.
                    val._SortIndex = tempList[index_ref]._SortIndex + 1;
                    break;
                }
            }

            for (int i = index_ref + 1; i < tempList.Count; i++)
            {
                if (tempList[i]._Name != objektdrag._Name)
                {
                    tempList[i]._SortIndex = tempList[i]._SortIndex + 1;
                }
            }
            // The point is only removed from the global list after it has been placed in the
            // macro.
            sortProfileObjectsMacro(dropMacro, false);

            // delete the point of the old global list
            deleteProfileObjectByName(objektdrag._Name);

            return true;
        }

        // lofs throw all the macro objects a create a temp list for sortet the macro points
        private void filltempListMacro(GARVOTOR_ProfileMacro currentMacro)
        {
            // A new list is created on each call, so a tempList obtained earlier is left as it
            // was. Indices run 1..n in the order the macro's points enumerate.
            int index = 1;
            tempList = new List<GARVOTOR_ProfileObject>();
            foreach (GARVOTOR_ProfileObject val in currentMacro._DictPoints.Values)
            {
                val._SortIndex = index;
                index++;
                tempList.Add(val);
            }
        }
        /// <summary>
        /// Unlike filltempListMacro, this reuses the existing list and only renumbers when
        /// resetCounter is true.
        /// </summary>
        private void filltempList(bool resetCounter)
        {
            int index = 1;
            if (tempList == null)
            {
                tempList = new List<GARVOTOR_ProfileObject>();
            }
            else
            {
                tempList.Clear();
            }

            foreach (GARVOTOR_ProfileObject val in listConstructionObjects.Values)
            {
                if (resetCounter)
                {
                    val._SortIndex = index;
                    index++;
                }
                tempList.Add(val);
            }
        }
        /// <summary>
        /// Sort uses the default comparison of GARVOTOR_ProfileObject. Clearing and re-adding by
        /// _Name makes the sorted order the order that the next filltempList reads from.
        /// </summary>
        private void sortProfileObjects()
        {
            tempList.Sort();
            listConstructionObjects.Clear();
            foreach (GARVOTOR_ProfileObject val in tempList)
            {
                listConstructionObjects.Add(val._Name, val);
            }
        }
        /// <summary>
        /// The macro's point dictionary is rebuilt from tempList. Every entry must be a
        /// GARVOTOR_ProfilePoint, or the cast throws.
        /// </summary>
        private void sortProfileObjectsMacro(GARVOTOR_ProfileMacro currentMacro, bool refillTempList)
        {
            // When refillTempList is true, indices are reset to the current dictionary order and
            // edits made to tempList are discarded. For that reason the move methods pass false
            // right after adjusting indices.
            if (refillTempList)
            {
                filltempListMacro(currentMacro);
            }
            tempList.Sort();
            currentMacro._DictPoints.Clear();
            foreach (GARVOTOR_ProfileObject val in tempList)
            {
                currentMacro._DictPoints.Add(val._Name, (GARVOTOR_ProfilePoint)val);
            }
        }

        #endregion

        // return all station in an garvotor_doubleList
        public List<double> getInternalStationList()
        {
            // Copies each station's _Station value in stationList order. An empty stationList
            // gives an empty list.
            double tempDbl = 0;
            List<double> list = new List<double>();

            foreach (profileStation sation in stationList)
            {
                tempDbl = sation._Station;
                list.Add(tempDbl);
            }


            return list;
        }


        /// <summary>
        /// indicates that this profile does not calculate all horizons from 0 to 100 but 
        /// only the area of the required component macro horizons
        /// the profileView fetches all horizons in the macro and checks to which parameter the most left and right horizons belong
        /// (e.g. horizon on the left at -10.95; where does ybegins -7.90) then the view is from -12 to 12
        /// </summary>
        /// <returns></returns>
        public bool getWidestPoints(out double yMin, out double yMax)
        {
            // 999 and -999 act as start values for the min and max search. If no horizon
            // qualifies, they are returned unchanged with false.
            yMin = 999;
            yMax = -999;
            bool hasValue = false;

            // get also to investigate the left and right point area from the horizon
            foreach (GARVOTOR_Horizon horizon in listOfActiveHorizons.Values)
            {
                // don't calculate the landscape
                if (horizon._Type == GARVOTOR_horizonType.componentBackground)
                {
                    continue;
                }
                // don't proceed with dgm horizons
                if (horizonTools._Instance.isDGMHorizon(horizon._HorizonKZ))
                {
                    continue;
                }
                else
                {
                    // The horizon's points are sorted first, so that the first and last entries of
                    // the sorted list are taken as its left and right ends. For example, one
                    // horizon from -10.95 to 5 and another from -3 to 8 give yMin -10.95 and yMax
                    // 8.
                    horizon.sortHorizonPoints();
                    if (horizon._ListOfHorizonPointsSortet.Count > 0)
                    {
                        if (horizon._ListOfHorizonPointsSortet[0].y < yMin)
                        {
                            yMin = horizon._ListOfHorizonPointsSortet[0].y;
                        }

                        if (horizon._ListOfHorizonPointsSortet[horizon._ListOfHorizonPointsSortet.Count - 1].y > yMax)
                        {
                            yMax = horizon._ListOfHorizonPointsSortet[horizon._ListOfHorizonPointsSortet.Count - 1].y;
                        }
                        hasValue = true;
                    }
                }
            }
            return hasValue;
        }

        // after from the mainAxis were select the betterment and axis side this function must call again
        public bool iniRQ(AxisObject externalMainAxis, out string mssg)
        {
            // Resets the profile to the given main axis. All profile data and the area calculation
            // lists are cleared before variables and stations are loaded again.
            bool result = false;
            mssg = "";
            try
            {
                _MainAxisGuid = externalMainAxis.ID;
                mainAxis = externalMainAxis;

                clearAllData();
                areaCalculation._Instance.clearAllLists();
                bool sa = iniDynamicVaribles(ref mssg);
                iniAxisStaions(ref mssg);
                // iniDynamicVaribles returns true on error, so the value is inverted. Here true
                // means success.
                result = !sa;
            }
            catch (Exception e)
            {

                // Any exception gives false, with the exception text in mssg.
                mssg = e.Message;
                return false;
            }
            return result;
        }

        // get all gradients ,side axis and track to a local variables
        public bool iniDynamicVaribles(ref string mssg)
        {
            // The return value is inverted compared with most methods here: true means at least
            // one problem occurred. A missing main axis stops the method immediately with a
            // message.
            bool result = false;
            // initial as variables
            if (mainAxis == null)
            {
                mssg = "Hauptachse ist nicht gesetzt";
                result = true;
                return result;
            }
            // mssg is reassigned by every addVariableToList call, including successful ones. It
            // therefore holds only the message of the last call.
            foreach (AxisGradient val in mainAxis.axisGradients)
            {
                GARVOTOR_Gradient temp = new GARVOTOR_Gradient(val.GradientID, val.GradientName);
                if (!addVariableToList(val.GradientName, temp, out mssg))
                {
                    result = true;
                }
            }
            // Only the side axes of the axis's selected RQ entry are added as variables.
            foreach (AxisRQItem val in mainAxis.getAxisRQByGUID(mainAxis.selectedAxisRQGuid).AxisRqItemsList)
            {
                GARVOTOR_SecondaryAxis temp = new GARVOTOR_SecondaryAxis(val.SideAxis.ID, val.SideAxis.AxisName);

                if (!addVariableToList(val.SideAxis.AxisName, temp, out mssg))
                {
                    result = true;
                }
            }
            foreach (AxisTrackWidth val in mainAxis.axisTrackWidths)
            {
                GARVOTOR_TrackWidth temp = new GARVOTOR_TrackWidth(val.TrackWidthName, val.TrackWidthID);

                if (!addVariableToList(temp.name, temp, out mssg))
                {
                    result = true;
                }
            }

            // Every line of every line group in the current master project becomes a 3D polyline
            // variable. Each group must be a CommonDataLineGroupInternal, or the cast throws.
            foreach (CommonDataLineGroupBase typeDefinition in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                foreach (CommonDataNamedLine currentLine in ((CommonDataLineGroupInternal)typeDefinition).LineList)
                {
                    GARVOTOR_3DPolyline temp = new GARVOTOR_3DPolyline(currentLine);
                    if (!addVariableToList(currentLine.Name, temp, out mssg))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        // topSoil = Mutterboden 
        private void iniTopSoil()
        {
            // The topsoil horizon code is looked up by type. A result of 0 is replaced by a fixed
            // code before the construction is added.
            ukMubo._Name = "TopSoilAsZero";
            ukMubo._HorizonKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.topsoil);
            if (ukMubo._HorizonKZ == 0)
            {
                ukMubo._HorizonKZ = 11;
            }
            ukMubo.addConstruction();
            isTopSoilDGM = horizonTools._Instance.isTopSoilDGM();
        }
        /// <summary>
        /// Gives each pavement's planum the horizon code that belongs to the pavementTopBound type.
        /// </summary>
        public void iniSpecialHorizons()
        {
            foreach (GARVOTOR_Pavement val in pavements)
            {
                val._Planum._HorizonKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.pavementTopBound);
            }

        }

        #region Untergrundhorizonte DGM
        // read dgm horizon from the elevation model
        /// <summary>
        /// it is not bad to call this function every time a profile is calculated, because the horizons 
        /// might have been changed in the elevation model ( moved, deleted, heights changed)
        /// </summary>
        /// <param name="mssg">error message</param>
        /// <returns></returns>
        public bool iniDGM_Horizons(out string mssg)
        {
            // The list is rebuilt from the elevation model on each call, so earlier entries are
            // discarded first.
            dgmHorizonList.Clear();
            var horizonListServer = InterfaceModuleDGM._Instance.IF_GetHorizonList();
            mssg = "";
            bool result = false;

            globalHorizonTemplate template;
            internalDGMHorizon horizon;
            int kennziffer = 0;

            foreach (isl_interface_dgmHorizon val in horizonListServer)
            {
                // get the template definition for all kennziffers
                if (val.IF_GetPropertyHerkunft().Contains("Web"))
                {
                    continue;
                }
                if (val.IF_GetPropertyHerkunft().Contains("DLM"))
                {
                    continue;
                }
                if (int.TryParse(val.IF_GetPropertyKennziffer(), out kennziffer))
                {
                    // Writing the DGM name into the template changes the shared definition for
                    // that code. The new horizon takes its visibility and type from the same
                    // template.
                    template = horizonTools._Instance._internalHorizonDefinitions[kennziffer];

                    template._DgmName = val.IF_GetPropertyName();
                    horizon = new internalDGMHorizon(val, template._visible, template._Type);
                    dgmHorizonList.Add(horizon);
                }
                else
                {
                    // A Kennziffer that does not parse as an integer does not stop the loop. It
                    // sets the flag and adds one line to mssg, so true means at least one horizon
                    // was left out.
                    result = true;
                    mssg = mssg + "Horizont: " + val.IF_GetPropertyName() + " wurde nicht berücksichtigt\ngrund: keine Kennziffer angegeben\n";
                }
            }
            // Topsoil is set up after the DGM list has been read.
            iniTopSoil();
            return result;
        }

        #endregion


        // set variable  to the right pavement variable
        /// <summary>
        /// initialize the global variable pavement name
        /// </summary>
        /// <param name="pavementName"></param>
        /// <returns></returns>
        public bool setActivePavementByName(string pavementName)
        {
            // The first pavement with an exactly matching name wins. With no match, activePavement
            // is left unchanged and false is returned.
            foreach (GARVOTOR_Pavement pavement in pavements)
            {
                // get the right pavement of the site
                if (pavement._PavementName == pavementName)
                {
                    activePavement = pavement;
                    return true;
                }
            }
            return false;
        }


        #region GlobaleMakros
        // load Lib-Component

        public componentMacroConnector loadProfileMakro(string filePath)
        {
            // Loads the file into a new macro and registers it through addProfileMakro.
            garvotorProfileMacro readMacro = new garvotorProfileMacro();
            macroManager._Instance.LoadData(filePath, readMacro);
            return addProfileMakro(readMacro);
        }
        /// <summary>
        /// Wraps the macro in a new connector and appends it to listMacros3D. The connector is
        /// returned so the caller can configure it further.
        /// </summary>
        public componentMacroConnector addProfileMakro(garvotorProfileMacro newMacro)
        {
            componentMacroConnector temp = new componentMacroConnector();
            temp._ComponentMacro = newMacro;
            listMacros3D.Add(temp);
            return temp;
        }

        // when a looged dot component is to be placed on an absolut point in the project space
        /// <summary>
        /// gets the component of a logged point, then the point of this component 
        /// is absolutely set and the component is relatively aligned to the absolutely positioned point
        /// </summary>
        /// <param name="locMacro"></param>
        /// <returns></returns>
        public bool setMacroOnPoint(componentMacroConnector locMacro)
        {
            // Without a reference point of the connector's _RefPointName, nothing changes and
            // false is returned.
            GARVOTOR_HorizonPoint foundRefPoint = getRefPointByName(locMacro._RefPointName);
            if (foundRefPoint != null)
            {
                // the point of the component is set to the coordinates of the profile point
                locMacro._ComponentMacro.einfuegePunkt._Y = foundRefPoint.y;
                locMacro._ComponentMacro.einfuegePunkt._Z = foundRefPoint.z;
                // Coordinates are refreshed after the insertion point moves, so the horizon points
                // read next reflect the new position.
                locMacro._ComponentMacro.refreshAllCoordinates();

                Dictionary<GARVOTOR_horizonType, List<macroPoint>> dict = locMacro._ComponentMacro.getHorizonPointsDictionary();
                GARVOTOR_Horizon destHorizon; // horizon from the profile 
                // Horizon types with no matching profile horizon are skipped silently. Every other
                // point is added to its horizon as a component point.
                foreach (GARVOTOR_horizonType val in dict.Keys.ToList())
                {
                    destHorizon = getHorizonByType(val);
                    if (destHorizon != null)
                    {
                        foreach (macroPoint horizonPoint in dict[val])
                        {
                            // add point to the active profile   
                            destHorizon.addPoint(horizonPoint._Y, horizonPoint._Z, horizonPoint._PointName, GARVOTOR_horizonPointType.component);
                        }
                    }
                }
                return true;
            }
            return false;
        }





        #endregion


        #region add Variables - external help functions

        // add a track to the Track variable
        public bool addTrack(string name, double trackValue)
        {
            // Builds a constant track width with one value at the first axis station and one at
            // the last, falling back to 0 and 10 when the axis supplies none. For example, for
            // stations 0 to 500 and a width of 3.5, the items are (0, "3.5") and (500, "3.5").
            string mssg2;
            AxisTrackWidth newTrack = new AxisTrackWidth();
            newTrack.TrackWidthName = name;
            double tempVal;
            if (!mainAxis.getFirstAxisStationValue(out tempVal))
            {
                tempVal = 0;
            }
            bool tf = addTrackItemValue(newTrack, tempVal, trackValue, false);
            if (!mainAxis.getLastAxisStationValue(out tempVal))
            {
                tempVal = 10;
            }
            tf = addTrackItemValue(newTrack, tempVal, trackValue, false);

            // If the axis rejects the track width, its message is shown in a message box and false
            // is returned.
            if (!mainAxis.addAxisTrackWidth(newTrack, out mssg2))
            {
                DialogResult result = MessageBox.Show(mssg2, "System");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The value is stored as text using double.ToString, which formats with the current
        /// culture.
        /// </summary>
        public bool addTrackItemValue(AxisTrackWidth newTrackWidth, double station, double value, bool isLinear)
        {
            AxisTrackWidthItem newTrackWidthItem = new AxisTrackWidthItem();
            newTrackWidthItem.StartStation = station;
            newTrackWidthItem.Value = value.ToString();
            newTrackWidthItem.IsLinearItem = isLinear;
            newTrackWidthItem.MyItemType = AxisTrackWidthItem.ItemType.isValue;
            if (!newTrackWidth.addTrackWidthItem(newTrackWidthItem))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Here Value holds a side axis name instead of a number, marked by the isAxis item type,
        /// and the item spans startStation to endStation.
        /// </summary>
        public bool addTrackItemSideAxis(AxisTrackWidth newTrackWidth, double startStation, double endStation, string axisName, bool isLinear)
        {
            AxisTrackWidthItem newTrackWidthItem = new AxisTrackWidthItem();
            newTrackWidthItem.StartStation = startStation;
            newTrackWidthItem.EndStation = endStation;
            newTrackWidthItem.Value = axisName;
            newTrackWidthItem.IsLinearItem = isLinear;
            newTrackWidthItem.MyItemType = AxisTrackWidthItem.ItemType.isAxis;
            if (!newTrackWidth.addTrackWidthItem(newTrackWidthItem))
            {
                return false;
            }
            return true;
        }


        #endregion

        #region Add Variable in the View            
        /// <summary>
        /// Reference point variables live in varRefPointDict, not in variablesDict. A duplicate
        /// name is rejected.
        /// </summary>
        public bool addRefVar(string name, out string errMssg)
        {
            errMssg = "";
            if (varRefPointDict.ContainsKey(name))
            {
                errMssg = "Variable exist";
                return false;
            }
            GARVOTOR_refPoint eVR = new GARVOTOR_refPoint();
            eVR.name = name;
            varRefPointDict.Add(name, eVR);
            return true;
        }

        // entweder nach dem Aufrufen der Variablen oder bevor Z.B im Variablengraphen
        /// <summary>
        /// setz die Pavement variable, vorher muss die PavementListe
        /// initialisiert sein
        /// </summary>
        /// <param name="eV"></param>
        /// <param name="errMssg"></param>
        /// <returns></returns>
        public bool addPavementVariable(GARVOTOR_Variable eV, out string errMssg)
        {
            // The variable is keyed by its own name and goes only into variablesDict, not into
            // listUserVars.
            errMssg = "";
            if (variablesDict.ContainsKey(eV.name))
            {
                errMssg = "ein Wert existiert bereits";
                return false;
            }
            variablesDict.Add(eV.name, eV);
            return true;
        }

        // just set an empty variable with the right type
        public bool addVariable(string name, valType type, out string errMssg)
        {
            // A name already found in _listOfUserVariables gives false with an empty message.
            // Otherwise the call passes on with linear displacement.
            errMssg = "";
            foreach (GARVOTOR_Variable locVariable in _listOfUserVariables)
            {
                if (locVariable.name == name)
                {
                    return false;
                }
            }
            return addVariable(name, type, displacementType.linear, out errMssg);
        }
        // set an empty variable with the right type and the displacement type
        public bool addVariable(string name, valType type, displacementType verziehungsTyp, out string errMssg)
        {
            // Only valPair, trackWidth and refPoint create a variable. Any other type adds nothing
            // and still returns true.
            errMssg = "";
            switch (type)
            {
                case valType.valPair:
                    GARVOTOR_valuePairVariable valVar = new GARVOTOR_valuePairVariable();
                    return addVariableToList(name, valVar, out errMssg);
                case valType.trackWidth:
                    // A track width created here has Guid.Empty as its id.
                    GARVOTOR_TrackWidth trVar = new GARVOTOR_TrackWidth(name, Guid.Empty);
                    return addVariableToList(name, trVar, out errMssg);
                case valType.refPoint:
                    GARVOTOR_refPoint eVR = new GARVOTOR_refPoint();
                    return addVariableToList(name, eVR, out errMssg);
                default:
                    break;
            }
            return true;
        }
        // set an empty variable with the right variable-unit and variable-pair-type
        public bool addVariable(string name, varUnit varUnitLocal, valPairType valPairTypeLocal, out string errMssg)
        {
            // Creates an empty value-pair variable with the given unit and pair type.
            errMssg = "";
            GARVOTOR_valuePairVariable valVar = new GARVOTOR_valuePairVariable();
            valVar._Unit = varUnitLocal;
            valVar._Type = valPairTypeLocal;
            return addVariableToList(name, valVar, out errMssg);
        }
        // simple module workflow: this function is for creating a variable and immediately pass a value
        /// <summary>
        /// this function is for meaningful macro-model generation
        /// configure the entire set of variables and then pass it to the front module
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="varUnitLocal"></param>
        /// <param name="valPairTypeLocal"></param>
        /// <param name="station"></param>
        /// <param name="value"></param>
        /// <param name="dType"></param>
        /// <param name="errMssg"></param>
        /// <returns></returns>
        public bool addVariableWithValue(string name, varUnit varUnitLocal, valPairType valPairTypeLocal, double station, double value, displacementType dType, out string errMssg)
        {
            // Like the unit and pair-type overload, but one value pair at the given station is
            // added before the variable is registered.
            errMssg = "";
            GARVOTOR_valuePairVariable valVar = new GARVOTOR_valuePairVariable();
            valVar._Unit = varUnitLocal;
            valVar._Type = valPairTypeLocal;
            garvotor_ValuePair tempVal = new garvotor_ValuePair();
            tempVal.startStation = station;
            tempVal.wert = value;
            tempVal.type = dType;
            valVar.addValEntryAsObject(tempVal);
            return addVariableToList(name, valVar, out errMssg);
        }

        /// <summary>
        /// The name is written into eV before the duplicate check, so a rejected variable still has
        /// its name overwritten. variablesDict and listUserVars are either both updated or neither.
        /// </summary>
        private bool addVariableToList(string name, GARVOTOR_Variable eV, out string errMssg)
        {
            errMssg = "";
            eV.name = name;
            if (!variablesDict.ContainsKey(name))
            {
                variablesDict.Add(name, eV);
                listUserVars.Add(eV);
            }
            else
            {
                errMssg = "ein Wert existiert bereits";
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// The entry is removed from the dictionary by name and from listUserVars by object
        /// equality, so the two removals can affect different objects.
        /// </summary>
        public bool deleteVariable(GARVOTOR_Variable eV, out string errMssg)
        {
            errMssg = "";
            if (!variablesDict.ContainsKey(eV.name))
            {
                errMssg = "Wert existiert nicht";
                return false;
            }

            variablesDict.Remove(eV.name);
            listUserVars.Remove(eV);
            return true;
        }




        public bool addValueToVariable(garvotor_newVar var, out string errMssg)
        {
            errMssg = "";
            if (!variablesDict.ContainsKey(var.name))
            {
                errMssg = "Wert existiert nicht";
                return false;
            }

            // Only value-pair variables receive the entry. Other variable types are left unchanged
            // and still report true.
            GARVOTOR_Variable eV = variablesDict[var.name];
            if (eV is GARVOTOR_valuePairVariable)
            {
                ((GARVOTOR_valuePairVariable)eV).addEntry(var.startStat, var.wert);
            }
            return true;
        }

        /// <summary>
        /// Same lookup as the overload below, with hasValue discarded.
        /// </summary>
        public garvotor_varValue getValueAtStation(string name, double stat)
        {
            bool hasValue;
            return getValueAtStation(name, stat, out hasValue);
        }
        /// <summary>
        /// An unknown name gives a new, empty garvotor_varValue and hasValue false. For a known
        /// name, hasValue comes from the variable's own getValAtStat.
        /// </summary>
        public garvotor_varValue getValueAtStation(string name, double stat, out bool hasValue)
        {
            hasValue = false;
            garvotor_varValue temp = new garvotor_varValue();
            if (variablesDict.ContainsKey(name))
            {
                GARVOTOR_Variable variable = variablesDict[name];
                hasValue = true;
                temp = variable.getValAtStat(stat, out hasValue);
            }
            return temp;
        }

        /// <summary>
        /// Returns null when no variable has that name.
        /// </summary>
        public GARVOTOR_Variable getVariableByName(string name)
        {
            if (variablesDict.ContainsKey(name))
            {
                return variablesDict[name];
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive match. Any text other than "refPoint" maps to valPair.
        /// </summary>
        private valType getVariableTypeXML(string typ)
        {
            if (typ == "valPair")
            {
                return valType.valPair;
            }
            if (typ == "refPoint")
            {
                return valType.refPoint;
            }
            return valType.valPair;
        }


        #region UI functions

        /// <summary>
        /// The type tests run in order and the first match wins. An unknown name or an unlisted
        /// variable class gives notDefined.
        /// </summary>
        public valType getVariableType(string name)
        {
            if (variablesDict.ContainsKey(name))
            {
                GARVOTOR_Variable variable = variablesDict[name];
                if (variable is GARVOTOR_valuePairVariable)
                {
                    return valType.valPair;
                }
                if (variable is GARVOTOR_Gradient)
                {
                    return valType.gradient;
                }
                if (variable is GARVOTOR_SecondaryAxis)
                {
                    return valType.nebenAchse;
                }
                if (variable is GARVOTOR_3DPolyline)
                {
                    return valType.polyLinie3D;
                }
                if (variable is GARVOTOR_TrackWidth)
                {
                    return valType.trackWidth;
                }
                if (variable is GARVOTOR_refPoint)
                {
                    return valType.refPoint;
                }
                return valType.notDefined;
            }
            return valType.notDefined;
        }
        #endregion



        #region clear Lists: IniProfile
        // remove all horizons calculated by defaults
        public void clearHorizons()
        {
            // Non-temporary horizons keep their entry and lose only their points. The list
            // collects the temporary horizons so they can be removed after the loop, not while it
            // is enumerating.
            List<GARVOTOR_Horizon> StaticHorizonsHorizons = new List<GARVOTOR_Horizon>();
            foreach (GARVOTOR_Horizon val in listOfActiveHorizons.Values)
            {
                if (val._Type != GARVOTOR_horizonType.temporary)
                {
                    val._DictOfHorizonPoints.Clear();  // points are cleared, the horizon itself stays
                    continue;
                }
                StaticHorizonsHorizons.Add(val);
            }

            // deletion of all "temporary" horizons
            foreach (GARVOTOR_Horizon val in StaticHorizonsHorizons)
            {
                // Entries are removed by their horizon code, which is their key in
                // listOfActiveHorizons.
                listOfActiveHorizons.Remove(val._HorizonKZ);
            }
        }
        /// <summary>
        /// in general not for normal procedure
        /// delete object and all horizonpoints
        /// </summary>
        public void clearPointsAndHorizons()
        {
            listOfActiveHorizons.Clear();

            listConstructionObjects.Clear();
        }
        /// <summary>
        /// remove all static and variable profile elemets 
        /// </summary>
        public void clearAllData()
        {
            // Clears horizons, objects, pavements, stations, variables, 3D macros and conditions.
            // varRefPointDict, dgmHorizonList and tempErrorList are not touched.
            clearPointsAndHorizons();
            pavements.Clear();
            stationList.Clear();

            clearAllVar();
            listMacros3D.Clear();
            listOfConditions.Clear();
        }
        /// <summary>
        /// Clears the dictionary and the list together so they stay consistent.
        /// </summary>
        private void clearAllVar()
        {
            variablesDict.Clear();
            listUserVars.Clear();
        }

        private void clearAllHorizons()
        {
            listOfActiveHorizons.Clear();
        }

        #endregion


        #region Errors

        // specifies this error belonging to the object and is also entered in the object's list
        /// <summary>
        /// an error belongs to a profile point
        /// </summary>
        /// <param name="message"></param>
        /// <param name="macroName"></param>
        /// <param name="description"></param>
        public void addError(string message, string macroName, string description)
        {
            // With an active object, the error is stored on that object at the active station.
            // Otherwise only the message reaches the global list, and macroName and description
            // are dropped.
            if (activeObject != null)
            {
                activeObject.addError(activeStation, message, macroName, description);
                return;
            }
            addGlobalError(message);
        }

        // here are the errors of all objects inserted and its global errors
        private void addGlobalError(string message)
        {
            // Each global error is stamped with the current activeStation.
            GARVOTOR_errorMessage localError = new GARVOTOR_errorMessage();
            localError.message = message;
            localError.station = activeStation;
            tempErrorList.Add(localError);
        }
        /// <summary>
        /// Same as the overload above, but the text comes from the globalErrorMssg field.
        /// </summary>
        private void addGlobalError()
        {
            GARVOTOR_errorMessage localError = new GARVOTOR_errorMessage();
            localError.message = globalErrorMssg;
            localError.station = activeStation;
            tempErrorList.Add(localError);
        }
        #endregion

        #region DataTable: Summary 

        /// <summary>
        /// Replaces the caller's table with a new one that has two double columns, Station and
        /// Sollbreite.
        /// </summary>
        private void createStationsTable(ref DataTable dt)
        {
            dt = new DataTable();
            DataColumn stationDataColumn = dt.Columns.Add("Station", typeof(double));
            DataColumn sollbreiteDataColumn = dt.Columns.Add("Sollbreite", typeof(double));
        }

        #endregion
    }
}
