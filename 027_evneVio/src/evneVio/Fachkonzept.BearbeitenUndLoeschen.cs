using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using gardeZo;
using fennoNor;
using galnono;


namespace evneVio
{
    public partial class Fachkonzept
    {

        #region Methods
        #region Layermodel Methods                     
        /// <summary>
        /// Editing the points of the top edge of a wall interactively
        /// </summary>
        public void EditTopEdgeWallPoints(HB_Bauteil wall)
        {
            // A null wall ends the method before any interactive context is created.
            if (wall == null)
            {
                return;
            }
            // Only walls whose geometry is an HB_GeoWand can be edited; for any other geometry
            // type the method returns without creating an interactive context.
            HB_GeoWand geoWand = wall.GetGeoObject() as HB_GeoWand;
            if (geoWand == null)
            {
                return;
            }
            // This flag stays false for the whole method and is passed unchanged to both drawing
            // calls.
            bool temp_InSecondPlane = false;

            // The wall's normal line is the reference for the edit: its end points seed the
            // dragging line, and each new vertex is added relative to it and to the wall's start
            // point.
            GeometrieManager.GeoLine basicLine = wall.CreateNormalLine();

            //create the line ... first clear than add vertex's
            HB_DraggingMethods._CurrentLine.Clear();
            // The shared dragging line is cleared first so that vertices from an earlier edit do
            // not remain; it is then rebuilt in plan with z = 0 from the normal line's start and
            // end.
            HB_DraggingMethods._CurrentLine.AddVertex(basicLine.SP.X, basicLine.SP.Y, 0.0);
            HB_DraggingMethods._CurrentLine.AddVertex(basicLine.EP.X, basicLine.EP.Y, 0.0);
            // The dragging and selection callbacks are static and read _CurrentLine and
            // _CurrentGeoWand, so both must be set before the callbacks are registered below.
            HB_DraggingMethods._CurrentGeoWand = geoWand;
            //create the graphicInterface
            GC = GeoToolHB.CreateInteractiveContext();

            #region Editier-Schleife

            // The prompt text is passed as a key string; its wording comes from outside this
            // method.
            GC.DisplayText("editWallTopEges");
            // The existing top-edge vertices are drawn before the loop so that their grip points
            // exist and can be picked.
            DrawTopEdgeWallPointsInteractive(geoWand, temp_InSecondPlane);

            // While the cursor moves, the dragging callback draws preview feedback using the
            // static line and wall set above.
            GC.SetDraggingFunction(HB_DraggingMethods.CallDraggingPickWallVertex);

            // Selection is reset and then restricted to grip points shown as temporary graphics;
            // the delegate further filters which grips count as top-edge vertices.
            GC.InitSelection();
            GC.AddSelectionByType(typeof(lorlaZa.graphicInteractiveGripTool.GripPoint));
            GC.SelectWithTemporaryGrafic();
            GC.SetSelectionDelegate(HB_DraggingMethods.IsSelectedWallVertexAtTopEdge);

            // Each pass turns one input into a new vertex: a picked vertex gives its coordinates,
            // a free click gives the clicked coordinates, and any other input ends the edit.
            while (true)
            {
                GeometrieManager.GeoPoint tempNewPoint = null;

                InputKind inputKind = GC.InputCoordAndSelect();
                if (inputKind == InputKind.InputSelect)
                {
                    // A selection that is not a CommonDataLineVertex leaves tempNewPoint null,
                    // which ends the loop just like a cancel.
                    torvaRel.CommonDataLineVertex point = GC.SelectedObject as torvaRel.CommonDataLineVertex;
                    if (point != null)
                    {
                        tempNewPoint = new GeometrieManager.GeoPoint(point.X, point.Y);
                    }
                }
                else if (inputKind == InputKind.InputCoord)
                {
                    tempNewPoint = new GeometrieManager.GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY);
                }
                // Input that is neither a selection nor a coordinate, or a selection that gave no
                // point, ends the loop; all vertices added so far are kept.
                if (tempNewPoint == null) break;

                // Each accepted point is added and the wall is recalculated right away, so the
                // temporary redraw shows the new top edge before the next input.
                geoWand.AddFreeWallVertex(basicLine, wall._StartPoint, new GeometrieManager.GeoPoint(tempNewPoint.X, tempNewPoint.Y));
                bool ok = wall.CalculateMe(geoWand, true);
                DrawTopEdgeWallPointsTemp(geoWand, temp_InSecondPlane);
            }

            // The context is closed only after the loop; the redraw afterwards draws the wall in
            // its final state in place of the temporary graphics.
            GC.CloseContextOnly();
            solsaBex.InterfaceProjectManagement.Instance.IF_CallRedrawByObject(geoWand);
            #endregion
        }

