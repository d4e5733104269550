/*
 * Moves a chosen set of a line's vertices onto a line parallel to a picked base segment at a given
 * offset. The caller steps through setSegment (two picked points), setLinie (the line to edit,
 * plus a backup copy), setVertexlist (vertices inside a drawn boundary) and then calculate, while
 * undoCalc restores the line from the backup. The state lives in the public fields, and drawSel
 * previews the segment and the selected vertices as temporary graphics.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using ixderen.PointDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixderen;


namespace zendaZa
{
    public class TC_AlignVertices
    {
        public PickedSegemnt pSeg;
        public CommonDataNamedLine lineToEdit;
        public CommonDataNamedLine lineBackUp;
        public List<CommonDataLineVertex> vertexList;

        public TC_AlignVertices()
        {
        }

        /// <summary>
        /// Both points are picked without free coordinates, so either can be null after a click on
        /// empty space or a cancel; the method still returns true and later steps rely on
        /// pSeg.isOK.
        /// </summary>
        public bool setSegment()
        {
            pSeg = new PickedSegemnt();

            pSeg.StartP = pickPoint(false, "Waehle Startpunkt des Basissegmentes");
            pSeg.EndP = pickPoint(false, "Waehle Endpunkt des Basissegmentes");
            drawSel();

            return true;
        }

        private void drawSel()
        {
            if (pSeg != null)
            {
                if (pSeg.isOK())
                {
                    baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Blue);
                    baseModuleInterface._Instance.GC.TGL.AddLine2D(pSeg.StartP, pSeg.EndP, 0.05);
                }
            }

            if (vertexList != null)
            {
                baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Red);
                foreach (CommonDataLineVertex vertex in vertexList)
                {
                    baseModuleInterface._Instance.GC.TGL.AddPoint2D(vertex.X, vertex.Y, 0.1);
                }
            }

            baseModuleInterface._Instance.GC.RedrawTemp();
        }

        public bool setLinie()
        {  
            lineToEdit = TC_LineEdit3D.pickLine("Auswahl der zu bearbeitenden Linie");
            // Cleared so that vertices gathered for a previously picked line are not moved by
            // calculate.
            vertexList = null;
            if (lineToEdit != null)
            {
                // This copy is the state undoCalc hands to TC_UndoLineEdit.
                lineBackUp = lineToEdit.CreateCopy();
            }

            return true;
        }

        public bool setVertexlist()
        {
            if (lineToEdit == null)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Keine Linie gesetzt", "Hinweis", null);
                return false;

            }

            CommonDataNamedLine borderline = new CommonDataNamedLine();
            // The user draws a boundary into borderline, which needs at least three vertices to
            // enclose an area.
            baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, true, borderline);

            if (borderline == null || borderline.VertexList.Count < 3)
            {
                garvotorMessageBox.ShowMessage("Kein Umring definiert", "Fehler", null);
                return false;
            }

            if (vertexList == null)
            {
                vertexList = new List<CommonDataLineVertex>();
            }
            else
            {
                vertexList.Clear();
            }

            GeoToolInside gtI = new GeoToolInside();
            gtI.AddLine(borderline.CreatePolyline2D());

            // The list holds the line's own vertex objects, so calculate writes straight into
            // lineToEdit.
            foreach (CommonDataLineVertex ver in lineToEdit.VertexList)
            {
                if(gtI.CheckPointInside(ver))vertexList.Add(ver);
            }

            drawSel();
            return true;

        }



        public bool calculate(double newDist)
        {
            if (pSeg == null || !pSeg.isOK())
            {
                garvotorMessageBox.ShowMessage("Zeichnung kann nicht generiert werden – das Segment ist nicht definiert", "Hinweis", null);
                return false;

            }
            if (vertexList == null || vertexList.Count < 1)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Die Vertexliste ist leer.", "Hinweis", null);
                return false;

            }

            GeoPoint iP = new GeoPoint();
            GeoPoint outP = new GeoPoint();
            // Direction of the base segment turned by a quarter turn: the perpendicular along
            // which every vertex is pushed.
            double sDir = GeoTool.Get().PointDirection(pSeg.StartP, pSeg.EndP) + Math.PI / 2.0;
            double dist = 0;
            // For each vertex, the foot point iP on the segment's line is found, and the vertex is
            // placed newDist from it along sDir; X and Y are replaced and Z is kept. With newDist
            // = 2, every selected vertex ends up 2 units from the base line on the same side,
            // keeping its position along it.
            foreach (CommonDataLineVertex pv in vertexList)
            {
                GeoTool.Get().CheckPointOnLineDistance(pSeg.StartP, pSeg.EndP, pv, ref iP, out dist);

                bool flag = GeoTool.Get().CalculatePointVector(iP, newDist, sDir, ref outP);

                pv.X = outP.X;
                pv.Y = outP.Y;
            }
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            return true;
        }

        public bool undoCalc()
        {
            return TC_UndoLineEdit.UndoChange(this.lineToEdit, this.lineBackUp);
        }


        public double getDistance()
        {
            InterfacePointBase sp = pickPoint(false, "Waehle Startpunkt für die Distanzberechnung");
            InterfacePointBase epSeg = pickPoint(false, "Waehle Endpunkt für die Distanzberechnung");

            return GeoTool.Get().PointDistance(sp, epSeg);
        }

        /// <summary>
        /// Only point objects are selectable. A click on empty space gives a GeoPoint rounded to
        /// three decimals only when allowFreePick is true; otherwise the result is null, as it is
        /// on cancel.
        /// </summary>
        public InterfacePointBase pickPoint(bool allowFreePick, string userInfoText)
        {
            InterfacePointBase pickPoint = null;
            graphicInteractiveContext GI = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GI.InitSelection();
            GI.AddSelectionByType(typeof(InterfacePointBase));
            GI.DisplayText(userInfoText);


            InputKind kindInput = GI.InputCoordAndSelect();
            if (kindInput == InputKind.InputSelect)
            {
                pickPoint = (InterfacePointBase)GI.SelectedObject;
            }
            else
                if (kindInput == InputKind.InputCoord && allowFreePick == true)
            {
                pickPoint = new GeoPoint(Math.Round(GI.SelectedCoordX, 3), Math.Round(GI.SelectedCoordY, 3));
            }


            GI.CloseContextOnly();
            return pickPoint;
        }

    }
}
