/*
 * Draws the sewer network into a graphics layer, builds the strand tree, and turns pit shapes into
 * merged cut outlines. Visualize and VisualizeConnectorLinks set azPen.Color before each draw call
 * and restore it to tempSewerCol afterwards. startCreateNet clears strangListe and resets the
 * pipes' isAlreadyFound flags before CreateNetTree, and the cut methods then walk strangListe
 * strand by strand. write2DConnctedCurve builds each pipe's pitShape from the manhole shapes and
 * the pipe's ground and left lines, then hands the result to mergePolyLines. mergePolyLines joins
 * these per-pipe outlines into one polyline per start strand, which becomes either a cut record or
 * the trench bottom.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using System.Windows.Forms;
using lorlaZa;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Printing;
using fennoNor;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        #region network
        /// <summary>
        /// Redraws every manhole, pipe and connector into the cleared PGL layer, asking
        /// GetAzVisualColor for each object's pen colour. The same counter is passed by ref to
        /// every one of those calls, and its final value is shown in a message after the redraw.
        /// </summary>
        public void Visualize()
        {
            var pgl = GC.PGL;
            pgl.Clear();

            // Starts at zero and is only changed inside GetAzVisualColor; the message at the end
            // formats it into the language text.
            int cntAzIgn = 0;

            foreach (var manhole in dictManholes.Values)
            {
                azPen.Color = GetAzVisualColor(manhole, ref cntAzIgn);
                drawStandardManhole(pgl, manhole, true, true, true, System.Drawing.Color.Gray, false);
            }
            foreach (var pipe in dictPipes.Values)
            {
                azPen.Color = GetAzVisualColor(pipe, ref cntAzIgn);
                drawStandardPipe(pgl, pipe, true, true);
            }

            foreach (var connector in dictConnectors.Values)
            {
                azPen.Color = GetAzVisualColor(connector, ref cntAzIgn);
                DrawConnctorUnderConstruction(pgl, connector, true, false);
            }
            // Puts the pen back to the sewer colour, so later drawing does not inherit the colour
            // of the last connector.
            azPen.Color = tempSewerCol;
            GC.RedrawAll();

            garvotorMessageBox.ShowMessage(string.Format(GARVOTORLanguage.Instance.EinschraenkenKanalliste, cntAzIgn), LanguageResources.hinweisLabel1, null);
        }
        /// <summary>
        /// Removes the layer itself, whereas Visualize and VisualizeConnectorLinks only clear its
        /// contents.
        /// </summary>
        public  void VisualizeClear()
        {
            GC.RemovePGL();
            GC.RedrawAll();
        }
        /// <summary>
        /// Shows one connector together with its parent connector, its pipe and its manhole in the
        /// cleared PGL layer. Each linked object is drawn only when its reference is set, so a
        /// connector without links shows on its own.
        /// </summary>
        public void  VisualizeConnectorLinks(GarvotorHausanschluss  connector)
        {
            var pgl = GC.PGL;
            pgl.Clear();

           
            // The pen is green while these objects are drawn and is restored to tempSewerCol
            // before the redraw.
            azPen.Color = System.Drawing.Color.Green;
            DrawConnctorUnderConstruction(pgl, connector, true, false);
            if (connector.ParentConnector != null)
            {
                DrawConnctorUnderConstruction(pgl, connector.ParentConnector , true, false);
            }
            if (connector.Haltung != null)
            {
                drawStandardPipe (pgl, connector.Haltung, true, true);
            }
            if (connector.ConnectedManhole != null)
            {
                drawStandardManhole(pgl, connector.ConnectedManhole, true, true, true, System.Drawing.Color.Gray, false);
            }

            azPen.Color = tempSewerCol;
            GC.RedrawAll();
        }
  
        /// <summary>
        /// Rebuilds the strand list from scratch and can optionally show it in a list dialog.
        /// </summary>
        public  void startCreateNet( bool showResultDialog)
        {
            strangListe.Clear();

            // Resets the flag on every pipe first, so flags set by an earlier run do not carry
            // over into this tree build.
            foreach (var p in dictPipes.Values)
            {
                p.isAlreadyFound = false;
            }

            CreateNetTree();

            if (showResultDialog)
            {
                // The dialog lists the deepest manhole first. It then gives, for each strand, a
                // start marker, the strand number counted from 1, and the numbers of its pipes in
                // list order.
                frmNetListDevEx frm = new frmNetListDevEx();
                frm.addItem(LanguageResources.deepestSchacht + deepestManhole.Nummer );

                int i = 0;

                GarvotorHaltung hn = null;
                foreach (var st in strangListe)
                {
                    ++i;
                    frm.addItem(LanguageResources.strangbeginn);
                    frm.addItem(LanguageResources.strang + i.ToString());

                    for (int j = 0; j < st.haltungsliste.Count; j++)
                    {
                        hn = st.haltungsliste[j];
                        frm.addItem(LanguageResources.haltung + hn.Nummer);
                    }
                }

                frm.Show();
            }
        }

       
        #endregion

        #region cut
        /// <summary>
        /// Keys manholes by their object ID string, so a manhole reached from several pipes is
        /// stored only once and later duplicates are ignored.
        /// </summary>
        private void AddManholeToDict(ref Dictionary<string, GarvotorSchacht> tmpDict, GarvotorSchacht s)
        {

            var id = s._ObjectID.ToString();
            if (tmpDict.ContainsKey(id))
            {
                return;
            }
            tmpDict.Add(id, s);
        }

        /// <summary>
        /// Computes bottom pit shapes for manholes with zero cut-back and zero slope, in two
        /// passes. Flags are not reset here, so any manhole already marked as calculated keeps its
        /// existing shape.
        /// </summary>
        public void createAllManholeCutPolylines()
        {
            startCreateNet(false);

            double angle = 0.0;
            GarvotorHaltung linkPipe = null;

            // Collects the manholes at both ends of every strand pipe, for the second pass below.
            Dictionary<string, GarvotorSchacht> dictKnoten = new Dictionary<string, GarvotorSchacht>();

            foreach (WeldeLinstrang strang in this.strangListe)
            {
                for (var i = 0; i < strang.haltungsliste.Count; i++)
                {
                    linkPipe = strang.haltungsliste[i];

                    AddManholeToDict(ref dictKnoten, linkPipe.Manhole1);
                    AddManholeToDict(ref dictKnoten, linkPipe.Manhole2);

                    // The start angle is read for every pipe, but it is only used when Manhole1
                    // still needs a shape and is not fictive.
                    angle = linkPipe.getManholePitAngleStart();
                    if (!linkPipe.Manhole1.isPitCalculated)
                    {
                        if (linkPipe.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                        {
                            linkPipe.Manhole1.calcPitShape(angle, 0, pitShapeTye.bottom, 0);
                            linkPipe.Manhole1.isPitCalculated = true;
                        }
                    }

                    // Only the end manhole of a strand's last pipe is handled here. Other end
                    // manholes are left to the Manhole1 branch of a later pipe or to the second
                    // pass. The fictive check is not applied on this path.
                    if (i == strang.haltungsliste.Count - 1)
                    {
                        //letzte Haltung eines Stranges
                        if (!linkPipe.Manhole2.isPitCalculated)
                        {

                            angle = linkPipe.GetManholePitAngleEnd();
                            linkPipe.Manhole2.calcPitShape(angle, 0, pitShapeTye.bottom, 0);
                            linkPipe.Manhole2.isPitCalculated = true;
                        }
                    }

                }
            }

            // Second pass: any collected, non-fictive manhole still without a shape gets one. The
            // angle comes from the pipe stored in QuantityCalculatedAtPipeLink, measured at that
            // manhole.
            foreach (var s in dictKnoten.Values)
            {
                GarvotorSchacht nextMH = s;
                if (!nextMH.isPitCalculated)
                {
                    if (nextMH.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        linkPipe = nextMH.QuantityCalculatedAtPipeLink;
                        angle = linkPipe.getManholePitAngleByObj(nextMH);
                        nextMH.calcPitShape(angle, 0, pitShapeTye.bottom, 0);
                        nextMH.isPitCalculated = true;
                    }
                }
            }
            
        }

        /// <summary>
        /// Builds each strand pipe's pitShape for the given shape type and cut-back, then merges
        /// the outlines. For any type other than bottom, all manhole flags and cut IDs are cleared
        /// and the net is rebuilt first. For bottom, flags set earlier (for example by
        /// createAllManholeCutPolylines) are kept.
        /// </summary>
        public void write2DConnctedCurve(double cutBack, pitShapeTye type, bool createCutArea)
        {
            if (type != pitShapeTye.bottom)
            {
                foreach (GarvotorSchacht mh in dictManholes.Values)
                {
                    mh.isPitCalculated = false;
                    mh.cutID = "";
                }
                startCreateNet(false);
            }

            GeoObjectPolyline3D plGround = null;
            GeoObjectPolyline3D plLeft = null;
            double angle = 0.0;
            GarvotorHaltung linkPipe = null;
            int posIndexIntersectionGround = 0;
            int posIndexIntersectionLeft = 0;

            int neueposition = 0;

            // Clears the TGL layer and sets its fill and adaptive modes before any shapes are
            // built.
            this.GC.TGL.Clear();
            this.GC.TGL.AddBorderFillModes(true, false);
            this.GC.TGL.AddAdaptiveModesOff();

            foreach (WeldeLinstrang strang in this.strangListe)
            {
                for (var i = 0; i < strang.haltungsliste.Count; i++)
                {
                    linkPipe = strang.haltungsliste[i];

                    if (i == strang.haltungsliste.Count - 1)
                    {
                        //letzte Haltung eines Stranges
                        if (!linkPipe.Manhole2.isPitCalculated)
                        {

                            // The end angle is turned by π and wrapped by TrimAngle before the
                            // manhole shape is built, so the last manhole's shape is oriented from
                            // the opposite side.
                            angle = linkPipe.GetManholePitAngleEnd();
                            angle = GeoTool.Get().TrimAngle(angle + Math.PI);

                            linkPipe.Manhole2.calcPitShape(angle, cutBack, type, linkPipe.Neigung);
                            linkPipe.Manhole2.isPitCalculated = true;

                        }
                    }

                    // Produces the pipe's left and ground lines, which the branches below join
                    // with the manhole shape.
                    linkPipe.calcPitShape(cutBack, out plLeft, out plGround, type);

                    if (!linkPipe.Manhole1.isPitCalculated)
                    {
                        if (linkPipe.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                        {
                            angle = linkPipe.getManholePitAngleStart();

                            linkPipe.Manhole1.calcPitShape(angle, cutBack, type, linkPipe.Neigung);
                            linkPipe.Manhole1.isPitCalculated = true;
                            // Records the strand that first shaped this manhole. mergePolyLines
                            // later uses it to find that strand's cut.
                            linkPipe.Manhole1.otherThread = strang.ToString();
                        }
                        // The pipe starts from a copy of the manhole's shape, so the point edits
                        // below do not change the manhole's own pitShape.
                        if (linkPipe.Manhole1.pitShape != null)
                        {
                            linkPipe.pitShape = linkPipe.Manhole1.pitShape.CreateCopy();
                        }

                        if (linkPipe.pitShape != null)
                        {
                            // Inserts the ground line's intersection into the copied shape and
                            // returns its index; -1 means no intersection was found, and the pipe
                            // number is reported.
                            posIndexIntersectionGround = clsPolygonMerger._Instance.insertIntersectPoint(linkPipe, linkPipe.pitShape, plGround);
                            if (posIndexIntersectionGround == -1)
                            {

                                DialogResult erg = MessageBox.Show( LanguageResources.pipe1 +  linkPipe.Nummer + LanguageResources.pipe2 , LanguageResources.information);
                            }

                            posIndexIntersectionLeft = clsPolygonMerger._Instance.insertIntersectPoint(linkPipe, linkPipe.pitShape, plLeft);
                            if (posIndexIntersectionLeft == -1)
                            {

                                DialogResult erg = MessageBox.Show(LanguageResources.pipe1 + linkPipe.Nummer + LanguageResources.pipe2 , LanguageResources.information);
                            }



                            //Punkte, die in Richtung Startschacht schauen, löschen
                            int endOfBottom = posIndexIntersectionLeft;
                            // Removes the pit-shape points between the ground and left
                            // intersections, which face back toward the start manhole. Each
                            // RemovePoint shifts the following points down one slot, so the point
                            // right after the ground intersection is removed each time and the
                            // range goes as a contiguous block.
                            if (posIndexIntersectionGround < endOfBottom - 1)
                            {
                                // Example: ground intersection at 2 and left intersection at 5.
                                // Index 3 is removed twice (loop j = 3, 4), which drops the old
                                // points 3 and 4. Nothing is removed when the two indices are
                                // adjacent or in reverse order.
                                for (int j = posIndexIntersectionGround + 1; j < posIndexIntersectionLeft; j++)
                                {
                                    linkPipe.pitShape.RemovePoint(posIndexIntersectionGround + 1);
                                    endOfBottom--;
                                }
                            }

                            

                            neueposition = posIndexIntersectionGround;

                            // Splices the ground line in after the ground intersection, skipping
                            // its first point. With 4 ground points, points 1 to 3 land at 3, 4
                            // and 5 in the example above.
                            for (int j = 1; j < plGround.PL.Count; j++)
                            {
                                neueposition = posIndexIntersectionGround + j;
                                linkPipe.pitShape.InsertPoint(plGround.PL[j], neueposition);
                            }

                            // Then adds the left line in reverse over the same index range,
                            // skipping index 0. In the example, points 3, 2 and 1 go to 6, 7 and
                            // 8, so the outline runs out along the ground line and back along the
                            // left line.
                            for (int j = plGround.PL.Count - 1; j > 0; j--)
                            {
                                neueposition++;
                                linkPipe.pitShape.InsertPoint(plLeft.PL[j], neueposition);
                            }

                        }
                        else
                        {
                            // With no manhole shape, the outline is built from the two lines
                            // alone. Ground points 0 to n-1 take positions 0 to n-1, and left
                            // points n-1 down to 0 follow at n to 2n-1.
                            linkPipe.pitShape = new GeoObjectPolyline3D();

                            for (int j = 0; j < plGround.PL.Count ; j++)
                            {
                                neueposition = j;
                                linkPipe.pitShape.InsertPoint(plGround.PL[j], neueposition);
                            }

                            for (int j = plGround.PL.Count - 1; j > -1; j--)
                            {
                                neueposition++;
                                linkPipe.pitShape.InsertPoint(plLeft.PL[j], neueposition);
                            }
                        }
                    }
                    else
                    {
                        // The start manhole already has a shape, so the ground line object itself
                        // becomes the pipe outline. The left line is appended in reverse, and the
                        // first point is added again at the end to close the ring. With 3 ground
                        // points, the left points take positions 3 to 5 and the copy of point 0
                        // goes to 6.
                        linkPipe.pitShape = plGround;
                        neueposition = linkPipe.pitShape.PL.Count - 1;

                        for (int j = plGround.PL.Count - 1; j > -1; j--)
                        {
                            neueposition += 1;
                            linkPipe.pitShape.InsertPoint(plLeft.PL[j], neueposition);
                        }
                        linkPipe.pitShape.InsertPoint(linkPipe.pitShape.PL[0], linkPipe.pitShape.PL.Count);
                    }
                }
            }

            mergePolyLines(type, createCutArea);
        }

        /// <summary>
        /// Walks the strands in order and grows one polyline, hilf, from the pipe outlines. A start
        /// strand ends the previous outline, which for ground with isCreateCutArea becomes a cut,
        /// and then starts a new one. For bottom, each strand's result is stored as grabensohle, so
        /// after the loop it holds the last strand's outline.
        /// </summary>
        private void mergePolyLines(pitShapeTye type, bool isCreateCutArea)
        {
            GeoObjectPolyline3D hilf = null;

            GarvotorSchacht targetknoten = null;
            string lastCutID = "";
            entwTypeList entwsType = entwTypeList.Mischwasser;
            string strangName = "";

            foreach (WeldeLinstrang strang in this.strangListe)
            {
                // Empty strands are skipped, so targetknoten below is always set from the strand's
                // last pipe.
                if (strang.haltungsliste.Count == 0)
                {
                    continue;
                }
                if (strang.isStartStrang)
                {
                    // On the first start strand hilf is still null, and createCutArea does nothing
                    // with a null line. The cut written here uses the ID, type and strand name of
                    // the previous start strand.
                    if (type == pitShapeTye.ground & isCreateCutArea)
                    {
                        createCutArea(hilf, lastCutID, entwsType, strangName);
                    }

                    lastCutID = strang.haltungsliste[0].Manhole1.cutID;
                    entwsType = strang.haltungsliste[0].Manhole1.entwaesserungsType;
                    // addMeToCut returning false means the start manhole already belongs to
                    // another strand's cut. In that case the outline continues from that strand's
                    // cut line instead of starting fresh.
                    bool isSameThread = strang.haltungsliste[0].Manhole1.addMeToCut(strang.ToString());

                    if (isSameThread)
                    {
                        if (strang.haltungsliste[0].Manhole1.pitShape != null)
                        {
                            if (strang.haltungsliste[0].Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                            {
                                hilf = strang.haltungsliste[0].Manhole1.pitShape;
                                
                            }
                            else
                            {
                                // A fictive manhole contributes no shape, so the first pipe's
                                // outline is closed and used as the seed.
                                hilf = strang.haltungsliste[0].pitShape;
                                hilf.Close();
                            }
                        }
                        else
                        {
                            hilf = strang.haltungsliste[0].pitShape;
                            hilf.Close();
                        }
                    }
                    else
                    {
                        //dieser schacht ist schon in einem anderen strang dabei
                        hilf = getCutByThreadName(strang.haltungsliste[0].Manhole1.otherThread);
                        // If no cut carries the owner strand's name, the first pipe's closed
                        // outline is used as the seed instead.
                        if (hilf == null)
                        {
                            hilf = strang.haltungsliste[0].pitShape;
                            bool schlieszen = hilf.Close();
                        }
                        else
                        {
                            // Deletes the last cut whose thread name matches the owner strand,
                            // because its outline goes on growing in hilf. The line is reused, not
                            // copied, so the merge keeps adding to the same polyline.
                            deleteCutByThreadName(strang.haltungsliste[0].Manhole1.otherThread);
                        }
                    }
                }

                foreach (GarvotorHaltung p in strang.haltungsliste)
                {
                    //forward haltung
                    if (strang.isAgainstConstrDirection)
                    {
                        // The argument order depends on isAgainstConstrDirection: here the pipe
                        // outline goes first and the accumulated outline second. The else branch
                        // does the reverse. In both cases the result replaces hilf.
                        bool erfolgreich = clsPolygonMerger._Instance.getMergedPolyline(p.pitShape, hilf, false, out hilf);
                    }
                    else //backward haltung
                    {

                        bool erfolgreich = clsPolygonMerger._Instance.getMergedPolyline(hilf, p.pitShape, false, out hilf);
                        
                    }

                    targetknoten = p.Manhole2;
                }
                // When the network is not in flow direction, the strand's end manhole is merged as
                // well, but only if addMeToCut accepts this strand for it. This uses the
                // singleton's setting, not this instance's.
                if (!WeldeLin.Get().isInFlowDirection && targetknoten.pitShape != null)
                {
                    if (targetknoten.addMeToCut(strang.ToString()))
                    {
                        bool erfolgreich = clsPolygonMerger._Instance.getMergedPolyline(hilf, targetknoten.pitShape, true, out hilf);
                    }
                }

                if (type == pitShapeTye.bottom & hilf != null)
                {
                    WeldeLin.Get().grabensohle = hilf;
                }

                strangName = strang.ToString();
            }

            // Writes the cut for the outline still open after the last strand, since only a
            // following start strand would otherwise emit it.
            if (type == pitShapeTye.ground & isCreateCutArea)
            {
                createCutArea(hilf, lastCutID, entwsType, strangName);
               
            }
            
        }

        /// <summary>
        /// Wraps a merged outline in a new cut record, with an empty _AZ, and adds it. A null
        /// outline creates no cut.
        /// </summary>
        private void createCutArea(GeoObjectPolyline3D plCut, string id, entwTypeList verfahren, string threadName)
        {
            if (plCut != null)
            {
                GARVOTOR_Aufbruch schnitt = new GARVOTOR_Aufbruch();
                schnitt._Line = plCut;
                schnitt.Nummer = id;
                schnitt._AZ = "";
                schnitt.Verfahren = verfahren;
                schnitt.threadName = threadName;
                addCut(schnitt);
            }

        }

        /// <summary>
        /// Returns the line of the first cut in list order whose thread name matches, or null if
        /// none does.
        /// </summary>
        private GeoObjectPolyline3D getCutByThreadName(string threadName)
        {
            foreach (GARVOTOR_Aufbruch auf in listeAufbrueche)
            {
                if (auf.threadName == threadName)
                {
                    return auf._Line;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans from the end and deletes only the last matching cut, returning straight away, so
        /// the loop never reads past a removed entry.
        /// </summary>
        private void deleteCutByThreadName(string threadName)
        {
            for (int i = listeAufbrueche.Count - 1; i > -1; i--)
            {
                if (listeAufbrueche[i].threadName == threadName)
                {
                    delCut(listeAufbrueche[i]);
                    return;
                }
            }
        }
        #endregion
    
        #region OZ-Statistik
        #region labore variable

        /// <summary>
        /// Adds the code and its description only when the code is not yet a key; an existing entry
        /// keeps its first description.
        /// </summary>
        private void addOZtoTestDict(Dictionary<string, string> usedOZ, string OZ, string descr)
        {
            if (usedOZ != null)
            {
                if (usedOZ.ContainsKey(OZ))
                {
                    return;
                }
            }
            else
            {
                usedOZ = new Dictionary<string, string>();
            }

            usedOZ.Add(OZ, descr);
        }
        #endregion
        #endregion
    }
}