        /// <summary>
        /// This Method calls the dialog to edit the layerModels
        /// </summary>
        public void EditLayerModel()
        {
            // A single pick: only objects implementing HB_interface_editLayer are selectable, and
            // the selected object opens its own layer model dialog.
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("editLayerModel");
            GC.AddSelectionByType(typeof(HB_interface_editLayer));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                ((HB_interface_editLayer)GC.SelectedObject).PerformEditLayerModel();
            }
            // The context is closed whether or not an object was picked.
            GC.CloseContextOnly();
        }

        #region WandLinkingObjects

        /// <summary>
        /// Repeats until the user gives input other than a selection. Each picked wall link object
        /// changes its overlapping order, and the whole model is then refreshed.
        /// </summary>
        public void EditWallLinkingObject()
        {
            GC = GeoToolHB.CreateInteractiveContext();
            while (true)
            {
                // The prompt and the selection type are registered again on every pass of the
                // loop.
                GC.DisplayText("editLayerModel");
                GC.AddSelectionByType(typeof(HB_WandLinkObject));

                if (GC.SelectObject() != InputKind.InputSelect) break;

                ((HB_WandLinkObject)GC.SelectedObject).ChangeOverlappingOrder();
                refreshAll();
            }
            GC.CloseContextOnly();
        }

        #endregion
        #endregion

        #region Floor Methods
        /// <summary>
        /// Moves a whole floor in plan by the vector between two picked points. For example,
        /// picking (2,3) and then (5,1) gives diffX = 3 and diffY = -2, and every 2D point of the
        /// floor and its contents is shifted by (3,-2). Nothing changes if picking is cancelled.
        /// </summary>
        public void moveFloor(HB_Geschoss editableFloor)
        {
            // Both points are passed by reference; pickShiftingPoints fills them and uses the
            // floor's current hull curve during the pick.
            GeometrieManager.GeoPoint3D point1 = null;
            GeometrieManager.GeoPoint3D point2 = new GeometrieManager.GeoPoint3D();
            if (pickShiftingPoints(editableFloor.getActualHullcurve(), ref point1, ref point2))
            {
                double diffX = point2.X - point1.X;
                double diffY = point2.Y - point1.Y;

                // The pass point is shifted before any 3D point is recomputed, because
                // transformPointToPasspoint below uses the updated pass point and direction point.
                editableFloor._PassPoint.X += diffX;
                editableFloor._PassPoint.Y += diffY;

                // The direction point is optional; when it is null it stays null and is passed as
                // null to the transformations.
                if (editableFloor._DirectionPoint != null)
                {
                    editableFloor._DirectionPoint.X += diffX;
                    editableFloor._DirectionPoint.Y += diffY;
                }

                editableFloor._StartPoint.X += diffX;
                editableFloor._StartPoint.Y += diffY;

                // For each component, both 2D end points are shifted, and the 3D points are then
                // derived again from the shifted 2D points and the moved pass point.
                foreach (HB_GuidBauteil guid in editableFloor._BauteilList._InternalList)
                {
                    HB_Bauteil bauteil = guid.GetBauteil();
                    bauteil._StartPoint.X += diffX;
                    bauteil._StartPoint.Y += diffY;
                    bauteil._EndPoint.X += diffX;
                    bauteil._EndPoint.Y += diffY;
                    bauteil._StartPoint3D = GeoToolHB.transformPointToPasspoint(bauteil._StartPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                    bauteil._EndPoint3D = GeoToolHB.transformPointToPasspoint(bauteil._EndPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                }

                // Floor offsets only carry a 2D start point, so no 3D points are recomputed for
                // them.
                foreach (HB_GuidGeschossversatz guid in editableFloor._GeschossversatzList._InternalList)
                {
                    HB_Geschossversatz geschossVersatz = guid.GetGeschossversatz();
                    geschossVersatz._StartPoint.X += diffX;
                    geschossVersatz._StartPoint.Y += diffY;
                }

                // For each room, the start point is shifted and then the room's own plaster
                // layers, which are held inside the room.
                foreach (HB_GuidRaum guid in editableFloor._RaumList._InternalList)
                {
                    HB_Raum raum = guid.GetRaum();
                    raum._StartPoint.X += diffX;
                    raum._StartPoint.Y += diffY;

                    foreach (HB_GuidSchicht guid2 in raum._PutzList._InternalList)
                    {
                        HB_Schicht schicht = guid2.GetSchicht();
                        schicht._StartPoint.X += diffX;
                        schicht._StartPoint.Y += diffY;
                        schicht._EndPoint.X += diffX;
                        schicht._EndPoint.Y += diffY;
                        schicht._StartPoint3D = GeoToolHB.transformPointToPasspoint(schicht._StartPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                        schicht._EndPoint3D = GeoToolHB.transformPointToPasspoint(schicht._EndPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                    }
                }

                // The floor's exterior plaster layers are shifted the same way as the room plaster
                // layers.
                foreach (HB_GuidSchicht guid2 in editableFloor._AussenputzList._InternalList)
                {
                    HB_Schicht schicht = guid2.GetSchicht();
                    schicht._StartPoint.X += diffX;
                    schicht._StartPoint.Y += diffY;
                    schicht._EndPoint.X += diffX;
                    schicht._EndPoint.Y += diffY;
                    schicht._StartPoint3D = GeoToolHB.transformPointToPasspoint(schicht._StartPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                    schicht._EndPoint3D = GeoToolHB.transformPointToPasspoint(schicht._EndPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                }

                // The floor's base plaster layers are shifted the same way as well.
                foreach (HB_GuidSchicht guid2 in editableFloor._SockelputzList._InternalList)
                {
                    HB_Schicht schicht = guid2.GetSchicht();
                    schicht._StartPoint.X += diffX;
                    schicht._StartPoint.Y += diffY;
                    schicht._EndPoint.X += diffX;
                    schicht._EndPoint.Y += diffY;
                    schicht._StartPoint3D = GeoToolHB.transformPointToPasspoint(schicht._StartPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                    schicht._EndPoint3D = GeoToolHB.transformPointToPasspoint(schicht._EndPoint, editableFloor._PassPoint, editableFloor._DirectionPoint);
                }

                // After all points are moved, the whole model is recalculated and the moved floor
                // becomes the active object of its building.
                HB_Gebaeude gebaeude = editableFloor.GetParentGebaeude();
                bool ok = this.calculateAll();

                setActObject(true, gebaeude, editableFloor, null, HB_Geschoss.ListType.keine, null, null, null, null, null, null);
            }
        }

        /// <summary>
        /// Edits a floor's pass point by grips. The floor is either the object itself or, for a
        /// base plate component, its parent floor; for any other object nothing happens.
        /// </summary>
        public void editPasspoint(HB_ObjectBase objectbase)
        {
            HB_Geschoss tempGeschoss = null;
            HB_Bauteil tempBauteil = null;
            if (objectbase is HB_Geschoss)
            {
                tempGeschoss = (HB_Geschoss)objectbase;
            }
            else if (objectbase is HB_Bauteil)
            {
                // The component is kept so that it can be passed back to setActObject, and the
                // base plate stays selected after the edit.
                tempBauteil = (HB_Bauteil)objectbase;
                if (tempBauteil.IsBodenplatte())
                {
                    tempGeschoss = tempBauteil.GetParentGeschoss();
                }
            }
            if (tempGeschoss != null)
            {
                // A separate edit tool in grip mode with its own context does the work on a
                // pass-point edit object wrapping the floor.
                HB_EditTool editTool = new HB_EditTool();
                editTool._EditMode = EditMode.GripEdit;
                editTool.GC = GeoToolHB.CreateInteractiveContext();

                HB_Floor_PassPointEditObject editObject = new HB_Floor_PassPointEditObject(tempGeschoss);

                editTool.SetSelectedObject(editObject);
                // The closing step runs only when the grip edit reports success; the context is
                // closed in either case.
                if (editTool.PerformGripOnly())
                {
                    editTool.PerformGripClosing();
                }
                editTool.GC.CloseContextOnly();

                setActObject(true, tempGeschoss.GetParentGebaeude(), tempGeschoss, null, HB_Geschoss.ListType.keine, null, tempBauteil, null, null, null, null);
            }
        }

        #endregion

        #region Dach

        /// <summary>
        /// Starts editing the active building's roof on a working copy. A new HB_GeoDach receives
        /// the type, thickness and a copy of the line container, and the copy is stored in
        /// _TempDachData together with the roof component. Nothing happens without an active
        /// building, a roof component or roof geometry.
        /// </summary>
        public void EditDach()
        {
            if (_HBData._ActGebaeude != null)
            {
                HB_Bauteil dachBauteil = _HBData._ActGebaeude.GetDach();
                if (dachBauteil != null)
                {
                    HB_GeoDach actualGeoDach = dachBauteil.GetGeoObject() as HB_GeoDach;
                    if (actualGeoDach != null)
                    {

                        HB_GeoDach newGeoDach = new HB_GeoDach();
                        newGeoDach._Typ = actualGeoDach._Typ;
                        newGeoDach._Thickness = actualGeoDach._Thickness;
                        newGeoDach._DachLineContainer = actualGeoDach._DachLineContainer.CreateCopy();

                        _HBData._TempDachData = new HB_DachCreationInfo(dachBauteil, newGeoDach);
                        // The copied lines are transformed out and then given a basic
                        // triangulation; this is done on the copy only, in this order, before the
                        // line editing starts.
                        _HBData._TempDachData.GeoDach._DachLineContainer.TransformOUT();
                        _HBData._TempDachData.GeoDach._DachLineContainer.CreateBasicTriangulation();

                        // Any running new-object function is reset before the line editing starts.
                        ResetNewFunction();

                        double traufenHeight;
                        // Each start height is taken from the first roof line of the matching
                        // type. When no such line exists, the configured default is used; for
                        // example, a roof without a Traufe line starts with
                        // getDefaultTraufenhoehe().
                        HB_DachLine traufenlLine = _HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == solsaBex.isl_interface_HB_Definition.DachLineType.Traufe);
                        if (traufenlLine != null)
                            traufenHeight = traufenlLine._FixHeight;
                        else
                            traufenHeight = getDefaultTraufenhoehe();

                        double drempelHeight;
                        HB_DachLine ortgangLine = _HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == solsaBex.isl_interface_HB_Definition.DachLineType.Ortgang);
                        if (ortgangLine != null)
                            drempelHeight = ortgangLine._FixHeight;
                        else
                            drempelHeight = getDefaultDrempelhoehe();

                        double firstHeight;
                        HB_DachLine firstLine = _HBData._TempDachData.GeoDach._DachLineContainer.FindDachline(dachline => dachline._LineType == solsaBex.isl_interface_HB_Definition.DachLineType.First);
                        if (firstLine != null)
                            firstHeight = firstLine._FixHeight;
                        else
                            firstHeight = getDefaultFirsthoehe();

                        // Line editing gets the copied container and the three heights, and the
                        // temporary roof lines are then drawn.
                        CallDachlineEditing(_HBData._TempDachData.GeoDach._DachLineContainer, traufenHeight, drempelHeight, firstHeight);
                        DrawTempDachlines();
                    }
                }
            }
        }

        /// <summary>
        /// A single pick; a null result from pickDachLine means nothing was picked and nothing is
        /// edited.
        /// </summary>
        public void EditDachLine()
        {
            HB_DachLine dachline = pickDachLine();
            if (dachline != null)
            {
                dachline.EditDachLine();
            }
        }

        /// <summary>
        /// Repeats until pickDachLine returns null, opening the height dialog for each picked line.
        /// </summary>
        public void EditDachLineHeight()
        {
            while (true)
            {
                HB_DachLine dachline = pickDachLine();
                if (dachline == null) break;
                OpenEditLineZValue(dachline);
            }
        }

        #endregion

        #region ModuleGM

        /// <summary>
        /// The couple object is selected first, then the module's running new-object function is
        /// reset, and only then is the geometry change started on the selected object.
        /// </summary>
        public void EditGeometryOfGMCoupleObject()
        {
            garvotor_interface_gmObjectBase gmObject = SelectCoupleGMObject();
            InterfaceModuleGM._Instance.IF_ResetNewFunction();
            InterfaceModuleGM._Instance.IF_PerformGeometryChange(gmObject);
        }

        /// <summary>
        /// Same order as the geometry edit, but a position change is started on the selected
        /// object.
        /// </summary>
        public void EditPositionOfGMCoupleObject()
        {
            garvotor_interface_gmObjectBase gmObject = SelectCoupleGMObject();
            InterfaceModuleGM._Instance.IF_ResetNewFunction();
            InterfaceModuleGM._Instance.IF_PerformPositionChange(gmObject);
        }

        #endregion



        #region DeleteMethods
        /// <summary>
        /// Deletes picked objects one after another until the user gives input other than a
        /// selection; each object deletes itself through HB_interface_deleteObject.
        /// </summary>
        public void DeleteObjectByObjectSelect()
        {
            GC = GeoToolHB.CreateInteractiveContext();
            while (true)
            {
                GC.DisplayText("editLayerModel");
                GC.AddSelectionByType(typeof(HB_interface_deleteObject));
                if (GC.SelectObject() != InputKind.InputSelect) break;
                // A wall that is a floor-offset wall is refused with an error message, and
                // continue keeps the selection loop running.
                if (GC.SelectedObject is HB_GeoWand)
                {
                    if (((HB_GeoWand)GC.SelectedObject).IsFloorOffsetWall())
                    {
                        _Instance.OpenErrorMessage("floorWallLoescherror");
                        continue;
                    }
                }

                ((HB_interface_deleteObject)GC.SelectedObject).PerformDeleteObject(true);
            }

            GC.CloseContextOnly();

        }

        /// <summary>
        /// The following floor offset is found before the removal, while the selected one is still
        /// in the list. It becomes the active object afterwards, or none if nothing follows.
        /// </summary>
        public void deleteGeschossversatz(Guid selectedGeschossversatzlID)
        {
            HB_Geschoss actualGeschoss = _HBData.GetActualGeschoss();
            HB_Geschossversatz newGeschossversatz = null;
            HB_GuidGeschossversatz nextGeschossversatzNode = (HB_GuidGeschossversatz)getNextObjectInList(selectedGeschossversatzlID, actualGeschoss._GeschossversatzList._InternalList);
            if (nextGeschossversatzNode != null)
            {
                newGeschossversatz = nextGeschossversatzNode.GetGeschossversatz();
            }
            // The GUID is removed from the floor's list first; the cascade then removes the offset
            // itself and its components.
            bool okDeleteObject = actualGeschoss._GeschossversatzList.RemoveGuid(selectedGeschossversatzlID);
            deleteGeschossversatzObjects(selectedGeschossversatzlID, _HBData._ActGeschoss);
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                            _HBData._ActAbteilung, _HBData._ActListType,
                            null, null, null, null, newGeschossversatz, null);
        }

        /// <summary>
        /// Delete the geschossversatz and all linking objects without GUID output
        /// </summary>
        private void deleteGeschossversatzObjects(Guid selectedGeschossversatzID, HB_Geschoss parentGeschoss)
        {
            // The offset's link objects are recalculated, the offset is removed from the global
            // list, and each of its components is deleted with the floor-offset overload. A
            // missing GUID does nothing.
            HB_Geschossversatz tempGeschossversatz = getGeschossversatzByGuid(selectedGeschossversatzID);
            if (tempGeschossversatz != null)
            {
                tempGeschossversatz.calculateLinkObjectsAnew();
                bool okDeleteObject = _HBData._GeschossversatzList.Remove(tempGeschossversatz._MyID);
                foreach (HB_GuidBauteil wallGuid in tempGeschossversatz._BauteilList._InternalList)
                {
                    deleteBauteilObjects(wallGuid._InternalGuid, tempGeschossversatz);
                }
                // The component list is cleared after the loop, not inside it, so the enumeration
                // over it stays valid.
                tempGeschossversatz._BauteilList.Clear();
            }
        }

        /// <summary>
        /// Delete the coupleLink ... two objects won't be coupled anymore
        /// </summary>
        /// <param name="coupleObject"></param>
        public void deleteCoupleLink(garvotor_interface_DA11_childCoupleObject coupleObject)
        {
            // Removes a couple link from the active component. The container whose link leads back
            // to coupleObject is searched first, so that the container after it can supply the
            // object selected next.
            HB_Bauteil actualBauteil = this._HBData._ActBauteil;
            garvotor_interface_DA11_childCoupleLinkContainer container = null;
            foreach (garvotor_interface_DA11_childCoupleLinkContainer c in actualBauteil.DA11Links)
            {
                if (c.Link.IF_GetOriginal() == coupleObject)
                {
                    container = c;
                    break;
                }
            }
            garvotor_interface_DA11_childCoupleObject newDA11Object = null;
            garvotor_interface_DA11_childCoupleLinkContainer nextContainer = (garvotor_interface_DA11_childCoupleLinkContainer)getNextObjectInList(container, actualBauteil.DA11Links);
            if (nextContainer != null)
            {
                newDA11Object = nextContainer.Link.IF_GetOriginal();
            }

            // After the removal, a component with no couple links left switches the list type back
            // to components, or to none for ground geometry (HB_GeoBoden).
            actualBauteil.IF_RemoveChildObject(coupleObject);

            if (actualBauteil.DA11Links.Count == 0)
            {
                HB_GeoBase geoBase = actualBauteil.GetGeoObject();
                _HBData._ActListType = HB_Geschoss.ListType.Bauteil;
                if (geoBase is HB_GeoBoden)
                {
                    _HBData._ActListType = HB_Geschoss.ListType.keine;
                }
            }


            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                          _HBData._ActAbteilung, _HBData._ActListType,
                          null, actualBauteil, null, null, _HBData._ActGeschossversatz, newDA11Object);
        }

        /// <summary>
        /// Each floor slab is deleted without searching a next component. Deckenplatte has no case
        /// in deleteBauteil's switch, so only the floor's component list is changed there.
        /// </summary>
        public void deleteDeckenplatten()
        {
            HB_Geschoss actualGeschoss = this._HBData.GetActualGeschoss();
            if (actualGeschoss != null)
            {
                foreach (HB_Bauteil bauteil in actualGeschoss.GetDeckenplattenList())
                {
                    deleteBauteil(bauteil._MyID, BauteilType.Deckenplatte, false);
                }
            }
        }


        /// <summary>
        /// Deleting with type Bodenplatte also clears the floor's base plate link in deleteBauteil.
        /// </summary>
        public void deleteBodenplatte()
        {
            HB_Geschoss actualGeschoss = this._HBData.GetActualGeschoss();
            if (actualGeschoss != null)
            {
                deleteBauteil(actualGeschoss.GetBodenplatte()._MyID, BauteilType.Bodenplatte, false);
            }
        }

        /// <summary>
        /// Deletes one component of the active floor. With searchNextBauteil, the following entry
        /// is taken from the foundation list for foundations and from the component list otherwise,
        /// and it becomes the active component. For any other type no next entry is searched and
        /// none is selected.
        /// </summary>
        public void deleteBauteil(Guid selectedBauteilID, BauteilType bauteilTyp = BauteilType.Andere, bool searchNextBauteil = true)
        {
            HB_Geschoss actualGeschoss = this._HBData.GetActualGeschoss();
            HB_Bauteil nextBauteil = null;
            if (searchNextBauteil)
            {
                object nodeValue = null;
                if (bauteilTyp == BauteilType.Fundament)
                {
                    nodeValue = getNextObjectInList(selectedBauteilID, actualGeschoss.GetFundamentList()._InternalList);
                }
                else
                {
                    nodeValue = getNextObjectInList(selectedBauteilID, actualGeschoss._BauteilList._InternalList);
                }

                if (nodeValue != null)
                {
                    nextBauteil = ((HB_GuidBauteil)nodeValue).GetBauteil();
                }
            }
            HB_GeoBase selectedGeodecke = null;
            // The geometry is read here, before deleteBauteilObjects removes the component from
            // _HBData._BauteilList.
            HB_Bauteil selectedGeodeckeBauteil = getBauteilByGuid(selectedBauteilID);
            if (selectedGeodeckeBauteil != null)
            {
                selectedGeodecke = selectedGeodeckeBauteil.GetGeoObject();
            }

            // For a ceiling (HB_GeoDecke), the wall height update is initialised before the
            // deletion and performed afterwards, followed by a floor recalculation. The two calls
            // bracket the removal.
            if (selectedGeodecke is HB_GeoDecke)
            {
                _HBData._ActGeschoss.InitializeUpdateWallHeight();
            }

            deleteBauteilObjects(selectedBauteilID, _HBData._ActGeschoss);

            // Foundations are removed from both the foundation list and the component list; a base
            // plate also has its link cleared.
            switch (bauteilTyp)
            {
                case BauteilType.Bodenplatte:
                    actualGeschoss._BodenplatteLink = null;
                    break;
                case BauteilType.Fundament:
                    bool okDeleteObject = actualGeschoss.GetFundamentList().RemoveGuid(selectedBauteilID);
                    break;
            }
            bool okDeleteObj = actualGeschoss._BauteilList.RemoveGuid(selectedBauteilID);

            if (selectedGeodecke is HB_GeoDecke)
            {
                _HBData._ActGeschoss.PerformUpdateWallHeight();
                _HBData._ActGeschoss.CalculateMe();
            }

            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                         _HBData._ActAbteilung, _HBData._ActListType,
                         null, nextBauteil, null, null, null, null);
        }


        /// <summary>
        /// Delete the Bauteil and all linking objects without GUID output
        /// </summary>
        public void deleteBauteilObjects(Guid selectedBauteilID, HB_Geschoss parentGeschoss)
        {
            // Deletes one component of a floor and whatever depends on it. Geometry may be shared,
            // and _Verlinkungen counts its owners. For example, with two owners the count goes 2 →
            // 1 on the first delete and the geometry stays; on the second it goes 1 → 0 and the
            // geometry, its openings and any foundations are removed.
            HB_Bauteil selectedBauteil = getBauteilByGuid(selectedBauteilID);
            HB_GeoBase selectedGeo = null;
            if (selectedBauteil != null)
            {
                selectedGeo = selectedBauteil.GetGeoObject();
                if (selectedGeo != null)
                {
                    selectedGeo._Verlinkungen--;
                    if (selectedGeo._Verlinkungen <= 0)
                    {
                        foreach (HB_Aussparung tempAussparung in selectedGeo.GetAussparungList())
                        {
                            deleteAussparungsObjects(tempAussparung);
                        }
                        selectedGeo.GetAussparungList().Clear();

                        // Deleting ground geometry also deletes every foundation of the floor
                        // through this same method, removes each from the floor's component list,
                        // and then clears the foundation list.
                        if (selectedGeo is HB_GeoBoden)
                        {
                            foreach (HB_GuidBauteil fundamentGuid in parentGeschoss.GetFundamentList()._InternalList)
                            {
                                deleteBauteilObjects(fundamentGuid._InternalGuid, parentGeschoss);
                                bool okDeleteFundament = parentGeschoss._BauteilList.RemoveGuid(fundamentGuid._InternalGuid);
                            }
                            parentGeschoss.GetFundamentList().Clear();
                        }


                        bool okremoveGeo = _HBData._GeoBaseList.Remove(selectedGeo._MyID);
                    }

                    // Wall cleanup runs whatever the reference count is. The wall's GUID is
                    // removed from every room, and each plaster layer that actually listed this
                    // wall as a parent is recalculated; layers without it are not touched.
                    if (selectedGeo is HB_GeoWand)
                    {
                        List<HB_Raum> allRooms = getAllRoomsAtFloor(parentGeschoss);
                        foreach (HB_Raum tempRoom in allRooms)
                        {
                            bool okDeleteObject = tempRoom._WandList.RemoveGuid(selectedBauteilID);
                            foreach (HB_GuidSchicht schichtGuid in tempRoom._PutzList._InternalList)
                            {
                                HB_Schicht putzSchicht = schichtGuid.GetSchicht();
                                if (putzSchicht._ParentWandIDList.RemoveGuid(selectedBauteilID))
                                {
                                    bool okCalc = putzSchicht.CalculateMe();
                                }
                            }
                        }

                        foreach (HB_GuidSchicht schichtGuid in parentGeschoss._AussenputzList._InternalList)
                        {
                            HB_Schicht putzSchicht = schichtGuid.GetSchicht();
                            if (putzSchicht._ParentWandIDList.RemoveGuid(selectedBauteilID))
                            {
                                bool okCalc = putzSchicht.CalculateMe();
                            }
                        }

                        foreach (HB_GuidSchicht schichtGuid in parentGeschoss._SockelputzList._InternalList)
                        {
                            HB_Schicht putzSchicht = schichtGuid.GetSchicht();
                            if (putzSchicht._ParentWandIDList.RemoveGuid(selectedBauteilID))
                            {
                                putzSchicht.CalculateMe();
                            }
                        }

                        // The links to neighbouring walls are removed and the neighbours are
                        // relinked, with the floor as the parent.
                        DeleteWallLinking(selectedBauteil, selectedGeo, parentGeschoss, true);

                    }
                }
                // The component is removed from the global list and its child objects are removed
                // in every case, even when the geometry is still shared.
                bool okDelete = _HBData._BauteilList.Remove(selectedBauteil._MyID);
                selectedBauteil.IF_RemoveAllChildObjects();

                // For a column, its layer model is also removed from the Oberbauten module once
                // ExistLayerID no longer finds it. Floor build-up components whose hull contains
                // or touches the column's start point are then recalculated.
                if (selectedGeo is HB_GeoStuetze)
                {
                    if (selectedGeo._LayerModelLink != null)
                    {
                        if (!ExistLayerID(selectedGeo._LayerModelLink._InternalGuid))
                        {
                            InterfaceModuleOBERBAUTEN3D._Instance.IF_RemoveOberbauByGuid(selectedGeo._LayerModelLink._InternalGuid);
                        }
                    }

                    foreach (HB_GuidBauteil tempBauteil in parentGeschoss._BauteilList._InternalList)
                    {
                        HB_Bauteil tempWall = tempBauteil.GetBauteil();
                        if (tempWall != null)
                        {
                            HB_GeoBase geoBase = tempWall.GetGeoObject();
                            if (geoBase is HB_GeoBodenaufbau)
                            {
                                if (GeoToolHB.isPointInsideOrOnPolyline(((HB_GeoBodenaufbau)geoBase).getActualHullcurve(), selectedBauteil._StartPoint, 0.0))
                                {
                                    bool okCalc = tempWall.CalculateMe(true);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Delete the Bauteil of a geschossversatz and all linking objects without GUID output
        /// </summary>
        public void deleteBauteilObjects(Guid selectedBauteilID, HB_Geschossversatz parentGeschossversatz)
        {

            // Same reference counting as the floor overload, limited to what a floor-offset
            // component can own: openings, the geometry entry and wall links. Rooms, plaster
            // layers and foundations are not handled here.
            HB_Bauteil selectedBauteil = getBauteilByGuid(selectedBauteilID);
            HB_GeoBase selectedGeo = null;
            if (selectedBauteil != null)
            {
                selectedGeo = selectedBauteil.GetGeoObject();
                if (selectedGeo != null)
                {
                    selectedGeo._Verlinkungen--;
                    if (selectedGeo._Verlinkungen <= 0)
                    {
                        foreach (HB_Aussparung tempAussparung in selectedGeo.GetAussparungList())
                        {
                            deleteAussparungsObjects(tempAussparung);
                        }
                        selectedGeo.GetAussparungList().Clear();
                        bool okremoveGeo = _HBData._GeoBaseList.Remove(selectedGeo._MyID);
                    }


                    if (selectedGeo is HB_GeoWand)
                    {
                        // Wall links are rebuilt with the floor offset as the parent object.
                        DeleteWallLinking(selectedBauteil, selectedGeo, parentGeschossversatz, true);
                    }
                }
                bool okDelete = _HBData._BauteilList.Remove(selectedBauteil._MyID);
            }
        }

        /// <summary>
        /// Removes every link object that involves the given wall and relinks its partner walls.
        /// _DeletingWallLinks is true for the whole operation and is reset at the end. Geometry
        /// that is not a wall returns at once.
        /// </summary>
        public void DeleteWallLinking(HB_Bauteil selectedBauteil, HB_GeoBase geoBase, HB_ObjectBase wallParent, bool calcAnew)
        {
            if (!(geoBase is HB_GeoWand)) return;
            this._HBData._DeletingWallLinks = true;
            List<HB_WandLinkSegment> allCoupleSegments = new List<HB_WandLinkSegment>();
            List<HB_WandLinkObject> allWandLinking = searchWallLinkObjects(selectedBauteil._MyID);
            // The partners' segments are collected first, so they are still known after their link
            // objects are removed. For example, a link joining walls A, B and C gives the segments
            // of B and C when A is deleted.
            foreach (HB_WandLinkObject linkObject in allWandLinking)
            {
                foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
                {
                    if (linkSegment._WandLink._InternalGuid != selectedBauteil._MyID)
                    {
                        allCoupleSegments.Add(linkSegment);
                    }
                }
            }

            foreach (HB_WandLinkObject linkObject in allWandLinking)
            {
                // Each link object resets the wall offsets it applied before it is removed from
                // the global list.
                GeoToolHB.resetWallOffset(linkObject);
                bool okDeleteObject = _HBData._WandLinkObjectList.Remove(linkObject);
            }

            // Each partner wall is relinked on the same wall side when calcAnew is set, and every
            // wall changed by that is recalculated. Without calcAnew only the partner itself is
            // recalculated; a segment without a wall changes nothing.
            foreach (HB_WandLinkSegment tempLinkSegment in allCoupleSegments)
            {
                List<HB_Bauteil> changedWalls = new List<HB_Bauteil>();
                HB_Bauteil changedWall = tempLinkSegment.GetWall();
                if (changedWall != null)
                {
                    if (calcAnew)
                    {
                        HB_WandLinkObject wandLinkObject = null;
                        LinkingWalls(changedWall, tempLinkSegment._Wandseite, wallParent, ref changedWalls, ref wandLinkObject);
                    }
                    else
                    {
                        changedWalls.Add(changedWall);
                    }
                }

                foreach (HB_Bauteil tempWall in changedWalls)
                {
                    bool okCalc = tempWall.CalculateMe(true);
                }
            }
            this._HBData._DeletingWallLinks = false;
        }


        /// <summary>
        /// The following opening is found before the deletion. If the cascade frees the opening's
        /// lintel, the lintel is removed from the same list. The parent component is then
        /// recalculated, and the following opening becomes active.
        /// </summary>
        public void deleteAussparung(HB_Aussparung selectedAussparung)
        {
            HB_GeoBase geoBase = selectedAussparung.GetParentGeoObject();
            List<HB_Aussparung> allAussparung = geoBase.GetAussparungList();
            HB_Aussparung newAussparung = (HB_Aussparung)getNextObjectInList(selectedAussparung, allAussparung);
            HB_Aussparung sturz = null;
            deleteAussparungsObjects(selectedAussparung, out sturz);
            allAussparung.Remove(selectedAussparung);
            if (sturz != null)
            {
                bool okDeleteObject = allAussparung.Remove(sturz);
            }
            bool okCalc = ((HB_Bauteil)geoBase.GetObjectBase()).CalculateMe(geoBase, true);

            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                          _HBData._ActAbteilung, _HBData._ActListType,
                          null, _HBData._ActBauteil, newAussparung, null, null, null);
        }

        /// <summary>
        /// Overload for callers that do not need the freed lintel.
        /// </summary>
        public void deleteAussparungsObjects(HB_Aussparung selectedAussparung)
        {
            HB_Aussparung sturz = null;
            deleteAussparungsObjects(selectedAussparung, out sturz);
        }

        /// <summary>
        /// Decrements the opening geometry's owner count; sturz stays null while other owners
        /// remain. At zero, the lintel is deleted recursively and returned, the geometry entry is
        /// removed, and for lintel geometry its layer model is removed from the Oberbauten module
        /// once ExistLayerID no longer finds it.
        /// </summary>
        public void deleteAussparungsObjects(HB_Aussparung selectedAussparung, out HB_Aussparung sturz)
        {
            sturz = null;
            HB_GeoBase selectedGeo = selectedAussparung.GetGeoObject();
            if (selectedGeo != null)
            {
                selectedGeo._Verlinkungen--;
                if (selectedGeo._Verlinkungen <= 0)
                {
                    sturz = selectedGeo.GetSturz();
                    if (sturz != null)
                    {
                        deleteAussparungsObjects(sturz);
                    }
                    bool okremoveGeo = _HBData._GeoBaseList.Remove(selectedGeo._MyID);
                    if (selectedGeo is HB_GeoSturz)
                    {
                        if (selectedGeo._LayerModelLink != null)
                        {
                            if (!ExistLayerID(selectedGeo._LayerModelLink._InternalGuid))
                            {
                                InterfaceModuleOBERBAUTEN3D._Instance.IF_RemoveOberbauByGuid(selectedGeo._LayerModelLink._InternalGuid);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same order as for the other objects: find the following room, run the cascade, remove
        /// the GUID, then make the following room active, or none if none follows.
        /// </summary>
        public void deleteRaum(Guid selectedRaumID)
        {
            HB_Geschoss actualGeschoss = _HBData.GetActualGeschoss();
            HB_Raum newRoom = null;
            object nodeValue = getNextObjectInList(selectedRaumID, actualGeschoss._RaumList._InternalList);
            if (nodeValue != null) newRoom = ((HB_GuidRaum)nodeValue).GetRaum();

            deleteRaumObjects(selectedRaumID, _HBData._ActGeschoss);
            actualGeschoss._RaumList.RemoveGuid(selectedRaumID);
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss,
                          _HBData._ActAbteilung, _HBData._ActListType,
                          newRoom, null, null, null, null, null);
        }
        #endregion
        #endregion
    }
}
