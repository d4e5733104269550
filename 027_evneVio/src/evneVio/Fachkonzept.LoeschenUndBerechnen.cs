/*
 * Implements deletion and recalculation for the building model held in _HBData. Objects are
 * deleted top-down: buildings, floors, Abteilungen, rooms, Bauteile, Geschossversatz objects and
 * Schicht layers. Each object is removed from the central _HBData lists, and shared geometry is
 * dropped only when its _Verlinkungen counter reaches zero. Deleting plaster also removes its
 * HB_PutzLink entries and recalculates the neighbouring plaster. A full calculation runs wall
 * links, then plaster links, then floor sorting, then each building's floors, roof and exterior
 * plaster. Almost every public method ends with setActObject, which chooses the object that is
 * selected afterwards.
 */
using System;
using System.Collections.Generic;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using solsaBex;
using GeometrieManager;

namespace evneVio
{

    public partial class Fachkonzept
    {
        /*************************************************************
        Fachkonzeptlogik
         ************************************************************/

        #region Delete

        private void deleteRaumObjects(Guid selectedRaumID, HB_Geschoss parentGeschoss)
        {
            // The ID may be unknown, so raum can be null; in that case nothing is deleted.
            HB_Raum raum = getRaumByGuid(selectedRaumID);

            //1. Schritt: Alle Unterobjekte aufrufen
            if (raum != null)
            {
                HB_GeoBase geoBase = raum.GetGeoObject();
                if (geoBase != null)
                {
                    // Several rooms can share one geometry object, so deleting a room first
                    // releases its reference. For example, _Verlinkungen 2 becomes 1: the geometry
                    // and the room's plaster stay and only the room entry goes. A later deletion
                    // takes it from 1 to 0 and removes both.
                    geoBase._Verlinkungen--;
                    if (geoBase._Verlinkungen <= 0)
                    {
                        // The room's plaster is deleted only together with its last geometry
                        // reference. While other rooms still use the polygon, its Schicht objects
                        // remain.
                        deletePutzList(raum._PutzList, parentGeschoss);

                        //Verlinkungen auf 0 gesetzt. Jetzt kann das Objekt gelöscht werden.
                        _HBData._GeoBaseList.Remove(geoBase._MyID);
                    }
                }
                //Entweder wurden die Geo-Daten gelöscht, oder es gibt noch andere Objekte, die dieses GeoPolygon verwenden: in beiden Fällen kann das aktuelle Raumobjekt gelöscht werden.
                _HBData._RaumList.Remove(raum._MyID);
            }
        }//deleteRaumObjects-Ende

        /// <summary>
        /// Deletes every Schicht listed in PutzList through deleteSchichtObjects and then empties
        /// PutzList. Also serves for the floor's Sockelputz and Aussenputz lists.
        /// </summary>
        private void deletePutzList(HB_GuidList PutzList, HB_Geschoss geschoss)
        {

            // The GUIDs are copied first because deleteSchichtObjects can remove entries from
            // PutzList itself. For Innenputz it does so on every room of the floor, and for
            // Außenputz and Sockelputz on the floor's own lists. Enumerating PutzList directly
            // would then change it during the loop.
            HB_GuidList putzListCopy = new HB_GuidList();
            foreach (HB_Guid g in PutzList._InternalList)
            {
                putzListCopy.AddGuid(g._InternalGuid);
            }

            foreach (HB_Guid g in putzListCopy._InternalList)
            {
                deleteSchichtObjects(g._InternalGuid, geschoss);
            }

            // Clears any entries that deleteSchichtObjects left in place, for example a layer
            // whose geometry is not HB_GeoPutz.
            PutzList.Clear();
        }

