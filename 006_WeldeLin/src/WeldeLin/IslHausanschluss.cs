/*
 * Keeps a house connection pipe in step with its parent sewer reach (haltung) and its branch
 * fitting (abzweig), and turns its 3D pipe axis into display, drawing and quantity data. Property
 * lists are built from the pipe lookup, the axis and user formula variables. Station-based ID
 * lookups split the connection at kostentraegerStation, and links on one side get cost or location
 * IDs. The drawing methods write into a shared display list: a schematic of the polygon with
 * measure lines, or a local section line whose end points are cached in pAlokal and pElokal until
 * resetTempvalues clears them. Quantity strings sum the excavation and fill volume lists by
 * quantity type, and the input methods add points to pipeAxis3D.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using selneVo;
using System.Windows.Forms;
using fennoNor;
using lorlaZa;
using solsaBex;
using dalbetia;
using solvino;
using callator;
using GeometrieManager;

using System.Drawing;


namespace WeldeLin
{
    /// <summary>
    /// this is the home for a house
    /// </summary>
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {

        /// <summary>
        /// passes all sewer KKS to the private property
        /// </summary>
        /// <returns></returns>
        public List<PropertyBase> GetIslPropertyList()
        {
            // Each entry is a label text and a value. The order of the Add calls is the order the
            // entries appear in the returned list.
            List<PropertyBase> locProps = new List<PropertyBase>();






            locProps.Add(new PropertyString(TextConst.GetText(TXTN.nummer), nummer));

            string editNumber;
            string dnStr, typeStr;
            double wdk, locDia;

            // The lookup by pipeID returns the edit number and fills type, size, wall thickness
            // and diameter through out parameters, and the next four entries use those values.
            editNumber = clsPipeTools.GetDescrByID(pipeID, out dnStr, out typeStr, out wdk, out locDia);
            locProps.Add(new PropertyString(TextConst.GetText(TXTN.editNummer), editNumber));
            locProps.Add(new PropertyString(TextConst.GetText(TXTN.profil), typeStr));
            locProps.Add(new PropertyString(TextConst.GetText(TXTN.groesse), dnStr));
            locProps.Add(new PropertyDouble(TextConst.GetText(TXTN.WandstaerkeS), wdk, ""));
            locProps.Add(new PropertyDouble(TextConst.GetText(TXTN.Rohrdurchmesser), locDia, ""));
            locProps.Add(new PropertyDouble(TextConst.GetText(TXTN._2Dlaenge), haLaenge2D, ""));
            locProps.Add(new PropertyDouble(TextConst.GetText(TXTN.Laenge3d), length3Dgeom, ""));



            // The axis' inner point counter is shown under the label for the number of kinks.
            locProps.Add(new PropertyInteger(TextConst.GetText(TXTN.anzahlKnicke), pipeAxis3D.innerPointCounter, ""));

            locProps.Add(new PropertyString(TextConst.GetText(TXTN.entwTyp), entwaesserungsType.ToString()));

            // The status string is computed from the whole connection object, not from a single
            // field.
            locProps.Add(new PropertyString(TextConst.GetText(TXTN.OZEentwTyp), clsCPITools.GetStatus(this)));

            return locProps;

        }


        /// <summary>
        /// Walks the DA11 child links and keeps only those whose station falls on the requested
        /// side of IsPrivatePart. For each one it writes externalID into the calculation link of
        /// the original object, as KT id when isCost is true and as location id otherwise. Links on
        /// the other side are left unchanged.
        /// </summary>
        public void SetIdToGmObjekts(Guid externalID, bool isPrivate, bool isCost)
        {

            foreach (garvotor_interface_DA11_childCoupleLinkContainer sch in da11Links)
            {
                // The two booleans are compared directly, so a link passes when both are private
                // or both are public.
                if (isPrivate == IsPrivatePart(((KM_childCoupleLinkContainer)sch).Station))
                {
                    if (isCost) sch.Link.IF_GetOriginal().IF_GetCalculationLink().IF_SetKTID(externalID);
                    else sch.Link.IF_GetOriginal().IF_GetCalculationLink().IF_SetLocationID(externalID);
                }
            }


        }


        /// <summary>
        /// Does nothing without a parent reach. Otherwise it copies the reach's KtID to this
        /// connection's cLink and passes the same Guid to the public-side links with isCost false,
        /// so they receive it as location id.
        /// </summary>
        public void CreatePublicCostUnit()
        {
            if (haltung != null)
            {

                cLink.KtID = haltung.cLink.KtID;
                SetIdToGmObjekts(haltung.cLink.KtID, false, false);
            }



        }


        /// <summary>
        /// returns required pavement for this house
        /// </summary>
        /// <param name="isStartStation"></param>
        /// <returns></returns>
        public garvotor_interface_oberbauten3D_sewerPavement getPavmentAtManhole(bool isStartStation, bool isCut)
        {

            // The manhole end is taken at station HaLaenge2D, the full 2D length of the
            // connection.
            return GetPavementAtStation(HaLaenge2D, isStartStation, isCut);

        }

        public double getPavementThicknessAtManhole(bool isStartStation, bool isOld)
        {
            // Uses the same end station HaLaenge2D as getPavmentAtManhole, with isOld passed
            // through in place of isCut.
            return GetPavementThicknesAtStation(HaLaenge2D, isStartStation, isOld);

        }




        public override string getBrzOrtIDbrzFormat(double station = 0.0)
        {

            // A cost-bearer station below 0.0001 counts as no split, so every station returns
            // _BrzOrtID.
            if (kostentraegerStation < 0.0001) return _BrzOrtID;

            // Stations before the split get _BrzOrtID, and stations at or after it get
            // _BrzOrtIDprivate. Example: with kostentraegerStation 5.0, station 4.9 gives
            // _BrzOrtID and 5.0 gives _BrzOrtIDprivate.
            if (station < kostentraegerStation) return _BrzOrtID;
            else return _BrzOrtIDprivate;


        }

        public override double getPipeLength2D()
        {

            return haLaenge2D;
        }



        public string getBRZortID(double station)
        {
            // This has no near-zero check, so with kostentraegerStation 0 every non-negative
            // station yields _BrzOrtIDprivate.
            if (station < kostentraegerStation) return _BrzOrtID;
            else return _BrzOrtIDprivate;

        }



        /// <summary>
        /// set line and coommand to display manual length
        /// </summary>
        /// <param name="GI"></param>
        /// <param name="xStart"></param>
        /// <param name="yStart"></param>
        /// <param name="dist"></param>
        /// <param name="faktorDist"></param>
        /// <param name="userOffset"></param>
        private void drawLokalMeasureLineVert(graphicDataSourceModule GI, double xStart, double yStart, double dist, double faktorDist, double userOffset)
        {
            // The color and pen are added to the display list before the line, so the measure line
            // is drawn blue with the arrow caps.
            GI.GL.AddColorDef(System.Drawing.Color.Blue);
            System.Drawing.Pen locPen = new System.Drawing.Pen(System.Drawing.Color.Blue);

            // The same 4 by 4 arrow cap is used at both ends, so the line reads as a dimension
            // between two points.
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(4f, 4f);

            locPen.CustomStartCap = arrowCap;
            locPen.CustomEndCap = arrowCap;


            GI.GL.AddPen(locPen);

            // if distance user offset is nearly 0 no line is displayed
            double localStart = xStart;
            // With an offset below 0.1 the pipe segment runs almost straight along x = xStart, so
            // the measure line is moved 0.5 to the right to avoid drawing on top of it.
            if (userOffset < 0.1)
            {
                localStart = xStart + 0.5;
            }
            // The end y is yStart + dist * faktorDist. Example: yStart 100, dist 3 and factor -1
            // give 97, so the line runs downward.
            GI.GL.AddLine2D(localStart, yStart, localStart, yStart + dist * faktorDist, 0.001);

            // draw length string
            string mLengthStr = talneRa.formatTool.formatedStr(dist, 2);
            // The label shows the unsigned dist with two decimals along the same line, left
            // aligned.
            GI.GL.AddTextOnLine2D(mLengthStr, localStart, yStart, localStart, yStart + dist * faktorDist, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.left_onLine, true);
        }


        private void drawLokalMeasureLineHor(graphicDataSourceModule GI, double xStart, double yStart, double offset)
        {

            // A negative offset draws the line leftward from xStart. The label shows the signed
            // offset with two decimals.
            GI.GL.AddLine2D(xStart, yStart, xStart + offset, yStart, 0.001);
            string offsetStr = garvotorFormat.format(offset, 2);
            GI.GL.AddTextOnLine2D(offsetStr, xStart, yStart, xStart + offset, yStart, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.left_onLine, true);
            // Resets the color to black after the blue measure pen, so the next segment in the
            // caller is drawn black again.
            GI.GL.AddColorDef(System.Drawing.Color.Black);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="GI"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool drawMeUnderConstruction(graphicDataSourceModule GI, out string mssg)
        {
            // Rebuilds the schematic from scratch. It draws the station label, then each polygon
            // segment with its vertical and horizontal measure lines, then the final segment from
            // abstand and versatz, and last the reach band with manhole labels and a flow arrow.
            // It returns false with a message if there is no parent or a vertex has no source, and
            // false with an empty message if GI is null.
            mssg = "";
            if (haltung == null)
            {
                mssg = "invalid Parent";
                return false;
            }

            if (GI == null) return false;

            // Everything drawn earlier is cleared, so repeated calls do not stack copies of the
            // drawing.
            GI.GL.Clear();


            // Zeichenvariablen vorbereiten
            double xStart = 100.0;
            double yStart = 100.0;
            double yGradiant = 105.0;


            GI.GL.AddColorDef(System.Drawing.Color.Black);

            // Aushub selbst hat nur Länge in x-Richtung und wird "nach oben gezeichnet

            // Faktor um auf ein LC System (y) zu gehen
            // wenn das Vorzeichen von überstand stimmt kommt es zur drehung
            // des Koordinatensystems
            double sRatio = 1.0;

            // The start point is midway between 100 and 105, at x = 102.5, y = 100.
            double xNext = (xStart + yGradiant) / 2.0;
            double yNext = yStart;



            // First the stationName
            if (!pipeAxis3D.isOnrightSide(abstand))
            {
                // On the left side the station label runs below the start point, from y - 0.35 to
                // y - 2.5. On the right side (next branch) it runs above, from y + 2.5 to y +
                // 0.05.
                GI.GL.AddTextOnLine2D(TextConst.GetText(TXTN.station) + garvotorFormat.format(Station, 2), xNext, yNext - 0.35, xNext, yNext - 2.5, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.middle_upper, false);
            }
            else
            {
                GI.GL.AddTextOnLine2D(TextConst.GetText(TXTN.station) + garvotorFormat.format(Station, 2), xNext, yNext + 2.5, xNext, yNext + 0.05, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.right_upper, false);

            }

            // Vars used in following loop
            double xPosL = 0.0;
            double yPosL = 0.0;

            // testMinMx takes its arguments as (maxX, minX) while these are passed as (minX,
            // locmaxX). So minX ends up holding the largest segment end x, and locmaxX the
            // smallest, which is never above 100.
            double locmaxX = xStart;
            double minX = -9999;

            // A factor of -1 makes every vertex distance go downward in the drawing.
            sRatio = -1.0;
            foreach (connVertex connLoc in pipeAxis3D.PipePolygon)
            {
                if (connLoc.vSource == null)
                {
                    // Returning here leaves the display list partly filled and not redrawn.
                    mssg = "polygon-Vertex without source";

                    return false;
                }
                // Each vertex is placed relative to the previous one. Example: from (102.5, 100),
                // offSet 1.2 and dist 3 give (103.7, 97).
                xPosL = xNext + connLoc.vSource.offSet;
                yPosL = yNext + connLoc.vSource.dist * sRatio;

                testMinMx(ref minX, ref locmaxX, xPosL);
                // Der Aushub selbst
                GI.GL.AddLine2D(xNext, yNext, xPosL, yPosL, 0.1);


                // jede Achse einzeln bemaßen
                drawLokalMeasureLineVert(GI, xNext, yNext, connLoc.vSource.dist, sRatio, connLoc.vSource.offSet);

                drawLokalMeasureLineHor(GI, xNext, yPosL, connLoc.vSource.offSet);

                // The next segment and its measure lines start at the end of this one.
                xNext = xPosL;
                yNext = yPosL;

            }


            // Manuelle Länge
            // Neue Daten gültig (Berechnung überschreibt)
            xPosL = xNext + versatz;
            // The last segment is built the same way, but from the fields versatz and abstand
            // instead of a vertex source. The connection end is therefore the sum of all vertex
            // offsets plus versatz.
            yPosL = yNext + abstand * sRatio;

            testMinMx(ref minX, ref locmaxX, xPosL);


            GI.GL.AddLine2D(xNext, yNext, xPosL, yPosL, 0.1);

            drawLokalMeasureLineVert(GI, xNext, yNext, abstand, sRatio, versatz);
            drawLokalMeasureLineHor(GI, xNext, yPosL, versatz);



            // Both manhole labels lie on the same line just above the band, between the two x
            // extremes. The start label is centered and the end label is right aligned.
            GI.GL.AddTextOnLine2D(TextConst.GetText(TXTN.fromManhole) + haltung.Manhole1.Nummer, locmaxX, yStart + 0.2, minX, yStart + 0.2, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.middle_upper, true);

            GI.GL.AddTextOnLine2D(TextConst.GetText(TXTN.toManhole) + haltung.Manhole2.Nummer, locmaxX, yStart + 0.2, minX, yStart + 0.2, 0.2, (int)lorlaZa.localDisplayList.textPositionOnLine.right_upper, true);

            GI.GL.AddLine2D(locmaxX, yStart, minX, yStart, 0.05);
            GI.GL.AddLine2D(locmaxX, yStart - 0.3, minX, yStart - 0.3, 0.05);

            drawFlowArrow(GI.GL, (locmaxX + minX) / 2.0, yStart - 0.15);

            GI.RedrawAll();

            return true;
        }

        private void testMinMx(ref double maxX, ref double minX, double xEndSegment)
        {
            // Widens a running range: the first argument rises to xEndSegment if it is smaller,
            // and the second falls to it if it is larger.
            if (maxX < xEndSegment) maxX = xEndSegment;

            if (minX > xEndSegment) minX = xEndSegment;

        }


        private void drawFlowArrow(localDisplayList GL, double x, double y)
        {

            // The tip is at (x, y), with a 0.5 shaft and two 0.12 barbs going toward +x, so the
            // arrow points toward smaller x.
            GL.AddLine2D(x, y, x + 0.5, y, 0.01);
            GL.AddLine2D(x, y, x + 0.12, y + 0.12, 0.01);
            GL.AddLine2D(x, y, x + 0.12, y - 0.12, 0.01);


        }


        public void testOffsetAndDist()
        {
            // abstand and versatz are recomputed from the axis end point and Station only when
            // HoeheSohleEnde is above -998. Otherwise both keep their values.
            if (HoeheSohleEnde > -998)
            {
                pipeAxis3D.refreshOffsetAndDist(haltung, pipeAxis3D.EndPoint, Station, ref abstand, ref versatz);
            }
        }



        #region gets, sets and property thingy

        public bool getRectAngle()
        {
            // Without a branch the connection reports not rectangular.
            if (abzweig != null) return abzweig.IsRectAngle;
            return false;


        }

        public void actualiseGeomAfterEditBranch(bool changeStation)
        {


            // Nothing moves unless a branch exists and is already located.
            if (abzweig == null) return;
            if (!abzweig.IsLocated) return;
            // Changes below 2 mm are ignored; moveConnectPoint applies its own 1 cm threshold, so
            // a delta between 2 mm and 1 cm changes nothing in the move mode either, and the outer
            // points stay in place.
            if (Math.Abs(Station - abzweig.station) < 0.002) return;



            // halterung bew
            if (isMoveMode) { moveWholeConnector(changeStation); return; }

            // nur Vebindungspunkt
            moveConnectPoint(changeStation);


        }


        /// <summary>
        /// move connection point only
        /// </summary>
        /// <param name="changeStation"></param>
        private void moveConnectPoint(bool changeStation)
        {
            // Only a difference above 1 cm moves the connection. Example: Station 10.000 with
            // branch station 10.015 moves, while 10.008 does not. Station takes the branch station
            // before the 2D connecting point is refreshed from it.
            if (Math.Abs(Station - abzweig.station) > 0.01)
            {
                Station = abzweig.station;
                RefreshConnectingPoint2D(true, changeStation);


            }


        }

        /// <summary>
        /// calculate new position if connection properties have changed
        /// </summary>
        /// <param name="changeStation"></param>
        private void moveWholeConnector(bool changeStation)
        {
            // Delta Station
            double deltaS = abzweig.station - Station;
            // deltaS is taken before moveConnectPoint overwrites Station. The 1 cm return matches
            // that method's own threshold, so the point and the polygon either move together or
            // not at all.
            if (Math.Abs(deltaS) <= 0.01) return;

            moveConnectPoint(changeStation);

            if (haltung != null)
            {
                GeoPoint p1;
                // The direction runs from reach start to reach end. Each polygon point from index
                // 1 on is shifted by deltaS along it, so the connection slides parallel to the
                // reach, and a negative deltaS shifts it the other way.
                double windU = GeoTool.Get().PointDirection(haltung.Haltungsanfang, haltung.Haltungsende);
                for (int i = 1; i < pipeAxis3D.PipePolygon.Count; i++)
                {

                    p1 = new GeoPoint();
                    GeoTool.Get().CalculatePointVector(pipeAxis3D.PipePolygon[i], deltaS, windU, ref p1);
                    ((GeoPoint)pipeAxis3D.PipePolygon[i]).set(p1);


                }

                // The text block is rebuilt after the polygon changed.
                setTextBlock();
            }


        }



        public bool setNewBranch(bool isRectAngle, out string mssg)
        {

            mssg = "";

            // Without a parent reach no fitting can be chosen, because its width is the first
            // search key.
            if (haltung == null) { mssg = "Kein Haltung vorhanden"; return false; }





            double locWA, locOffsetE;
            double locbreite = haltung.Breite;





            // The fitting is searched by reach width, own diameter, material and shape. The found
            // angle and end offset are returned through out parameters.
            Guid locBranchGUID = WeldeLin.Get().getBranchByValues(
                                    locbreite,
                                    durchmesser,
                                    material,
                                    isRectAngle,
                                    out locWA, out locOffsetE);




            // Guid.Empty means no fitting matched. In that case abzweig keeps its previous value.
            if (locBranchGUID != Guid.Empty)
            {
                // The new branch links back to this connection and takes the side from isLeft,
                // which setLocalCoord updates.
                abzweig = new PipeBranch(locWA, isRectAngle);
                abzweig.conn = this;
                abzweig.IsLeft = isLeft;
                abzweig.myID = locBranchGUID;
                abzweig.OffsetE = locOffsetE;
                
                return true;


            }
            else
            {

                // The shape word goes into the message only: Kreuz for rectangular and Scheitel
                // otherwise.
                string locStr = "Kreuz";
                if (!isRectAngle) locStr = "Scheitel";


                mssg = string.Format("Für die Kombination aus:\n \t Haltungsbreite: {0:F2} [m]\n \t Abzweig Durchmesser: {1} [mm]\n \t Abzweig Material: {2}\n \t Abzweigform: {3}\n konnte kein passender Anschlußkörperpfad ausfindig gemacht werden," + Environment.NewLine, locbreite, durchmesser, material, locStr);



                return false;



            }


        }


        public bool iAmOnLeftSide(GeoPoint testP)
        {
            if (haltung != null)
            {
                // A reach without axis vertices is treated as the straight line from start to end.
                // Otherwise the side is tested against the reach segment closest to testP.
                if (haltung._PipeAxis.VertexList.Count == 0)
                {
                    return GeoTool.Get().GetIsLeftSide(haltung.Haltungsanfang, haltung.Haltungsende, testP);
                }
                GeoLine locL = haltung.getClosesdSegment(testP);
                return GeoTool.Get().GetIsLeftSide(locL.SP, locL.EP, testP);
            }
            // Without a parent reach the answer is false.
            return false;
        }







        #endregion gets, sets and property thingy


        #region sisection drawing

        public void setLocalCoord(double xOffset)
        {
            // The local section uses the station relative to the reach's pipe start. Example:
            // Station 25 with RohrAnfangStation 5 puts pAlokal at (xOffset, 20). haltung is
            // dereferenced here without a null check, so callers must check it first.
            pipeStation = Station - haltung.RohrAnfangStation;
            pAlokal = new GeoPoint(xOffset, pipeStation);
            pElokal = null;


            // lokale Eigenschaften



            GeoPoint tempP = pipeAxis3D.GetFirstAfterConnPoint();

            if (tempP != null)
            {

                // The first segment's direction minus the reach direction gives the connection
                // angle relative to the reach, which is the angle used in the local section.
                double locDir = GeodeticTools.GetDirectionAngle(pipeAxis3D.ConnectingPoint, tempP);

                // Haltungswinkel im Polarkoordinatenystem
                double locHaltungsWinkel = GeodeticTools.GetDirectionAngle(haltung.Haltungsanfang, haltung.Haltungsende);
                // Haltungswinkel im lokalen Schnitt (Also und Front zum Kanal schaut) ist der invertierte Winkel,
                double locwinUL = GeodeticTools.AddToDirectionAngle(locDir, locHaltungsWinkel * -1.0);







                // Distanz zwischen den jeweiligen Endpunkten
                double locDis = GeoTool.Get().PointDistance(pipeAxis3D.ConnectingPoint, tempP);


                // isLeft is updated here as a side effect, and setNewBranch later copies it into a
                // new branch.
                isLeft = pipeAxis3D.iAmOnLeftSide(haltung, tempP);


                // pAlokal

                if (isLeft)
                {

                    // pElokal lies at the 2D length of the first segment from pAlokal, along the
                    // relative angle.
                    pElokal = GeodeticTools.GetNewPointByDirectionAndAngle(pAlokal, locDis, locwinUL);


                }
                else
                {
                    // die Haltung ist breiter, man muß also den Aushub an das andere ende des Anschlußkanals versetzen
                    pAlokal.X += this.Haltung.BreiteM;



                    // On the right side pAlokal has first been moved by the reach width BreiteM,
                    // so the line starts at the far side of the reach.
                    pElokal = GeodeticTools.GetNewPointByDirectionAndAngle(pAlokal, locDis, locwinUL);

                }






            }
            else
            {


                // The user is only informed. pAlokal stays set and pElokal stays null.
                DialogResult res = garvotorMessageBox.ShowMessage("Anschlussleitung hat keinen Anfang");
            }

        }


        public void resetTempvalues()
        {

            // Clearing both points makes the next drawMeLocal recompute them.
            pAlokal = null;
            pElokal = null;



        }

        public void drawMeLocal(graphicDataSourceModule GDS, double xOffset)
        {

            if (haltung != null)
            {
                // The points are computed only once until resetTempvalues runs, so a changed
                // xOffset has no effect before that.
                if (pAlokal == null) setLocalCoord(xOffset);


            }
            else return;

            // The section is a single line from pAlokal to pElokal.
            GDS.GL.AddLine2D(pAlokal, pElokal, 0.01);


        }


        #endregion sisection drawing


        #region userInterfaceStuff

        #region userformula


        /// <summary>
        /// additional formulas
        /// </summary>
        /// <returns></returns>
        public override PropertyList GetPropertyList()
        {

            // The base properties come first, followed by one formula entry for each user variable
            // in the connection list, with its type name, description and global type as filter.
            PropertyList returnObj = base.GetPropertyList();


            UserDefinedFormulaContainer.SingleFormula myChildProp = null;

            foreach (userVarBase jumpVar in userFormulaTools._Instance.userVarListConn)
            {


                myChildProp = new UserDefinedFormulaContainer.SingleFormula();

                myChildProp.Name = jumpVar.getTypeName();
                myChildProp.Comment = jumpVar.description;
                myChildProp.FilterObj = jumpVar.globalType;


                returnObj.ListOfProperties.Add(myChildProp);



            }



            return returnObj;


        }

        public override PropertyList CreatePropertyListWithValues()
        {
            PropertyList locProps = base.CreatePropertyListWithValues();
            foreach (PropertyBase jProp in locProps.ListOfProperties)
            {


                // Property names are mapped to connValues. Any value other than menge is filled
                // from getPropertyValue.
                connValues locVal = userFormulaTools._Instance.getConnValFromString(jProp.Name);
                if (locVal != connValues.menge)
                {
                    jProp.SetValue(getPropertyValue(locVal));
                }
                else
                {
                    QtoTypes mType;
                    // Names of menge entries are parsed as QtoTypes. A name that does not parse
                    // keeps the value set by the base class.
                    if (Enum.TryParse(jProp.Name, out mType))
                    {
                        jProp.SetValue(getMassByType(mType, ""));
                    }


                }
            }
            return locProps;
        }


        public string getPropertyValue(connValues val)
        {
            // Unhandled values, and the reach and end manhole cases when that object is null,
            // return the empty string.
            string rStr = "";
            switch (val)
            {

                case connValues.auflagerstaerke:
                    // This case and the next use plain ToString, while most other cases format
                    // with three decimals.
                    rStr = AuflagerStaerke.ToString();
                    break;
                case connValues.grabenbreite:
                    rStr = getMidWidth().ToString();
                    break;
                case connValues.haltungslaenge:
                    rStr = GetHaltungslaengeAsStr();
                    break;
                case connValues.rohrlaenge2D:
                    rStr = GetRohrlaenge2DAsStr();
                    break;
                case connValues.rohrlaenge3D:
                    rStr = GetRohrlaenge3DAsStr();
                    break;
                case connValues.rohrlaengeGem:
                    rStr = garvotorFormat.format(LengthManualTotal, 3);
                    break;
                case connValues.rohrlaenge2Dpri:
                    rStr = garvotorFormat.format(Length2DPrivat, 3);
                    break;
                case connValues.rohrlaenge2Dpub:
                    rStr = garvotorFormat.format(Length2DPublic, 3);
                    break;
                case connValues.rohrlaenge3Dpri:
                    rStr = garvotorFormat.format(Length3DPrivat, 3);
                    break;
                case connValues.rohrlaenge3Dpub:
                    rStr = garvotorFormat.format(Length3DPublic, 3);
                    break;
                case connValues.rohrbreite:
                    rStr = garvotorFormat.format(DurchmesserM, 3);
                    break;
                case connValues.wandstaerkeSohle:
                    // The wall thickness is divided by 1000 before formatting. Example: 150
                    // becomes 0.150.
                    rStr = garvotorFormat.format((Wandstaerke / 1000.0), 3);
                    break;
                case connValues.wandstaerkeHaltung:
                    if (Haltung != null) rStr = garvotorFormat.format((Haltung.WandstaerkeKaempfer / 1000.0), 3);
                    break;
                case connValues.rohrbreiteHaltung:
                    if (Haltung != null) rStr = garvotorFormat.format(Haltung.BreiteM, 3);
                    break;
                case connValues.wandstaerkeEndSchacht:
                    if (endManhole != null) rStr = garvotorFormat.format(endManhole.Wandstaerke, 3);
                    break;
                case connValues.durchmesserEndSchacht:
                    if (endManhole != null) rStr = garvotorFormat.format(endManhole.BasisDurchmesser, 3);
                    break;
                case connValues.arbeitsraumEndSchacht:
                    if (endManhole != null) rStr = garvotorFormat.format(endManhole.Arbeitsraum, 3);
                    break;
                case connValues.tiefeEndSchacht:
                    rStr = garvotorFormat.format(PipeAxis3D.endPointDepth, 3);
                    break;
                case connValues.anzahlKnicke:
                    rStr = PipeAxis3D.innerPointCounter.ToString();
                    break;

            }

            return rStr;

        }

        #endregion userformula

        #region mengenausgabe


        public override string GesamtAushubAsStr(string filterOZ, QtoTypes mType)
        {

            // Sums only the Aushub type of the excavation list, filtered by filterOZ.
            return getMengensummeByList(AushubObjekte, QtoTypes.Aushub, filterOZ);

        }
        public override string GesamtVerbauAsStr(string filterOZ)
        {

            return getMengensummeByList(VerbauObjekte, QtoTypes.Verbau, filterOZ);

        }
        public override string GesamtVerfuellungAsStr(string filterOZ)
        {

            return getMengensummeByList(VerfuellObjekte, QtoTypes.Verfuellung, filterOZ);

        }
        public override string GesamtAuflagerAsStr(string filterOZ)
        {

            // Auflager and Ummantelung are both read from the fill list and told apart by quantity
            // type.
            return getMengensummeByList(VerfuellObjekte, QtoTypes.Auflager, filterOZ);

        }
        public override string GesamtUmmantelungAsStr(string filterOZ)
        {

            return getMengensummeByList(VerfuellObjekte, QtoTypes.Ummantelung, filterOZ);

        }



        public override string GesamtBodenabfuhrAsStr(string filterOZ)
        {

            double val = 0;
            // Without a Bodenabfuhr object the result is 0.
            if (bodenabfuhr != null)
            {
                val = bodenabfuhr.getTotalvalue(filterOZ);

            }

            return garvotorFormat.format(val, 3);
        }

        public override string GesamtBodenaustauschAsStr(string filterOZ)
        {

            return getMengensummeByList(AushubObjekte, QtoTypes.Bodenaustausch, filterOZ);

        }

        public override string GesamtBodenaustauschEinbauAsStr(string filterOZ)
        {

            return getMengensummeByList(VerfuellObjekte, QtoTypes.BodenaustauschEinbau, filterOZ);
        }

        /// <summary>
        /// Hausanschlüsse haben nur eine Leitungszone
        /// </summary>
        /// <returns></returns>
        public override string GesamtLeitungszoneAsStr(string filterOZ)
        {
            // The pipe zone is bedding plus encasement from the fill list, summed as numbers and
            // formatted once. Example: 0.8 and 1.25 give 2.05.
            return garvotorFormat.format(getMengensummeByListAsVal(VerfuellObjekte, QtoTypes.Auflager, filterOZ) + getMengensummeByListAsVal(VerfuellObjekte, QtoTypes.Ummantelung, filterOZ), 3);
        }



        public override string GesamtOberbauAsStr(string filterOZ, QtoTypes mType)
        {

            double retVal = 0.0;
            // Old pavement is summed from the excavation list and new pavement from the fill list.
            // Any other type gives 0.
            switch (mType)
            {
                case QtoTypes.Oberbau_Asph_alt:
                case QtoTypes.Oberbau_FSS_alt:
                    retVal = getMengenSummen(AushubObjekte, mType, filterOZ);
                    break;
                case QtoTypes.Oberbau_Asph_neu:
                case QtoTypes.Oberbau_FSS_neu:
                    retVal = getMengenSummen(VerfuellObjekte, mType, filterOZ);
                    break;
                default:
                    break;
            }


            return garvotorFormat.format(retVal, 3);
        }



        public override string GesamtPlanumAsStr(string filterOZ)
        {
            double retVal = 0.0;
            double distance = 0.0;
            double dZ = 0.0;

            if (quantityStationListFill != null)
            {
                // Each pair of neighbouring stations adds its sloped length times the width at the
                // first station. Example: stations 0 and 4 with elevations 100 and 103 give length
                // 5, and width 1.2 adds 6.0. With fewer than two entries the result is 0.
                for (int i = 0; i < quantityStationListFill.Count - 1; i++)
                {
                    distance = quantityStationListFill[i + 1].station - quantityStationListFill[i].station;
                    dZ = quantityStationListFill[i + 1].PitElevation - quantityStationListFill[i].PitElevation;




                    distance = Math.Sqrt(distance * distance + dZ * dZ);

                    retVal += distance * quantityStationListFill[i].totalWidth;
                }
            }
            return garvotorFormat.format(retVal, 3);


        }



        public override string GesamtRohrAsStr(string filterOZ)
        {

            return GetRohrlaenge3DAsStr();
        }

        public override string GesamtVerfuellungErsatzAsStr(string filterOZ)
        {
            // This quantity is always empty for a house connection.
            return "";
        }

        public override string GesamtWasserhaltungAsStr(string filterOZ)
        {
            // Dewatering reports the same value as the 3D pipe length string.
            return GetRohrlaenge3DAsStr();
        }



        double getMengensummeByListAsVal(List<VolumenObjektSewer> volList, QtoTypes mT, string filterOZ)
        {


            // Unformatted sum, used where several sums are added before formatting.
            return getMengenSummen(volList, mT, filterOZ);
        }

        string getMengensummeByList(List<VolumenObjektSewer> volList, QtoTypes mT, string filterOZ)
        {


            return garvotorFormat.format(getMengenSummen(volList, mT, filterOZ), 3);
        }



        public override string getGrabenbreiteAsStr()
        {
            return garvotorFormat.format(haGrabenbreite, 3);

        }

        public override string GetHaltungslaengeAsStr()
        {

            return garvotorFormat.format(HaLaenge2D, 3);


        }

        public override string GetRohrlaenge2DAsStr()
        {
            return garvotorFormat.format(HaLaenge2D, 3);


        }

        public override string GetRohrlaenge3DAsStr()
        {

            // The 3D length comes from SiginficantLengthTotal, not from the 2D length used by the
            // two methods above.
            return garvotorFormat.format(SiginficantLengthTotal, 3);


        }




        public double getMengenSummen(List<VolumenObjektSewer> mengenListe, string filterOZ)
        {
            double retVal = 0.0;
            // Each list item is cast to getMengenWert by the foreach. An item that does not
            // implement it throws InvalidCastException.
            foreach (getMengenWert jumpVol in mengenListe)
            {
                // This overload sums each item's total without a quantity type, using only
                // filterOZ.
                retVal += jumpVol.getTotalvalue(filterOZ);
            }
            return retVal;
        }


        public double getMengenSummen(List<VolumenObjektSewer> mengenListe, QtoTypes mType, string filterOZ)
        {
            double retVal = 0.0;
            foreach (getMengenWert jumpVol in mengenListe)
            {
                retVal += jumpVol.getTotalvalue(mType, filterOZ);
            }
            return retVal;
        }



        #endregion mengenausgabe





        #endregion userInterfaceStuff


        #region pipeInputOthers


        /// <summary>
        /// sets the end point of the house connection by segment length and angle
        /// </summary>
        public void calcPointByHour(double segmentLength, double soilZ, double diffAngle, double bottomVal, vertexType vTypeLoc, connectorCaptureModeAngle cma, bool isEndpoint, bool setFormSt)
        {

            // für die Rückgabe im Property Window
            captureAngle = diffAngle;
            // The angle and the capture modes are stored so the property window can show how the
            // point was entered.
            captureMode = connectorCaptureMode.length;
            captureModeAngle = cma;

            // The station for the new point comes from the segment length. The reach computes the
            // end point from length and angle before the axis adds or updates it.
            double locStation = PipeAxis3D.getNewStationNotEnd(segmentLength);


            bool isVertex = PipeAxis3D.addOrUpdateEndPoint(Haltung.calcEndPointByLengthAndAngle(this, segmentLength, null, diffAngle), soilZ, bottomVal, locStation, vTypeLoc, 0.0);


            // The end elevation is set after the point is added. Once it is above -998,
            // testOffsetAndDist starts recomputing abstand and versatz.
            HoeheSohleEnde = PipeAxis3D.getEndElevation(bottomVal, soilZ, segmentLength, vTypeLoc);

        }




        public double createPerpendicular(GarvotorHaltung locPipe, double x, double y, double offset, double slope, bool is45Dregree, out connVertex kink)
        {
            kink = null;
            GeoPoint perPointLoc;

            // perPointLoc receives the foot point of (x, y) on locPipe, and locStation is its
            // station.
            double locStation = locPipe.getPerpendicularStation(new GeoPoint3D(x, y, 0), out perPointLoc);
            if (is45Dregree)
            {
                // With the 45 degree option the returned station is moved back by offset.
                locStation = locStation - offset;

                GeoPoint3D move45StartPoint = new GeoPoint3D();

                // The kink lies on the line from (x, y) toward the foot point, short of it by
                // offset plus half the outer width. Example: foot distance 6, offset 1 and width
                // 0.4 give 4.8.
                double dist = GeoTool.Get().CoordDistance2D(perPointLoc.X, perPointLoc.Y, x, y) - offset -
                    locPipe.AussenBreiteInM / 2.0;

                double windU = GeoTool.Get().CoordDirection(x, y, perPointLoc.X, perPointLoc.Y);

                bool bLoc = GeoTool.Get().CalculatePointVector(new GeoPoint(x, y), dist, windU, ref move45StartPoint);
                if (pipeAxis3D.innerPointCounter > 0)
                {
                    // If the axis already has inner points, the user must agree to delete them.
                    // Declining returns 0 and leaves the axis unchanged.
                    if (MessageBox.Show("Please notice, but this points causes a deletions of points since the last manhole. To make correction work correct" + Environment.NewLine +
                        "offset slope and, and if you want 45° Node. Press Yes if all points are to be deleted till manhole opening", "Hint", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) pipeAxis3D.deleteFirstPoint();
                    else return 0;

                }
                kink = new connVertex(move45StartPoint.X, move45StartPoint.Y, 0.0);

                // The kink station is offset divided by sin 45 degrees. Example: offset 1 gives
                // 1.414.
                kink.vStation = offset / Math.Sin(Math.PI / 4.0); // derivation number

                kink.vSource = new vertexSource(offset, offset, slope, vertexType.slope);
                addPolyVertex(kink, slope, false);

            }


            // The connector point is placed at the foot point with z 0. When no foot point is
            // found, the connector point is left as it was.
            if (perPointLoc != null)
            {
                bool bLoc = pipeAxis3D.addOrUpdateConnectorPoint(new GeoPoint3D(perPointLoc.X, perPointLoc.Y, 0), 0.0);


            }



            return locStation;
        }


        public void refreshStationAndLength2D()
        {
            // The length is reset to 0 because the axis method accumulates into it by reference.
            haLaenge2D = 0;
            pipeAxis3D.refreshStationAndGetLength2D(ref haLaenge2D);

        }






        /// <summary>
        /// returns the angle to the user defined offset if dist changes
        /// </summary>
        /// <param name="dist"></param>
        /// <param name="locOffset"></param>
        /// <returns></returns>
        double getAngleByDistAndOffset(double dist, double locOffset)
        {


            // The angle is atan(-dist / offset), then moved into a full circle. Example: dist 1
            // and offset 1 give -pi/4, which becomes 7pi/4 because offset is not negative and dist
            // is positive. A negative offset adds pi instead.
            double windU = Math.Atan(dist * -1 / locOffset);

            if (locOffset < 0) windU = Math.PI + windU;
            else if (dist > 0) windU = Math.PI * 2 + windU;

            return windU;
        }



        #endregion




        #region Path


        public vertexType getVertexType()
        {

            // Maps the height mode of MidPointBuffer to the matching vertex type. Any mode not
            // listed falls back to interpol.
            switch (MidPointBuffer.hMode)
            {



                case heightMode.interpol:
                    return vertexType.interpol;


                case heightMode.depth:
                    return vertexType.depth;

                case heightMode.height:
                    return vertexType.elevation;

                case heightMode.slope:
                    return vertexType.slope;


            }

            return vertexType.interpol;

        }



        #endregion Path







    }

 




}
