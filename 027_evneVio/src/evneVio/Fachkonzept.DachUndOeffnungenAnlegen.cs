/*
 * Creates building elements from the user's picks: the eaves line of a roof storey, a floor
 * buildup taken from a picked room, and openings with their lintels in walls and ceilings. It also
 * exports storey outlines, creates an original-ground horizon, and runs interactive edit loops.
 * Every opening creator follows the same sequence: pick the host wall or ceiling, make the host's
 * storey active, size the geo object from the host's thickness, link the two, and register the
 * opening in the host's opening list and in _HBData._GeoBaseList. Wall openings are then placed
 * interactively, and that registration is undone if placing fails. On success the opening is
 * calculated, an optional lintel is added through createSturz, the host is recalculated, and host
 * plus opening become the active selection. The shorter overloads fill in zeros and false, and a
 * lintel height of 0 means no lintel.
 */
using System;
using System.Collections.Generic;
using lorlaZa;
using System.Windows;

namespace evneVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Derives the eaves line from the outline of the highest storey and hands it to the
        /// roof-line workflow. The offset is the overhang plus the thickness of the storey's first
        /// qualifying wall. Example: overhang 0.5 and wall 0.3 give shift 0.8, and CreateParallel
        /// receives -0.8 for a counter-clockwise outline or +0.8 for a clockwise one.
        /// </summary>
        public void createDachgeschoss(HB_GeoDach.Dachtyp dachtyp, double dachueberstand, double dachdicke, double traufenhoehe, double drempelhoehe, double firsthoehe, Guid layerIDWand, HB_Bauteil dach, HB_GeoDach geoDach)
        {
            dach._Name = "Dach";
            geoDach._Typ = dachtyp;
            geoDach._Thickness = dachdicke;
            HB_Geschoss ceiling = GetHeighestGeschoss();
            double shift = dachueberstand;
            double shiftInside = 0.0;
            // _TempDachData must be set before the steps below, because the line container,
            // CallDachlineCreation and DrawTempDachlines all reach the roof through it.
            _HBData._TempDachData = new HB_DachCreationInfo(dach, geoDach, traufenhoehe, layerIDWand);
            // Only the first matching wall counts, and the loop breaks there. It must belong
            // directly to this storey and must not be a foundation or Unterzug wall. If no wall
            // matches, the shift is the overhang alone.
            foreach (HB_GuidBauteil guid in ceiling._BauteilList._InternalList)
            {
                HB_Bauteil myWall = guid.GetBauteil();
                if (myWall._ParentLink._InternalGuid == ceiling._MyID
                    && myWall.GetGeoObject() is HB_GeoWand wallData
                    && wallData._WallType != HB_GeoWand.Typ.Fundament && wallData._WallType != HB_GeoWand.Typ.Unterzug)
                {
                    shift += wallData._Thickness;
                    shiftInside = wallData._Thickness;
                    break;
                }
            }
            torvaRel.CommonDataNamedLine actualHC = ceiling.getActualHullcurve();
            // Flipping the sign with the winding direction keeps the parallel offset on the same
            // side of the outline, whichever way the outline runs.
            if (GeoToolHB.isNamedLineClockwise(actualHC))
            {
                shift *= -1;
                shiftInside *= -1;
            }
            GeometrieManager.GeoObjectPolyline3D transformedHC = GeoToolHB.ConvertNamedLineToPolyline3D(actualHC);
            // Every vertex is lifted to the eaves height before offsetting, so the new line lies
            // in the horizontal plane at traufenhoehe.
            transformedHC.PL.ForEach(p => p.Z = traufenhoehe);
            torvaRel.CommonDataNamedLine newNamedLine = GeoToolHB.ConvertPolylineToNamedLine(transformedHC.CreateParallel(shift*-1, true));
            // The name is taken from the container's highest eaves-line number before the line is
            // added, so it depends on the lines already stored there.
            newNamedLine.Name = _HBData._TempDachData.GeoDach._DachLineContainer.GetHighestLineNumber(solsaBex.isl_interface_HB_Definition.DachLineType.Traufe);
            _HBData._TempDachData.GeoDach._DachLineContainer.AddDachline(newNamedLine, solsaBex.isl_interface_HB_Definition.DachLineType.Traufe, traufenhoehe);
            // The reset runs first, so the roof-line creation starts from a fresh state with the
            // eaves line already in the container.
            ResetNewFunction();
            CallDachlineCreation(_HBData._TempDachData.GeoDach._DachLineContainer, traufenhoehe, drempelhoehe, firsthoehe);
            DrawTempDachlines();
        }

        /// <summary>
        /// Places a floor buildup inside a room the user picks. If no room is picked, the method
        /// returns before anything is linked or registered. The storey used is the room's parent
        /// storey, or the active Abteilung if one is set.
        /// </summary>
        public void createBodenaufbau(string name, Guid layerID, HB_Bauteil ground, HB_GeoBodenaufbau geoGround)
        {
            ground._Name = name;
            geoGround._LayerModelLink = new HB_GuidLayerDef(layerID);
            geoGround._Typ = HB_GeoPlatte.Plattentyp.Bodenaufbau;
            HB_Geschoss actGeschoss = _Instance._HBData._ActGeschoss;
            HB_Raum myRoom = _Instance.pickRaum();
            if (myRoom != null)
            {
                // The room's storey is made active first, so the _ActGeschoss read a few lines
                // further down is that storey and not the one active before the pick.
                setActGeschossByGuid(myRoom._ParentGeschossLink._InternalGuid);
				ground._ParentLink = new HB_GuidParent(myRoom._ParentGeschossLink._InternalGuid);
                actGeschoss = _Instance._HBData._ActGeschoss;
                if (_Instance._HBData._ActAbteilung != null)
                {
                    actGeschoss = _Instance._HBData._ActAbteilung;
                }
                ground._Ort = actGeschoss._GeschossID.ToString();
                torvaRel.CommonDataNamedLine tmpHullcurve = myRoom.getActualHullcurve();
                // The start point is the room outline's first vertex, raised to the top of the
                // floor slab plus the buildup thickness. The end point lies 10 units further along
                // X. Example: vertex (2, 3), _OKBodenplatte 0.0 and thickness 0.15 give start (2,
                // 3, 0.15) and end (12, 3, 0.15).
                GeometrieManager.GeoPoint3D startPoint = new GeometrieManager.GeoPoint3D(tmpHullcurve.VertexList[0].X, tmpHullcurve.VertexList[0].Y, actGeschoss._OKBodenplatte + geoGround._Thickness);
                ground._StartPoint = startPoint;
                ground._EndPoint = new GeometrieManager.GeoPoint3D(startPoint.X + 10, startPoint.Y, startPoint.Z);
                // Only storeys with a pass point get the 3D points. They are transformed by that
                // pass point and the storey's direction point.
                if (actGeschoss._PassPoint != null)
                {
					ground._StartPoint3D = GeoToolHB.transformPointToPasspoint(ground._StartPoint, actGeschoss._PassPoint, actGeschoss._DirectionPoint);
					ground._EndPoint3D = GeoToolHB.transformPointToPasspoint(ground._EndPoint, actGeschoss._PassPoint, actGeschoss._DirectionPoint);
                }
                HB_GeoRaum geoRaum = (HB_GeoRaum)myRoom.GetGeoObject();
                // The buildup's main outline is a copy of the room's ground outline, so later
                // edits to one do not reach the other through a shared object.
                geoGround._HullcurveMain = GeoToolHB.CreateNamedLineCopy(geoRaum._HullcurveGround, true);
                ground._GeoLink = new HB_GuidGeoObject(geoGround._MyID);
                // _Verlinkungen counts the references to a geo object. It goes up by one here
                // because the component now points at geoGround through _GeoLink.
                geoGround._Verlinkungen++;
            }
            else
            {
                return;
            }
            // The component is registered in three places in this order: the storey's component
            // list, the global component list and the global geo list. Only then are it and its
            // geo object calculated.
            actGeschoss._BauteilList.AddGuid(ground._MyID);
            _HBData._BauteilList.Add(ground._MyID, ground);
            _HBData._GeoBaseList.Add(geoGround._MyID, geoGround);
            ground.CalculateMe(geoGround, true);
            // The new buildup becomes the active object, listed under the component list type.
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Bauteil, null, ground, null);
        }

        public void createWandAussparung(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung aussparung, HB_GeoBase geoAussparung,  bool norm = false)
        {
            createWandAussparung(name, ukHoehe, breite, hoehe, sturzhoehe, auflagerbreite, zulage, aussparung, geoAussparung, norm, false);
        }

        /// <summary>
        /// Dispatches on the runtime type of the geo object to the door, window or breakthrough
        /// creator. Any other geo type leaves the call without effect. The door path takes no sill
        /// height, so ukHoehe is dropped for doors.
        /// </summary>
        public void createWandAussparung(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung aussparung, HB_GeoBase geoAussparung, bool norm, bool justSetPosition)
        {
            switch (geoAussparung)
            {
                case HB_GeoTuer geoTuer:
                    createTuer(name, breite, hoehe, sturzhoehe, auflagerbreite, zulage, aussparung, geoTuer, norm, justSetPosition); ;
                    break;
                case HB_GeoFenster geoFenster:
                        createFenster(name, ukHoehe, breite, hoehe, sturzhoehe, auflagerbreite, zulage, aussparung, geoFenster, norm, justSetPosition);
                    break;
                case HB_GeoDurchbruch geoDurchbruch:
                        createDurchbruchByWand(name, ukHoehe, breite, hoehe, sturzhoehe, auflagerbreite, zulage, aussparung, geoDurchbruch, norm, justSetPosition);
                    break;
            }
        }

        /// <summary>
        /// Without a width argument the window gets width 0. Without lintel values it gets lintel
        /// height 0, which makes createSturz skip the lintel.
        /// </summary>
        public void createFenster(string name, double ukHoehe, double hoehe, HB_Aussparung fenster, HB_GeoFenster geoFenster, bool norm = false)
        {
            createFenster(name, ukHoehe, 0, hoehe, fenster, geoFenster, norm);
        }

        public void createFenster(string name, double ukHoehe, double breite, double hoehe, HB_Aussparung fenster, HB_GeoFenster geoFenster, bool norm = false)
        {
            createFenster(name, ukHoehe, breite, hoehe, 0, 0, false, fenster, geoFenster, norm);
        }

        public void createFenster(string name, double ukHoehe, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung fenster, HB_GeoFenster geoFenster, bool norm = false)
        {
            createFenster(name, ukHoehe, 0, hoehe, sturzhoehe, auflagerbreite, zulage, fenster, geoFenster, norm);
        }

        public void createFenster(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung fenster, HB_GeoFenster geoFenster, bool norm = false)
        {
            createFenster(name, ukHoehe, breite, hoehe, sturzhoehe, auflagerbreite, zulage, fenster, geoFenster, norm, false);
        }

        /// <summary>
        /// Creates a window in a wall the user picks. A height of 0, a cancelled wall pick or a
        /// wall without a parent storey ends the call early. The window is dropped again if
        /// positioning fails.
        /// </summary>
        public void createFenster(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung fenster, HB_GeoFenster geoFenster, bool norm, bool justSetPosition)
        {
            if (hoehe == 0)
            {
                return; // Fenster mit Hoehe 0 nicht setzbar!
            }

            fenster._Name = name;
            HB_Bauteil myWall = pickWand();
            HB_GeoBase geoWall = null;
            if (myWall != null)
            {
                geoWall = myWall.GetGeoObject();
                fenster._ParentLink = new HB_GuidGeoObject(geoWall._MyID);
                HB_Geschoss geschoss = myWall.GetParentGeschoss();
                if (geschoss == null)
                {
                    return;
                }
                else
                {
                    setActGeschossByGuid(geschoss._MyID);
                }
                HB_GeoBase geoObjectOfWall = myWall.GetGeoObject();
                // The window takes the wall's thickness, so it cuts fully through the wall.
                // _Length holds the opening height and _Width its width.
                geoFenster._Thickness = geoObjectOfWall._Thickness;
                geoFenster._Length = hoehe;
                geoFenster._Width = breite;
                // The sill height goes into Y of both points, and the end point sits one window
                // width along X. Example: width 1.2 and sill 0.9 give start (0, 0.9, 0) and end
                // (1.2, 0.9, 0).
                fenster._StartPoint = new GeometrieManager.GeoPoint3D(0, ukHoehe, 0);
                fenster._EndPoint = new GeometrieManager.GeoPoint3D(geoFenster._Width, ukHoehe, 0);
                fenster._GeoLink = new HB_GuidGeoObject(geoFenster._MyID);
                geoFenster._Verlinkungen++;  //+1 = fenster geolink
                // The window has to be in the wall's opening list and in the geo list before the
                // position pick, because pickAussparungPosition receives it already attached to
                // the wall.
                geoObjectOfWall.GetAussparungList().Add(fenster);
                _HBData._GeoBaseList.Add(geoFenster._MyID, geoFenster);

                // The position layer is created from the window's string form, before positioning,
                // with the window object type.
                geoFenster._InternalPositionLayer = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(fenster.ToString(), solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Fenster);
                
                // If positioning fails or is cancelled, only the two list entries are removed
                // again. The links and the link counter set above stay on the objects.
                if (!pickAussparungPosition(myWall, fenster, norm, justSetPosition))
                {
                    geoObjectOfWall.GetAussparungList().Remove(fenster);
                    _HBData._GeoBaseList.Remove(geoFenster._MyID);
                    return;
                }
            }
            else
            {
                return;
            }
            // The window is calculated before the lintel is added, and the wall is recalculated
            // last, so the wall's recalculation sees both the opening and the lintel.
            fenster.CalculateMe(geoFenster);
            createSturz(sturzhoehe, auflagerbreite, myWall, fenster, zulage);
            myWall.CalculateMe(geoWall, true);
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Aussparung, null, myWall, fenster);
        }

        public void createTuer(string name, double breite, double hoehe, HB_Aussparung tuer, HB_GeoTuer geoTuer, bool norm = false)
        {
            createTuer(name, breite, hoehe, 0, 0, false, tuer, geoTuer, norm);
        }

        /// <summary>
        /// Lintel values of 0 and false are passed on, so a door created through these overloads
        /// gets no lintel.
        /// </summary>
        public void createTuer(string name, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung tuer, HB_GeoTuer geoTuer, bool norm = false)
        {
            createTuer(name, breite, hoehe, sturzhoehe, auflagerbreite, zulage, tuer, geoTuer, norm, false);
        }

        /// <summary>
        /// Works like the window path, except that a door always starts at height 0 in Y, so its
        /// bottom edge sits at the wall's base. Example: width 0.9 gives start (0, 0, 0) and end
        /// (0.9, 0, 0).
        /// </summary>
        public void createTuer(string name, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung tuer, HB_GeoTuer geoTuer, bool norm, bool justSetPosition)
        {
            if (hoehe == 0)
            {
                return; // Tuer mit Hoehe 0 nicht setzbar!
            }

            tuer._Name = name;
            HB_Bauteil myWall = pickWand();
            HB_GeoBase geoWall = null;
            if (myWall != null)
            {
                geoWall = myWall.GetGeoObject();
                tuer._ParentLink = new HB_GuidGeoObject(geoWall._MyID);
                HB_Geschoss geschoss = myWall.GetParentGeschoss();
                if (geschoss == null)
                {
                    return;
                }
                else
                {
                    setActGeschossByGuid(geschoss._MyID);
                }
                geoTuer._Thickness = geoWall._Thickness;
                geoTuer._Length = hoehe;
                geoTuer._Width = breite;
                tuer._StartPoint = new GeometrieManager.GeoPoint3D(0, 0, 0);
                tuer._EndPoint = new GeometrieManager.GeoPoint3D(geoTuer._Width, 0, 0);
                tuer._GeoLink = new HB_GuidGeoObject(geoTuer._MyID);
                geoTuer._Verlinkungen++;  //+1 = tuer geolink
                geoWall.GetAussparungList().Add(tuer);
                _HBData._GeoBaseList.Add(geoTuer._MyID, geoTuer);

                geoTuer._InternalPositionLayer = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(tuer.ToString(), solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Tür);

                if (!pickAussparungPosition(myWall, tuer, norm, justSetPosition))
                {
                    geoWall.GetAussparungList().Remove(tuer);
                    _HBData._GeoBaseList.Remove(geoTuer._MyID);
                    return;
                }
            }
            else
            {
                return;
            }
            tuer.CalculateMe(geoTuer);
            createSturz(sturzhoehe, auflagerbreite, myWall, tuer, zulage);
            myWall.CalculateMe(geoWall, true);
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Aussparung, null, myWall, tuer);
        }

        /// <summary>
        /// Builds a new ceiling breakthrough with a generated name. Setting _VerticalHullcurveMode
        /// to false sends createDurchbruch down its ceiling branch, where the shape comes from a
        /// picked polygon.
        /// </summary>
        public void createDurchbruchByDecke()
        {
            HB_Aussparung durchbruch = new HB_Aussparung();
            durchbruch._Name = getNextAussparungsName();
            HB_GeoDurchbruch geoDurchbruch = new HB_GeoDurchbruch();
            geoDurchbruch._VerticalHullcurveMode = false;
            createDurchbruch(durchbruch, geoDurchbruch);
        }

        public void createDurchbruchByWand(string name, double ukHoehe, double hoehe, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch)
        {
            createDurchbruchByWand(name, ukHoehe, 0, hoehe, durchbruch, geoDurchbruch);
        }

        public void createDurchbruchByWand(string name, double ukHoehe, double breite, double hoehe, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch)             // Aussparung ohne Sturz!
        {
            createDurchbruchByWand(name, ukHoehe, breite, hoehe, 0, 0, false, durchbruch, geoDurchbruch, false);
        }

        public void createDurchbruchByWand(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch, bool norm = false)
        {
            createDurchbruchByWand(name, ukHoehe, breite, hoehe, sturzhoehe, auflagerbreite, zulage, durchbruch, geoDurchbruch, norm, false);
        }

        /// <summary>
        /// Switches the breakthrough into wall mode, which means an interactive wall pick, position
        /// picking and an optional lintel. Unlike the window, both points are set to the same point
        /// (0, ukHoehe, 0).
        /// </summary>
        public void createDurchbruchByWand(string name, double ukHoehe, double breite, double hoehe, double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch, bool norm, bool justSetPosition)
        {
            if (hoehe == 0)
            {
                return; // Durchbruch mit Hoehe 0 nicht setzbar!
            }

            durchbruch._Name = name;
            geoDurchbruch._VerticalHullcurveMode = true;
            geoDurchbruch._Length = hoehe;
            geoDurchbruch._Width = breite;
            durchbruch._StartPoint = new GeometrieManager.GeoPoint3D(0, ukHoehe, 0);                      // im unteren Vertex
            durchbruch._EndPoint = new GeometrieManager.GeoPoint3D(0, ukHoehe, 0);
            createDurchbruch(sturzhoehe, auflagerbreite, zulage, durchbruch, geoDurchbruch, norm, justSetPosition);
        }

        private void createDurchbruch(HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch)
        {
            createDurchbruch(0, 0, false, durchbruch, geoDurchbruch, false);
        }

        private void createDurchbruch(double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch, bool norm = false)
        {
            createDurchbruch(sturzhoehe, auflagerbreite, zulage, durchbruch, geoDurchbruch, norm, false);
        }

        /// <summary>
        /// Shared worker for wall and ceiling breakthroughs. _VerticalHullcurveMode chooses between
        /// a wall pick and a ceiling pick. In ceiling mode the shape comes from a picked polygon,
        /// and there is no position picking and no lintel.
        /// </summary>
        private void createDurchbruch(double sturzhoehe, double auflagerbreite, bool zulage, HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch, bool norm, bool justSetPosition)
        {
            HB_Bauteil myBorderWall = null;
            HB_GeoBase geoBorderWall = null;
            torvaRel.CommonDataNamedLine newHullcurve = null;
            if (geoDurchbruch._VerticalHullcurveMode)
            {
                myBorderWall = pickWand();
            }
            else
            {
                // If no ceiling is picked, this block is skipped. myBorderWall then stays null,
                // and the check further down ends the call.
                myBorderWall = pickDecke();
                if (myBorderWall != null)
                {
                    newHullcurve = pickDurchbruchPolygon();
                    if (newHullcurve != null)
                    {
                        // A polygon with fewer than 3 vertices encloses no area, so the call
                        // returns without a message.
                        if (newHullcurve.VertexList.Count >= 3)
                        {
                            torvaRel.CommonDataNamedLine tempHull = null;
                            geoBorderWall = myBorderWall.GetGeoObject();
                            // The cast expects the picked ceiling's geo object to be an
                            // HB_GeoDecke, whose main outline is the test area.
                            tempHull = ((HB_GeoDecke)geoBorderWall)._HullcurveMain;
                            bool pointInside = false;
                            // The picked polygon is first moved into the ceiling's coordinate
                            // system, so its vertices can be compared with the ceiling's outline.
                            newHullcurve = GeoToolHB.TransformLineIN(newHullcurve, geoBorderWall._CoordSys);
                            // One vertex inside or on the ceiling outline is enough to accept the
                            // polygon. Example: a square with only one corner over the ceiling
                            // still passes. The loop does not stop at the first hit, but the
                            // result is the same.
                            foreach (torvaRel.CommonDataLineVertex vert in newHullcurve.VertexList)
                            {
                                if (GeoToolHB.isPointInsideOrOnPolyline(tempHull, new GeometrieManager.GeoPoint(vert.X, vert.Y)))
                                {
                                    pointInside = true;
                                }
                            }

                            if (!pointInside)
                            {
                                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Keine Öffnung in der Decke", "Hinweis");
                                return;
                            }

                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (myBorderWall != null)
            {
                geoBorderWall = myBorderWall.GetGeoObject();
                durchbruch._ParentLink = new HB_GuidGeoObject(geoBorderWall._MyID);
                HB_Geschoss geschoss = myBorderWall.GetParentGeschoss();
                if (geschoss == null)
                {
                    return;
                }
                else
                {
                    setActGeschossByGuid(geschoss._MyID);
                }
                geoDurchbruch._Thickness = geoBorderWall._Thickness;
                if (!geoDurchbruch._VerticalHullcurveMode)
                {
                    // A ceiling breakthrough is anchored at the polygon's first vertex, with the
                    // end point 10 units along X. Its stored outline is shifted so that this start
                    // point becomes the origin.
                    GeometrieManager.GeoPoint3D point = new GeometrieManager.GeoPoint3D(newHullcurve.VertexList[0].X, newHullcurve.VertexList[0].Y, 0);
                    durchbruch._StartPoint = point;
                    durchbruch._EndPoint = new GeometrieManager.GeoPoint3D(point.X + 10, point.Y, point.Z);
                    geoDurchbruch._HullcurveMain = GeoToolHB.TransformToStartPointZero(newHullcurve);
                }
                durchbruch._GeoLink = new HB_GuidGeoObject(geoDurchbruch._MyID);
                // This one counter increment covers the breakthrough's _GeoLink in both modes.
                geoDurchbruch._Verlinkungen++;  //+1 = Wand-/Deckendurchbruch-Geolink
                geoBorderWall.GetAussparungList().Add(durchbruch);
                _HBData._GeoBaseList.Add(geoDurchbruch._MyID, geoDurchbruch);
                geoDurchbruch._InternalPositionLayer = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(durchbruch.ToString(), solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Durchbruch);
                // Only wall breakthroughs are placed interactively, and only they are rolled back
                // when that fails. A ceiling breakthrough is already placed by its polygon.
                if (geoDurchbruch._VerticalHullcurveMode)
                {
                    if (!pickAussparungPosition(myBorderWall, durchbruch, norm, justSetPosition))
                    {
                        geoBorderWall.GetAussparungList().Remove(durchbruch);
                        _HBData._GeoBaseList.Remove(geoDurchbruch._MyID);
                        return;
                    }
                }
            }
            else
            {
                return;
            }
            durchbruch.CalculateMe(geoDurchbruch);
            // Lintels are made only for wall breakthroughs. In ceiling mode the lintel arguments
            // are always the zeros passed by createDurchbruchByDecke.
            if (geoDurchbruch._VerticalHullcurveMode)
            {
                createSturz(sturzhoehe, auflagerbreite, myBorderWall, durchbruch, zulage);
            }
            myBorderWall.CalculateMe(geoBorderWall, true);
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Aussparung, null, myBorderWall, durchbruch);
        }

        /// <summary>
        /// Adds a lintel above an opening in the given wall. A height of 0 or a null opening
        /// returns before anything is created. The opening's geo object gets a _SturzLink to the
        /// lintel only if it is a door, window or breakthrough.
        /// </summary>
        public void createSturz(double hoehe, double auflagerbreite, HB_Bauteil wand, HB_Aussparung parentAussparung, bool zulage)
        {
            if (hoehe == 0)
            {
                return; // Aussparung mit Sturz der Hoehe 0 nicht setzbar!
            }
            HB_Aussparung sturz = new HB_Aussparung();
            HB_GeoSturz geoSturz = new HB_GeoSturz();
            // Each lintel is a separate opening with its own generated name. The zulage flag is
            // stored on it as _IsZulage.
            sturz._Name =  getNextAussparungsName();
            sturz._IsZulage = zulage;
            HB_GeoBase geoWall = null;
            HB_GeoBase geoAussparung = null;
            if (parentAussparung != null)
            {
                geoAussparung = parentAussparung.GetGeoObject();
                switch (geoAussparung)
                {
                    case HB_GeoTuer geoTuer:
                        geoTuer._SturzLink = new HB_GuidAussparung(sturz._MyID);
                        break;
                    case HB_GeoFenster geoFenster:
                        geoFenster._SturzLink = new HB_GuidAussparung(sturz._MyID);
                        break;
                    case HB_GeoDurchbruch geoDurchbruch:
                        geoDurchbruch._SturzLink = new HB_GuidAussparung(sturz._MyID);
                        break;
                }
            }
            else
            {
                return;
            }
            if (wand != null)
            {
                geoWall = wand.GetGeoObject();
                sturz._ParentLink = new HB_GuidGeoObject(geoWall._MyID);
                // The lintel takes the wall's thickness. Its _Length is the lintel height, and the
                // support width goes into _Auflagerbreite.
                geoSturz._Thickness = geoWall._Thickness;
                geoSturz._Length = hoehe;
                geoSturz._Auflagerbreite = auflagerbreite;
                sturz._GeoLink = new HB_GuidGeoObject(geoSturz._MyID);
                geoSturz._Verlinkungen++;  //+1 = sturz geolink
                // Like the openings, the lintel is registered in the wall's opening list and in
                // the global geo list. Unlike them, it has no position-picking step that could
                // undo this.
                geoWall.GetAussparungList().Add(sturz);
                _HBData._GeoBaseList.Add(geoSturz._MyID, geoSturz);

                // The macro is fetched or created from the lintel height and the calculated width.
                // It is called after thickness, length and support width are assigned, and the
                // lintel's layer link then points to the macro's ID.
                solsaBex.garvotor_interface_oberbauten3D_oberbau mySturz = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOrCreateSturzMacro(geoSturz._Length, geoSturz.GetCalculatedWidth());
                geoSturz._LayerModelLink = new HB_GuidLayerDef(mySturz.ID);
            }
            else
            {
                return;
            }
            // Start and end points are computed before CalculateMe, so the calculation works with
            // the final placement.
            sturz.CalculateStartEndPoint();
            sturz.CalculateMe(geoSturz);
        }

        /// <summary>
        /// Erstellt einen oder mehrere BGPolyline-Objekte als Grundlage für die Bodengutachten-Schnittstelle des garvotor ESD
        /// </summary>
        /// <returns>Liste von BGPolyline-Objekten aller vorhandenen Geschosse</returns>
        public List<solsaBex.BGPolylineWithInformation> CreateBGPolylines(double hoehenVersatz = 0.0, double standardneigung = 60, string standardneigungEinheit = "grad", double breiteArbeitsbereich = 0.0)
        {
            // The list is returned empty if the building has no lowest storey.
            List<solsaBex.BGPolylineWithInformation> bgList = new List<solsaBex.BGPolylineWithInformation>();
            HB_Geschoss lowest = _HBData._ActGebaeude.GetLowestGeschoss();
            if (lowest != null)
            {
                // Walks the storey list from the lowest storey's index to its end. Storeys listed
                // before the lowest one are skipped. Example: if the lowest storey is at index 1
                // of [A, B, C], only B and C are checked.
                int startIndex = _HBData._ActGebaeude._GeschossList.IndexOf(lowest);               //erstellt für alle Geschosse vom untersten bis zum obersten eine BGListe
                for (int i = startIndex; i < _HBData._ActGebaeude._GeschossList.Count; i++)
                {
                    // Storeys without a floor-slab outline add no entry. Each remaining storey
                    // gets one polyline at its height above sea level, with the shared offset,
                    // slope and working-area values.
                    torvaRel.CommonDataNamedLine tmpHull = _HBData._ActGebaeude._GeschossList[i].GetHullcurveBodenplatte();
                    if (tmpHull != null)
                    {
                        double myOK = _HBData._ActGebaeude._GeschossList[i].GetHoeheNN();
                        solsaBex.BGPolylineWithInformation bgLine = new solsaBex.BGPolylineWithInformation(tmpHull, myOK, hoehenVersatz, standardneigung, standardneigungEinheit, breiteArbeitsbereich);
                        bgList.Add(bgLine);
                    }
                }
            }
            return bgList;
        }

        /// <summary>
        /// Erstellt den Urgeländehorizont auf dem FollowPointLayer im CAD und übergibt diesen im Interface der GARVOTOR_DGM dll
        /// </summary>
        /// <returns>Interface für Urgelände-Horizont</returns>
        public solsaBex.isl_interface_dgmHorizon CreateUrgelaende()
        {
            // Stays null, and is returned as null after a message, when the building has no ground
            // floor.
            solsaBex.isl_interface_dgmHorizon urgelaenderHorizon = null;
            HB_Geschoss erdgeschoss = _HBData._ActGebaeude.GetErdgeschoss();
            if (erdgeschoss != null)
            {
                GeometrieManager.GeoExtents3D extent = new GeometrieManager.GeoExtents3D();
                // The extent is built from the ground floor's outside outline at the slab's top
                // height, then widened on each side by ExtendByOffset(10).
                foreach (torvaRel.CommonDataLineVertex vert in erdgeschoss.getOutsideActualHullcurve().VertexList)
                {
                    extent.ExtendByCoord(vert.X, vert.Y, erdgeschoss._OKBodenplatte);
                }
                extent.ExtendByOffset(10);
                string urgelaendeKZ = "ER10_EG_Urgelaende";
                urgelaenderHorizon = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon(extent, _HBData._ActGebaeude._Name + "_Urgelände", urgelaendeKZ, 10, 90.0, true);
                // The code string passed to the horizon is stored on the building, so the horizon
                // can be found again by that code.
                _HBData._ActGebaeude._UrgelaendeKZ = urgelaendeKZ;
            }
            else
            {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Erstellung der Bodenplatte notwendig!", "Hinweis");
            }
            return urgelaenderHorizon;
        }

        /// <summary>
        /// Erstellung eines Daten-Paares zwischen garvotor-ESD und garvotor-GM
        /// </summary>
        public void CreateGMCoupleObject()
        {
            // Only an object that is an HB_Bauteil is passed on to the coupling interface. Any
            // other object, or no object at all, only produces a warning.
            HB_ObjectBase theObject = GetCurrentObject();
            if (theObject != null)
            {
                if (theObject is HB_Bauteil)        // nur Bauteile und Räume werden mit GMign gelinkt
                {
                    // The interface's new-function state is reset before each creation call,
                    // matching the reset-then-create order used for the roof lines.
                    solsaBex.InterfaceModuleGM._Instance.IF_ResetNewFunction();
                    solsaBex.InterfaceModuleGM._Instance.IF_CallObjectCreation((HB_Bauteil)theObject);
                }
                else
                {
                    OpenWarningMessage("Es können nur Bauteile und Räume in das Gebäudemodell eingefügt werden");
                }
            }
            else
            {
                OpenWarningMessage("Kein gültiges Element ausgewählt!");
            }
            
        }

        /// <summary>
        /// Repeats the selection until the user picks an editable object that is not a ceiling
        /// breakthrough. Picking a ceiling breakthrough shows an error and asks again. Any input
        /// other than a selection closes the context and returns without editing.
        /// </summary>
        public void EditObjectValues()
        {
            // The context is stored in the GC field, so it stays open across the selection loop
            // and the edit call, and it is closed on both exit paths.
            GC = GeoToolHB.CreateInteractiveContext();
            HB_interface_editValues selectedObject = null;
            while (true)
            {
                GC.DisplayText("Editierbares Objekt wählen:");
                GC.AddSelectionByType(typeof(HB_interface_editValues));
                if (GC.SelectObject() != InputKind.InputSelect)
                {
                    GC.CloseContextOnly();
                    return;
                }
                selectedObject = (HB_interface_editValues)GC.SelectedObject;
                // A selection leaves the loop if it is not a breakthrough at all, or if it is a
                // breakthrough in wall mode.
                if (!(selectedObject is HB_GeoDurchbruch) || ((HB_GeoDurchbruch)selectedObject)._VerticalHullcurveMode)
                {
                    break;
                }
                else
                {
                    _Instance.OpenErrorMessage("Nur Wand-Durchbrüche können hier editiert werden!");
                }
            }
            selectedObject.PerformEditValues();
            GC.CloseContextOnly();
        }

        /// <summary>
        /// Runs repeated edit rounds in the given mode, each with a new edit tool and interactive
        /// context, until a selection fails. Each round closes its own context, including the round
        /// that ends the loop.
        /// </summary>
        public void EditGeometry(EditMode mode)
        {
            HB_EditTool activeEdit = new HB_EditTool();
            while (true)
            {
                activeEdit = new HB_EditTool();
                activeEdit._EditMode = mode;
                activeEdit.GC = GeoToolHB.CreateInteractiveContext();
                if (!activeEdit.PerformSelectionOnly())
                {
                    activeEdit.GC.CloseContextOnly();
                    break;
                }
                // Grip and size edits run the closing step only when the grip step reports
                // success. The result of a line edit is not used.
                if (activeEdit._EditMode == EditMode.GripEdit || activeEdit._EditMode == EditMode.SizeEdit)
                {
                    if (activeEdit.PerformGripOnly())
                    {
                        activeEdit.PerformGripClosing();
                    }
                }
                else if (activeEdit._EditMode == EditMode.LineEdit)
                {
                    bool result = activeEdit.PerformEditHullcurve();
                }
                activeEdit.GC.CloseContextOnly();
            }

            // After the loop, activeEdit is the tool of the last round, the one whose selection
            // failed. Only in line-edit mode is its edit control closed as well.
            if (activeEdit._EditMode == EditMode.LineEdit)
            {
                activeEdit.CloseEditControl();
            }
        }
    }
}