        /// <summary>
        /// Public deletion of one plaster layer. It finds the layer to select next, deletes the
        /// layer and its links, removes it from the list for its type, and reselects.
        /// </summary>
        public void deleteSchicht(Guid selectedSchichtID)
        {
            HB_Schicht schicht = getSchichtByGuid(selectedSchichtID);
            // The next selection must be taken from the layer's own list: the room's _PutzList for
            // Innenputz, or the active floor's Aussenputz or Sockelputz list.
            HB_Raum parentRaum = schicht.GetParentRaumByID();
            HB_Schicht nextSchicht = null;

            object tmp = null;
            if (schicht._Typ == HB_Schicht.Type.Innenputz)
            {
                if (parentRaum != null)
                {
                    // The successor is looked up before deleting, while the layer is still in the
                    // list. It is null when there is no next entry, and then no layer is selected
                    // afterwards.
                    tmp = getNextObjectInList(selectedSchichtID, parentRaum._PutzList._InternalList);
                }
            }
            else
            {
                if (schicht._Typ == HB_Schicht.Type.Außenputz)
                {
                    tmp = getNextObjectInList(selectedSchichtID, _HBData._ActGeschoss._AussenputzList._InternalList);
                }
                else
                {
                    if (schicht._Typ == HB_Schicht.Type.Sockelputz)
                    {
                        tmp = getNextObjectInList(selectedSchichtID, _HBData._ActGeschoss._SockelputzList._InternalList);
                    }
                }
            }//else-Ende


            if (tmp != null)
                nextSchicht = ((HB_GuidSchicht)tmp).GetSchicht();

            // Plaster cleanup uses the active floor, so for Innenputz only the rooms of
            // _HBData._ActGeschoss are scanned.
            deleteSchichtObjects(selectedSchichtID, _HBData._ActGeschoss);

            ///Remove dings from geoBase, is now automatic with geobase lists

            if (schicht._Typ == HB_Schicht.Type.Innenputz)
            {
                // Runs whatever the geometry type is; deleteSchichtObjects removes list entries
                // only when the geometry is an HB_GeoPutz.
                parentRaum._PutzList.RemoveGuid(selectedSchichtID);
            }
            else
            {
                if (schicht._Typ == HB_Schicht.Type.Außenputz)
                {
                    _HBData._ActGeschoss._AussenputzList.RemoveGuid(selectedSchichtID);
                }
                else
                {
                    if (schicht._Typ == HB_Schicht.Type.Sockelputz)
                    {
                        _HBData._ActGeschoss._SockelputzList.RemoveGuid(selectedSchichtID);
                    }
                }
            }//else-Ende

            // Keeps the current building, floor, Abteilung, list type and room, and selects the
            // successor found above.
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                         _HBData._ActAbteilung, _HBData._ActListType,
                         _HBData._ActRaum, null,
                         null, nextSchicht, null, null);
        }

        /// <summary>
        /// Removes a Schicht from _HBData._SchichtList and releases its geometry reference. If the
        /// geometry is plaster, it also removes the layer from the owning lists, drops every
        /// HB_PutzLink that points to it, and rebuilds or recalculates each plaster that was linked
        /// to it.
        /// </summary>
        private void deleteSchichtObjects(Guid selectedSchichtID, HB_Geschoss parentGeschoss)
        {
            HB_Schicht schicht = getSchichtByGuid(selectedSchichtID);

            if (schicht != null)
            {
                // The layer is removed before its neighbours are reconnected below, so
                // GeoToolHB.getPutzLink no longer finds it as a partner.
                _HBData._SchichtList.Remove(selectedSchichtID);

                HB_GeoBase geoBase = schicht.GetGeoObject();
                if (geoBase != null)
                {
                    // The geometry entry is dropped at zero references. Its link and neighbour
                    // handling below still uses the geoBase reference held here.
                    geoBase._Verlinkungen--;
                    if (geoBase._Verlinkungen <= 0)
                        _HBData._GeoBaseList.Remove(geoBase._MyID);

                    if (geoBase is HB_GeoPutz)
                    {
                        List<HB_PutzLink> removeLinkList = new List<HB_PutzLink>();
                        List<HB_Schicht> putzRecalcList = new List<HB_Schicht>();
                        Dictionary<Guid, HB_PutzLink.Side> putzSide = new Dictionary<Guid, HB_PutzLink.Side>();
                        if (schicht._Typ == HB_Schicht.Type.Innenputz)
                        {
                            // An Innenputz ID can sit in the _PutzList of any room on the floor,
                            // so every room of parentGeschoss is cleaned.
                            List<HB_Raum> lst = getAllRoomsAtFloor(parentGeschoss);
                            foreach (HB_Raum raum in lst)
                            {
                                raum._PutzList.RemoveGuid(selectedSchichtID);
                            }
                        }
                        else if (schicht._Typ == HB_Schicht.Type.Außenputz)
                        {
                            parentGeschoss._AussenputzList.RemoveGuid(selectedSchichtID);
                        }
                        else if (schicht._Typ == HB_Schicht.Type.Sockelputz)
                        {
                            parentGeschoss._SockelputzList.RemoveGuid(selectedSchichtID);
                        }


                        // For each link touching the deleted layer, records the partner on the
                        // other end and that partner's side. A partner that appears in several
                        // links is added to putzRecalcList once per link but keeps only the side
                        // of its first link.
                        foreach (HB_PutzLink putzLink in _HBData._PutzLinkList)
                        {
                            HB_Schicht tmp;

                            if (putzLink._PutzLink1._InternalGuid == selectedSchichtID)
                            {
                                tmp = putzLink.GetPutz2();
                                putzRecalcList.Add(tmp);
                                if (!putzSide.ContainsKey(tmp._MyID))
                                    putzSide.Add(tmp._MyID, putzLink.getSideByPutzGuid(tmp._MyID));

                                removeLinkList.Add(putzLink);
                            }
                            else if (putzLink._PutzLink2._InternalGuid == selectedSchichtID)
                            {
                                tmp = putzLink.GetPutz1();
                                putzRecalcList.Add(tmp);
                                if (!putzSide.ContainsKey(tmp._MyID))
                                    putzSide.Add(tmp._MyID, putzLink.getSideByPutzGuid(tmp._MyID));

                                removeLinkList.Add(putzLink);
                            }
                        }

                        // The links are removed after the scan because _PutzLinkList is enumerated
                        // above and must not change during that loop.
                        foreach (HB_PutzLink elementToRemove in removeLinkList)
                        {
                            _HBData._PutzLinkList.Remove(elementToRemove);
                        }

                        
                        // For each former partner, tries to find a new neighbour on the same side.
                        // If GeoToolHB.getPutzLink returns a link, the offsets are reset and the
                        // link is stored and calculated. Otherwise the offset on that side is
                        // reset and the plaster is recalculated alone.
                        foreach(HB_Schicht recalcElement in putzRecalcList)
                        {
                            if (putzSide.ContainsKey(recalcElement._MyID))
                            {
                                HB_PutzLink.Side side = putzSide[recalcElement._MyID];

                                HB_Schicht otherSchicht = null;
                                HB_PutzLink putzLink = GeoToolHB.getPutzLink(recalcElement, side, out otherSchicht);

                                if (putzLink != null)
                                {
                                    GeoToolHB.resetPutzOffset(putzLink);

                                    _HBData._PutzLinkList.Add(putzLink);
                                    GeoToolHB.calcPutzLink(putzLink);
                                }
                                else
                                {
                                    GeoToolHB.resetPutzOffset(recalcElement, side);
                                    recalcElement.CalculateMe();
                                }

                                // The newly linked neighbour is also recalculated, since
                                // calcPutzLink can change offsets on both ends.
                                if (otherSchicht != null)
                                {
                                    otherSchicht.CalculateMe();
                                }
                            }
                            // Every former partner is recalculated once more at the end, including
                            // one without a recorded side.
                            recalcElement.CalculateMe();
                            
                        }
                    }//if (geoBase is HB_GeoPutz)-Ende
                }
            }

        }//deleteSchichtObjects-Ende

        /// <summary>
        /// Deletes all children of the chosen list type under the active floor, then reselects.
        /// Fundament, Aussparung and Kopplung change the selected parent Bauteil, and the last two
        /// also change the list type shown afterwards.
        /// </summary>
        public void deleteAllChildObjectsOfListType(HB_Geschoss.ListType selectedListType)
        {
            HB_Geschoss actGeschoss = _HBData.GetActualGeschoss();
            HB_Bauteil parentBauteil = null;

            if (selectedListType == HB_Geschoss.ListType.Geschossversatz)
            {
                // The GUIDs are copied and the floor's list is cleared before
                // deleteGeschossversatzObjects runs, so those deletions happen while the list is
                // already empty.
                HB_GuidList gvList = new HB_GuidList();

                foreach (HB_GuidGeschossversatz g in actGeschoss._GeschossversatzList._InternalList)
                {
                    gvList.AddGuid(g._InternalGuid);
                }

                actGeschoss._GeschossversatzList.Clear();

                foreach (HB_Guid g in gvList._InternalList)
                {
                    deleteGeschossversatzObjects(g._InternalGuid, _HBData._ActGeschoss);
                }


            }
            else if (selectedListType == HB_Geschoss.ListType.Raum)
            {
                // deleteRaumObjects removes rooms from _HBData._RaumList, not from this list, so
                // enumerating it is unaffected; the list is cleared after the loop.
                foreach (HB_GuidRaum g in actGeschoss._RaumList._InternalList)
                {
                    deleteRaumObjects(g._InternalGuid, _HBData._ActGeschoss);
                }
                actGeschoss._RaumList.Clear();
            }
            else if (selectedListType == HB_Geschoss.ListType.Bauteil)
            {
                List<HB_Guid> removeList = new List<HB_Guid>();
                foreach (HB_GuidBauteil g in actGeschoss._BauteilList._InternalList)
                {
                    HB_Bauteil bauteil = g.GetBauteil();
                    // Bodenplatte and Fundament Bauteile are kept here; Fundamente are deleted
                    // only through the Fundament list type.
                    if (!bauteil.IsBodenplatte() && !bauteil.IsFundament())
                    {
                        deleteBauteilObjects(g._InternalGuid, _HBData._ActGeschoss);
                        removeList.Add(g);
                    }
                }

                // Removal waits until the loop is done so that _BauteilList is not changed while
                // it is enumerated.
                foreach (HB_Guid g in removeList)
                {
                    actGeschoss._BauteilList.RemoveGuid(g._InternalGuid);
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Fundament)
            {
                List<HB_Guid> removeList = new List<HB_Guid>();
                foreach (HB_GuidBauteil g in actGeschoss.GetFundamentList()._InternalList)
                {
                    deleteBauteilObjects(g._InternalGuid, actGeschoss);
                    removeList.Add((HB_Guid)g);
                }

                foreach (HB_Guid g in removeList)
                {
                    // A Fundament appears both in the Fundament list and in the floor's
                    // _BauteilList, so both lists drop it.
                    actGeschoss.GetFundamentList().RemoveGuid(g._InternalGuid);
                    actGeschoss._BauteilList.RemoveGuid(g._InternalGuid);
                }

                // After deleting the Fundamente, the Bodenplatte becomes the selected Bauteil.
                parentBauteil = actGeschoss.GetBodenplatte();
            }
            else if (selectedListType == HB_Geschoss.ListType.Sockelputz)
            {
                deletePutzList(actGeschoss._SockelputzList, _HBData._ActGeschoss);
            }
            else if (selectedListType == HB_Geschoss.ListType.Aussenputz)
            {
                deletePutzList(actGeschoss._AussenputzList, _HBData._ActGeschoss);
            }
            else if (selectedListType == HB_Geschoss.ListType.Aussparung)
            {
                parentBauteil = _HBData._ActBauteil;

                HB_GeoBase geoBase = parentBauteil.GetGeoObject();
                foreach (HB_Aussparung aussp in geoBase.GetAussparungList())
                {
                    HB_GeoBase aussparungGeo = aussp.GetGeoObject();
                    // Aussparungen with HB_GeoSturz geometry are not passed to
                    // deleteAussparungsObjects, but the Clear below empties the whole list,
                    // including them.
                    if (!(aussparungGeo is HB_GeoSturz))
                    {
                        deleteAussparungsObjects(aussp);
                    }
                }
                geoBase.GetAussparungList().Clear();

                // The view switches back to the Bauteil list, and the host Bauteil is recalculated
                // without its openings.
                selectedListType = HB_Geschoss.ListType.Bauteil;
                parentBauteil.CalculateMe(geoBase, true);
            }
            else if (selectedListType == HB_Geschoss.ListType.Kopplung)
            {
                //Kopplungen können nur der 1. Ordnung sein. Alle Objekte, die sich auf gekoppelten Objekten "abstützen" werden auch gelöscht.

                HB_Bauteil actBauteil = _HBData._ActBauteil;

                // The host Bauteil removes its coupled child objects itself. The Kopplung list
                // type is then replaced: Bauteil normally, keine when the geometry is an
                // HB_GeoBoden.
                actBauteil.IF_RemoveAllChildObjects();

                HB_GeoBase geoBase = actBauteil.GetGeoObject();

                selectedListType = HB_Geschoss.ListType.Bauteil;
                if (geoBase is HB_GeoBoden)
                    selectedListType = HB_Geschoss.ListType.keine;

                parentBauteil = actBauteil;
            }


            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                         _HBData._ActAbteilung, selectedListType,
                         null, parentBauteil, null, null, null, null);
        }

        /// <summary>
        /// Deletes an Abteilung with all its content and selects the next Abteilung. If none
        /// follows and the parent is itself an HB_Abteilung, the parent is selected instead.
        /// </summary>
        public void deleteAbteilung(HB_Abteilung selectedAbteilung, HB_Geschoss parentGeschoss)
        {
            // The successor is taken before removal because it is looked up by position in
            // _StructureList.
            HB_Abteilung nextAbteilung = (HB_Abteilung)getNextObjectInList(selectedAbteilung, parentGeschoss._StructureList);

            deleteAllChildObjects(selectedAbteilung);

            parentGeschoss._StructureList.Remove(selectedAbteilung);

            if (nextAbteilung == null)
            {
                if (parentGeschoss is HB_Abteilung)
                    nextAbteilung = (HB_Abteilung)parentGeschoss;
            }


            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                         nextAbteilung, HB_Geschoss.ListType.keine,
                         null, null, null, null, null, null);
        }


        /// <summary>
        /// Deletes a floor of the active building and selects the next floor; a null argument does
        /// nothing.
        /// </summary>
        public void deleteGeschoss(HB_Geschoss selectedGeschoss)
        {
            if (selectedGeschoss != null)
            {
                HB_Geschoss nextGeschoss = (HB_Geschoss)getNextObjectInList(selectedGeschoss, _HBData._ActGebaeude._GeschossList);
                deleteAllChildObjects(selectedGeschoss);

                _HBData._ActGebaeude._GeschossList.Remove(selectedGeschoss);

                // Zwangsberechnung des nächsten Dachgeschosses
                CalcDach(_HBData._ActGebaeude);

                // The Abteilung selection is cleared, because it may have belonged to the deleted
                // floor.
                setActObject(true, _HBData._ActGebaeude, nextGeschoss, null,
                             HB_Geschoss.ListType.keine, null, null, null, null, null, null);
            }
        }


        /// <summary>
        /// Recursively deletes the content of a floor. A floor with _LowestStructure holds
        /// Geschossversatz objects, Bauteile and rooms; any other floor holds sub-floors in
        /// _StructureList, and each is handled by recursion.
        /// </summary>
        private void deleteAllChildObjects(HB_Geschoss geschoss)
        {
            //Objekte im aktiven Objekt löschen. Aktivität des zu löschenden Objektes berücksichtigen
            HB_Geschoss activeObject = _HBData._ActGeschoss;
            // Child deletions receive the active floor, or this floor when none is active. This
            // floor is what deletePutzList and deleteSchichtObjects use to find rooms and plaster
            // lists.
            if (activeObject == null)
            {
                activeObject = geschoss;
            }

            //Entweder Untergeschosse oder Räume können im Geschoss enthalten sein.
            if (geschoss._LowestStructure)
            {
                // The Geschossversatz IDs are saved before the lists are cleared; their objects
                // are deleted only after Bauteile and rooms.
                HB_GuidList tmp = new HB_GuidList();
                foreach (HB_GuidGeschossversatz tmpGeschossversatz in geschoss._GeschossversatzList._InternalList)
                {
                    tmp.AddGuid(tmpGeschossversatz._InternalGuid);
                }

                foreach (HB_GuidBauteil tmpBauteil in geschoss._BauteilList._InternalList)
                {
                    // Bauteile are deleted before rooms, and both before the Geschossversatz
                    // objects.
                    deleteBauteilObjects(tmpBauteil._InternalGuid, activeObject);
                }



                foreach (HB_GuidRaum tmpRaum in geschoss._RaumList._InternalList)
                {
                    deleteRaumObjects(tmpRaum._InternalGuid, activeObject);
                }



                geschoss._GeschossversatzList.Clear();
                geschoss._BauteilList.Clear();
                geschoss._RaumList.Clear();


                foreach (HB_Guid g in tmp._InternalList)
                {
                    deleteGeschossversatzObjects(g._InternalGuid, activeObject);
                }

            }
            else
            {
                foreach (HB_Geschoss tmpGeschoss in geschoss._StructureList)
                {
                    deleteAllChildObjects(tmpGeschoss);
                }
            }
        }

        /// <summary>
        /// Deletes a building, its floors' content and the Bodenplatte, then selects the next
        /// building. The successor is looked up before the building leaves _GebaeudeList.
        /// </summary>
        public void deleteGebaeude(HB_Gebaeude selectedGebaeude)
        {
            HB_Gebaeude nextGebaeude = (HB_Gebaeude)getNextObjectInList(selectedGebaeude, _HBData._GebaeudeList);

            foreach (HB_Geschoss tmpGeschoss in selectedGebaeude._GeschossList)
            {
                deleteAllChildObjects(tmpGeschoss);
            }

            deleteBodenplatte();

            _HBData._GebaeudeList.Remove(selectedGebaeude);
            setActObject(true, nextGebaeude, null, null,
                         HB_Geschoss.ListType.keine, null, null, null, null, null, null);
        }
        #endregion

        #region GenerateCalculations
        /*********************************************
        Alle Objekte auswerten um Verbindungen in den
        Generic Lists herzustellen.
        Geometriedaten auswerten und
        Schnttpunkte ausrechnen.
         * *******************/

        public bool calculateAll()
        {
            // Calculates every building in the model; returns false if the calculation threw.
            return calculateGebaeudeList(_HBData._GebaeudeList);

        }

        /// <summary>
        /// Calculates one building and selects it, clearing all lower selections. A null argument
        /// does nothing.
        /// </summary>
        public void calculateGebaeude(HB_Gebaeude gebaeude)
        {
            if (gebaeude != null)
            {
                List<HB_Gebaeude> gList = new List<HB_Gebaeude>();
                gList.Add(gebaeude);
                bool result = calculateGebaeudeList(gList);

                setActObject(true, gebaeude, null, null,
                             HB_Geschoss.ListType.keine, null, null, null,
                             null, null, null);
            }
        }

        /// <summary>
        /// calculation of given list of gebaeude
        /// </summary>
        private bool calculateGebaeudeList(List<HB_Gebaeude> gebaeudeList)
        {
            // Any exception is logged with its message and reported as false. Objects already
            // calculated keep their new state.
            try
            {
                //Erst die Wandlinkobjekte berechnen, dann die Anbindungsflächen
                if (_HBData._DoCalculateWallLinks)
                {


                    //Leider erst jetzt, da die Geschosse hier eigentlich nur soweit im Moment berechnet sind, nämlich nur die Höhen
                    //Auch dir Dachgeschosshöhen sind noch gar nict bestimmbar, da dafür das größte Geschoss bekannt sein muss.

                    resetWandOffsets(); /* Rücksetzen aller Wände auf Anfansgzustand */


                    foreach (HB_WandLinkObject wlo in _HBData._WandLinkObjectList)
                    {
                        GeoToolHB.calcWallLinkObject(wlo);
                    }

                    resetPutzOffsets(); /* Rücksetzen aller Putze auf Anfansgzustand */

                    foreach (HB_PutzLink putzLink in _HBData._PutzLinkList)
                    {
                        GeoToolHB.calcPutzLink(putzLink);
                    }

                    // The flag is cleared only after both link passes succeed. If they throw, it
                    // stays set and the next call repeats the full link calculation.
                    _HBData._DoCalculateWallLinks = false;
                }
                else
                {
                    foreach (HB_WandLinkObject wlo in _HBData._WandLinkObjectList)
                    {
                        // Later calls only recalculate wall link slopes and keep the existing
                        // offsets.
                        GeoToolHB.CalculateWallLinkSlopes(wlo);
                    }
                }

                //Generiert die Datenstruktur _SortedFloorList zur erleichterten Berechnung der Decken
                SortAllFloors();


                foreach (HB_Gebaeude tmpGebaeude in gebaeudeList)
                {
                    //Anbindung der Dach- bzw. Bodenplatte
                    HB_Geschoss egGeschoss = null;
                    //Datennachteinlesen
                    foreach (HB_Geschoss tmpGeschoss in tmpGebaeude._GeschossList)
                    {
                        //set bodenplatte
                        if (tmpGeschoss._MyEbene == HB_Geschoss.Ebene.EG)
                        {
                            // The first floor with Ebene EG is passed to every floor calculation.
                            // If no floor has that level, null is passed.
                            egGeschoss = tmpGeschoss;
                            break;
                        }
                    }
                    for (int i = 0; i < tmpGebaeude._GeschossList.Count; i++)
                    {
                        GeoToolHB.calculateGeschoss(tmpGebaeude._GeschossList[i], egGeschoss);
                    }



                    foreach (HB_Geschossversatz haus in _HBData._GeschossversatzList.Values)
                    {
                        if (haus._BodenplatteLink._InternalGuid == Guid.Empty)
                        {
                            HB_GeoPlatte haus1 = haus.GetGround();
                        }
                    }

                    // Recalculation runs from the last floor to the first, the reverse of the
                    // order in which the floors were calculated above.
                    for (int i = tmpGebaeude._GeschossList.Count - 1; i >= 0; i--)
                    {
                        tmpGebaeude._GeschossList[i].recalculate();
                    }

                    // The roof and then the exterior plaster are calculated after all floors of
                    // this building.
                    CalcDach(tmpGebaeude);
                    CalcAussenputz(tmpGebaeude);
                }//ende neu

            }
            catch (Exception ex)
            {
                callator.exportD11._Instance.addError(ex.Message, "easyHBHochbau-Generate-Calculations");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Recalculates one floor and selects it; the Abteilung and all lower selections are
        /// cleared. A null argument does nothing.
        /// </summary>
        public void calculateGeschoss(HB_Geschoss geschoss)
        {
            if (geschoss != null)
            {
                geschoss.recalculate();
                setActObject(true, _HBData._ActGebaeude, geschoss, null,
                             HB_Geschoss.ListType.keine, null, null, null,
                             null, null, null);
            }
        }

        public void calculateAbteilung(HB_Abteilung abteilung)
        {
            if (abteilung != null)
            {
                abteilung.recalculate();
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, abteilung,
                             HB_Geschoss.ListType.keine, null, null, null,
                             null, null, null);
            }
        }

        /// <summary>
        /// Recalculates every object of the chosen list type under the active floor, then reselects
        /// with that list type. Kopplung returns early without reselecting.
        /// </summary>
        public void calculateAllChildObjectsOfListType(HB_Geschoss.ListType selectedListType)
        {
            HB_Geschoss actGeschoss = _HBData.GetActualGeschoss();
            HB_Bauteil parentBauteil = null;

            if (selectedListType == HB_Geschoss.ListType.Geschossversatz)
            {
                foreach (HB_GuidGeschossversatz g in actGeschoss._GeschossversatzList._InternalList)
                {
                    // Geschossversatz objects are recalculated with false, as in
                    // calculateGeschossversatz.
                    g.GetGeschossversatz().recalculate(false);
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Raum)
            {
                foreach (HB_GuidRaum g in actGeschoss._RaumList._InternalList)
                {
                    g.GetRaum().recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Bauteil)
            {
                foreach (HB_GuidBauteil g in actGeschoss._BauteilList._InternalList)
                {
                    g.GetBauteil().recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Fundament)
            {
                foreach (HB_GuidBauteil g in actGeschoss.GetFundamentList()._InternalList)
                {
                    g.GetBauteil().recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Sockelputz)
            {
                foreach (HB_GuidSchicht g in actGeschoss._SockelputzList._InternalList)
                {
                    g.GetSchicht().recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Aussenputz)
            {
                foreach (HB_GuidSchicht g in actGeschoss._AussenputzList._InternalList)
                {
                    g.GetSchicht().recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Aussparung)
            {
                // Openings belong to the active Bauteil, which stays selected after recalculation.
                parentBauteil = _HBData._ActBauteil;

                foreach (HB_Aussparung aussp in parentBauteil.GetGeoObject().GetAussparungList())
                {
                    aussp.recalculate();
                }
            }
            else if (selectedListType == HB_Geschoss.ListType.Kopplung)
            {
                /* Kopplungen können nicht berechnet werden */
                return;
            }

            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                         _HBData._ActAbteilung, selectedListType,
                         null, parentBauteil, null, null, null, null);
        }

        /// <summary>
        /// Recalculates one room and selects it, keeping the current building, floor, Abteilung and
        /// list type. A null argument does nothing.
        /// </summary>
        public void calculateRaum(HB_Raum raum)
        {
            if (raum != null)
            {
                raum.recalculate();
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                             _HBData._ActAbteilung, _HBData._ActListType,
                             raum, null, null, null, null, null);
            }
        }
        /// <summary>
        /// Recalculates a Bauteil and selects it under the current room.
        /// </summary>
        public void calculateBauteil(HB_Bauteil bauteil)
        {
            if (bauteil != null)
            {
                bauteil.recalculate();
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                             _HBData._ActAbteilung, _HBData._ActListType,
                             _HBData._ActRaum, bauteil, null, null, null, null);
            }
        }
        public void calculateAussparung(HB_Aussparung aussparung)
        {
            if (aussparung != null)
            {
                aussparung.recalculate();
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                             _HBData._ActAbteilung, _HBData._ActListType,
                             _HBData._ActRaum, _HBData._ActBauteil, aussparung, null, null, null);
            }
        }
        /// <summary>
        /// Recalculates a Schicht and selects it, keeping all higher selections, including the
        /// active Aussparung.
        /// </summary>
        public void calculateSchicht(HB_Schicht schicht)
        {
            if (schicht != null)
            {
                schicht.recalculate();
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                             _HBData._ActAbteilung, _HBData._ActListType,
                             _HBData._ActRaum, _HBData._ActBauteil, _HBData._ActAussparung, schicht,
                             null, null);
            }
        }

        /// <summary>
        /// Recalculates a Geschossversatz and selects it, keeping every other current selection.
        /// </summary>
        public void calculateGeschossversatz(HB_Geschossversatz geschossversatz)
        {
            if (geschossversatz != null)
            {
                geschossversatz.recalculate(false);
                setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                             _HBData._ActAbteilung, _HBData._ActListType,
                             _HBData._ActRaum, _HBData._ActBauteil, _HBData._ActAussparung, _HBData._ActSchicht,
                             geschossversatz, null);
            }
        }
        #endregion


        /// <summary>
        /// Cancels the running building-module function, clears the line edit and detaches its
        /// callback.
        /// </summary>
        public void ResetNewFunction()
        {
            BuildingModuleInterface.GI.CancelCurrentFunction();
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.Clear();
            ixderen.LineDataFunctions.baseModuleLineEdit.RemoveEditLineCallback();
        }

        /// <summary>
        /// Lets the user pick grip points on a wall's top edge and removes each picked free vertex.
        /// The wall is recalculated and redrawn after every pick. It returns at once when the wall
        /// is null or its geometry is not an HB_GeoWand.
        /// </summary>
        public void RemoveTopEdgeWallPoints(HB_Bauteil wall)
        {
            if (wall == null)
                return;
            HB_GeoWand geoWall = wall.GetGeoObject() as HB_GeoWand;
            
            if (geoWall == null)
                return;
 
            bool isTop = true;
            // The normal line is built once from the wall before any vertex is removed and is
            // reused for every removal.
            GeometrieManager.GeoLine baseLine = wall.CreateNormalLine();
            // The selection delegate below reads this static field to decide which grip points can
            // be picked.
            HB_DraggingMethods._CurrentGeoWand = geoWall;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Punkte wählen, die entfernt werden sollen.");

            DrawTopEdgeWallPointsInteractive(geoWall, isTop);
            GC.InitSelection();
            GC.AddSelectionByType(typeof(GripPoint));
            GC.SelectWithTemporaryGrafic();
            // Only GripPoints accepted by HB_DraggingMethods.IsSelectedWallVertexAtTopEdgeAndFree
            // can be selected.
            GC.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(HB_DraggingMethods.IsSelectedWallVertexAtTopEdgeAndFree));

            // Each selection that returns InputNothing handles one picked point; any other input
            // ends the loop.
            while (GC.SelectObject() == InputKind.InputNothing)
            {
                GripPoint selectedGripPoint = GC.SelectedObject as GripPoint;
                if (selectedGripPoint != null)
                {
                    // The vertex is located by the grip point's X and Y, relative to the normal
                    // line and the wall's start point.
                    geoWall.RemoveFreeWallVertex(baseLine, wall._StartPoint,
                                                 new GeometrieManager.GeoPoint(selectedGripPoint.X, selectedGripPoint.Y));

                    wall.CalculateMe(geoWall, true);
                    // The temporary top-edge points are redrawn from the changed geometry, so
                    // removed vertices disappear from the next pick.
                    DrawTopEdgeWallPointsTemp(geoWall, isTop);
                }
            }

            // Only the interactive context is closed; the final redraw of the wall is requested
            // separately.
            GC.CloseContextOnly();
            InterfaceProjectManagement.Instance.IF_CallRedrawByObject(geoWall);
        }
    }


}
