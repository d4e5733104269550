/*
 * Provides the interactive picking and the label and outline drawing for the sewer graphic. Each
 * picking method opens an interactive context from the sewer module's graphic source and limits
 * selection to given types. It then shows a prompt, waits for a pick, a free coordinate or typed
 * text, closes the context and returns the result by return value or out parameter. Picked pipes,
 * manholes and connectors can be routed on to the grids and the connector edit form. The drawing
 * methods add pipe, connector, crossing and manhole labels and pipe outlines to a display list,
 * and some of them store computed label positions back on the pipe object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using braleVex.weldelinModule.Functions.userControls;
using fennoNor;
using zendaZa;
using DevExpress.XtraEditors.Filtering;
using System.Windows.Forms;
using lorlaZa;
using System.Linq;
using System.Runtime.CompilerServices;
using braleVex.weldelinModule.Functions;
using GeometrieManager;
using talneRa;
using solsaBex;
using System.Linq.Expressions;
using galnono;
using dalbetia;
using torvaRel;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Walks the DA11 links of every manhole, then every pipe, then every connector, comparing
        /// each link's internal reference ID with the GUID of the given GM object. The first match
        /// sets nummer to a message naming the kind and number of the owner and returns false, so a
        /// manhole match is reported even when a pipe also uses the object. True means no link
        /// refers to it, and nummer stays empty.
        /// </summary>
        public bool testGM_obj(solsaBex.garvotor_interface_gmObjectBase gmobj, out string nummer)
        {
            nummer = "";
            foreach (GarvotorSchacht schacht in dictManholes.Values)
            {
                foreach (garvotor_interface_DA11_childCoupleLinkContainer link in schacht.DA11Links)
                {
                    if (link.Link.IF_GetInternalReferenceID() == gmobj.IF_GetGUID())
                    {

                        nummer = ("Schlüssel-GM-Objekt wird verwendet an  Schacht-Nr. " + schacht.Nummer);
                        return false;
                    }
                }
            }
            foreach (GarvotorHaltung pipe in dictPipes.Values)
            {
                foreach (garvotor_interface_DA11_childCoupleLinkContainer link in pipe.DA11Links)
                {
                    if (link.Link.IF_GetInternalReferenceID() == gmobj.IF_GetGUID())
                    {
                        nummer = ("Schlüssel-GM-Objekt wird verwendet an  Haltung-Nr. " + pipe.Nummer);
                        return false;
                    }
                }
            }
            foreach (GarvotorHausanschluss conn in dictConnectors.Values)
            {
                foreach (garvotor_interface_DA11_childCoupleLinkContainer link in conn.DA11Links)
                {
                    if (link.Link.IF_GetInternalReferenceID() == gmobj.IF_GetGUID())
                    {
                        nummer = ("Schlüssel-GM-Objekt wird verwendet an  Anschluss-Nr. " + conn.Nummer);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts either a snapped point object or a free click. A picked point keeps its X, Y and
        /// Z with the flag true. A free coordinate is rounded to three decimals with Z set to 0 and
        /// the flag false, so 12.34567 becomes 12.346. Any other input kind leaves the result null.
        /// </summary>
        public pickPoint pickPoint(string userInfoText, bool cleargrafic = true)
        {
            pickPoint retPoint = null;

            // Adaptive modes on the temporary display list are switched on for the whole pick and
            // off again after the context closes, so both calls must stay paired around the
            // interaction.
            Get().GC.TGL.AddAdaptiveModesOn();

            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(cleargrafic);
            GL.InitSelection();
            GL.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            GL.DisplayText(userInfoText);
            lorlaZa.InputKind retVal = GL.InputCoordAndSelect();
            if (retVal == InputKind.InputSelect)
            {
                solsaBex.InterfacePointBase gp = (solsaBex.InterfacePointBase)GL.SelectedObject;
                retPoint = new pickPoint(gp.X, gp.Y, gp.Z, true);
            }
            if (retVal == InputKind.InputCoord)
            {
                retPoint = new pickPoint(Math.Round(GL.SelectedCoordX, 3), Math.Round(GL.SelectedCoordY, 3), 0, false);
            }
            GL.CloseContextOnly();

            Get().GC.TGL.AddAdaptiveModesOff();

            return retPoint;

        }

        /// <summary>
        /// Returns true with the picked manhole only when the user made a selection that casts to
        /// GarvotorSchacht. Otherwise it returns false, and locManhole stays null.
        /// </summary>
        public bool selManhole(out GarvotorSchacht locManhole)
        {
            bool retVal = false;
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GL.AddSelectionByType(typeof(GarvotorSchacht));
            GL.DisplayText("Nach einem Schacht suchen");
            locManhole = null;

            if (GL.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    locManhole = (GarvotorSchacht)GL.SelectedObject;
                    retVal = true;
                }
                catch
                {
                    return retVal;
                }
            }
            GL.CloseContext();
            return retVal;
        }

        public bool selConnector(out GarvotorHausanschluss locConnector)
        {
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            bool retVal = false;
            GL.AddSelectionByType(typeof(GarvotorHausanschluss));
            GL.DisplayText("Suchen nach einem Hausanschluss");
            // Unlike the manhole and pipe pickers, the out value starts as a fresh empty connector
            // instead of null, so on every false path the caller receives that empty instance.
            locConnector = new GarvotorHausanschluss();
            if (GL.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    locConnector = (GarvotorHausanschluss)GL.SelectedObject;
                    retVal = true;
                }
                catch
                {
                    return retVal;
                }
            }
            GL.CloseContext();
            return retVal;
        }

        /// <summary>
        /// Same pattern as the manhole picker: true and the pipe on a valid selection, false with a
        /// null pipe otherwise.
        /// </summary>
        public bool selPipe(out GarvotorHaltung locPipe)
        {
            bool retVal = false;
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GL.AddSelectionByType(typeof(GarvotorHaltung));
            GL.DisplayText("Nach einer Haltung suchen");
            locPipe = null;
            if (GL.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    locPipe = (GarvotorHaltung)GL.SelectedObject;
                    retVal = true;
                }
                catch
                {
                    return retVal;
                }
            }
            GL.CloseContext();
            return retVal;
        }

        public formstuecke selFormstueck()
        {
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();

            formstuecke retFormstueck = null;
            GL.AddSelectionByType(typeof(formstuecke));
            GL.DisplayText("Nach einem Formstück suchen");
            // A plain object placeholder stands in when nothing was picked. Because the check
            // below compares exact types, the placeholder, or any subclass of formstuecke, yields
            // null.
            object selectedObj = new object();
            if (GL.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    selectedObj = GL.SelectedObject;
                }
                catch
                {
                    return null;
                }
            }
            GL.CloseContext();

            if (selectedObj.GetType().Equals(typeof(formstuecke)))
            {
                retFormstueck = (formstuecke)selectedObj;
            }
            return retFormstueck;
        }

        /// <summary>
        /// Returns the picked supply pipe, or null when nothing was selected or the selection does
        /// not cast to the pipe-pit interface.
        /// </summary>
        public solsaBex.isl_interface_PipePit selSupplyPipe()
        {
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GL.AddSelectionByType(typeof(solsaBex.isl_interface_PipePit));
            GL.DisplayText("Nach einem Versorgungsrohr suchen");
            solsaBex.isl_interface_PipePit retSupplyPipe = null;

            if (GL.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    retSupplyPipe = (solsaBex.isl_interface_PipePit)GL.SelectedObject;

                }
                catch
                {
                    return null;
                }
            }
            GL.CloseContext();
            return retSupplyPipe;
        }

        /// <summary>
        /// funktion zum auswählen verschiedener objekte aus dem grafikfenster zum anzeigen und bearbeiten.
        /// </summary>
        /// <returns></returns>
        public weldelinObjekt SelectSingleObject(bool cleargrafic, SewerObjetsFilterTypes filterTyp = SewerObjetsFilterTypes.all)
        {
            // Runs SelectObjects with multiselect off, so the list holds at most one entry. The
            // first entry is returned, or null when the user picked nothing.
            weldelinObjekt res = null;
            List<weldelinObjekt> retList = SelectObjects(cleargrafic, filterTyp, false);
            if (retList.Count > 0)
            {
                res = retList[0];
            }
            return res;
        }

        /// <summary>
        /// auswahlfunktion für objekte wie leitungen schächte, tunnel und hausanschlüsse
        /// </summary>
        /// <param name="cleargrafic"></param>
        /// <param name="filterTyp"></param>
        /// <param name="multiselect"></param>
        /// <returns></returns>
        public List<weldelinObjekt> SelectObjects(bool cleargrafic, SewerObjetsFilterTypes filterTyp = SewerObjetsFilterTypes.all, bool multiselect = true)
        {

            // The filter decides which of the three object types may be picked. With multiselect
            // on, CollectPickedObj is called repeatedly with no loop body, and the list fills
            // through the ref parameter until some input other than a selection ends the loop.
            // With multiselect off there is exactly one pick attempt, and its result flag is
            // ignored. The context is closed once, after all picks.
            List<weldelinObjekt> retList = new List<weldelinObjekt>();
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(cleargrafic);

            if (filterTyp == SewerObjetsFilterTypes.all)
            {
                GL.AddSelectionByType(typeof(GarvotorHaltung));
                GL.AddSelectionByType(typeof(GarvotorSchacht));
                GL.AddSelectionByType(typeof(GarvotorHausanschluss));
            }
            else if (filterTyp == SewerObjetsFilterTypes.pipes)
            {
                GL.AddSelectionByType(typeof(GarvotorHaltung));
            }
            else if (filterTyp == SewerObjetsFilterTypes.manholes)
            {
                GL.AddSelectionByType(typeof(GarvotorSchacht));
            }
            else if (filterTyp == SewerObjetsFilterTypes.connectors)
            {
                GL.AddSelectionByType(typeof(GarvotorHausanschluss));
            }
            if (multiselect)
            {
                while (CollectPickedObj(GL, ref retList, multiselect)) ;
            }
            else
            {
                bool b = CollectPickedObj(GL, ref retList, multiselect);
            }

            GL.CloseContext();

            return retList;
        }


        /// <summary>
        /// Shows a prompt that depends on isMulti, then waits for one pick. A selection that casts
        /// to weldelinObjekt and is not null is appended to retList. A failed cast is swallowed.
        /// The method returns false only when the input was not a selection, which is what stops
        /// the multi-pick loop.
        /// </summary>
        private bool CollectPickedObj(lorlaZa.graphicInteractiveContext GI, ref List<weldelinObjekt> retList, bool isMulti)
        {
            weldelinObjekt retVal = null;
            if (isMulti)
            {
                GI.DisplayText("Objekt(e) für die Anzeige auswählen (auch mehrfach möglich)");
            }
            else
            {
                GI.DisplayText("Objekt für die Anzeige auswählen");
            }
            // A selection of a non-weldelinObjekt still returns true, so multi-picking goes on.
            if (GI.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    retVal = (weldelinObjekt)GI.SelectedObject;
                    if (retVal != null)
                    {
                        retList.Add(retVal);
                    }
                }
                catch
                {
                    retVal = null;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// normale freie objektselektion wird geöffnet
        /// </summary>
        public bool selectAndShowObject()
        {
            // Clears the graphic, lets the user pick one pipe, manhole or connector, and routes it
            // to the matching display. It returns false when nothing was picked.
            weldelinObjekt retObject = SelectSingleObject(true);
            if (retObject == null)
            {
                return false;
            }
            showSelectedObject(retObject);
            return true;
        }

       /// <summary>
       /// die anzeigefunktion zur anzeige eines einzelnen GarvotorBasisObjektes
       /// </summary>
       /// <param name="garvotorObject">das anzuzeigende objekt</param>
        public void showSelectedObject(weldelinObjekt garvotorObject)
        {
            // Dispatches on the exact runtime type, so subclasses and other types fall through and
            // nothing is shown. A pipe becomes the current pipe in the pipe grid. A manhole
            // becomes the current manhole, and if it has a connector in MassCalculatedAtConn, that
            // connector's editor opens instead of the drain grid. A connector becomes the current
            // connector and opens its editor.
            if (garvotorObject.GetType().Equals(typeof(GarvotorHaltung)))
            {
                kanalUserInterface._Instance.LocPipe = (GarvotorHaltung)garvotorObject;
                pipeMainGrid._Instance.SetCurrentPipe(kanalUserInterface._Instance.LocPipe);
                return;
            }

            if (garvotorObject.GetType().Equals(typeof(GarvotorSchacht)))
            {
                kanalUserInterface._Instance.CurrentManhole = (GarvotorSchacht)garvotorObject;
                if (kanalUserInterface._Instance.CurrentManhole.MassCalculatedAtConn != null)
                {
                    selectConnector(kanalUserInterface._Instance.CurrentManhole.MassCalculatedAtConn);
                    return;
                }
                drainMainGrid._Instance.SetCurrentDrain(kanalUserInterface._Instance.CurrentManhole);
                return;
            }

            if (garvotorObject.GetType().Equals(typeof(GarvotorHausanschluss)))
            {
                kanalUserInterface._Instance.LocConn = (GarvotorHausanschluss)garvotorObject;
                selectConnector(kanalUserInterface._Instance.LocConn);
                return;
            }
        }

        /// <summary>
        /// Makes the connector active in the connector grid before the edit form opens in
        /// AtConnector mode, so the grid and the form refer to the same connector.
        /// </summary>
        private void selectConnector(GarvotorHausanschluss locConn)
        {
            connectorMainGrid._Instance.setActConn(locConn);

            xFrmEditConnector.editConnector(
                    ConnectorConstructionMode.AtConnector,
                    locConn,
                    false);
        }

        /// <summary>
        /// Uses a nested context and returns true only when a text was picked and it is not empty
        /// or whitespace. CR/LF removal runs after the context closes on every path, so the out
        /// text is cleaned even when the result is false.
        /// </summary>
        public bool selectTextAsText(string textToDisplay, out string text)
        {
            lorlaZa.graphicInteractiveContext GL = kanalModuleInterface.GraficSoureSewerModule.CreateCreateInteractiveContextNested();
            bool retVal = false;
            text = "";
            GL.DisplayText(textToDisplay);
            if (GL.SelectText(out text))
            {
                if (!(text.Trim() == String.Empty))
                {
                    retVal = true;
                }
            }
            GL.CloseContextOnly();
            text = dataFunctions.RemoveCRLF(text);
            return retVal;
        }

        public bool selectText(string textToDisplay, out double result)
        {
            // The outer context exists only to supply its data source module to the overload
            // below, which opens its own nested context. The outer one is closed afterwards.
            lorlaZa.graphicInteractiveContext OLD_GL = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();

            bool retVal = selectText(OLD_GL, textToDisplay, out result);
            OLD_GL.CloseContextOnly();

            return retVal;
        }
        /// <summary>
        /// Repeats the prompt until the user either picks a text or cancels. The number is then
        /// parsed from whatever text is present, so a cancel normally ends in a failed parse. On
        /// failure the result is the sentinel -99 and the return value is false.
        /// </summary>
        public bool selectText(lorlaZa.graphicInteractiveContext OLDGIC, string textToDisplay, out double retVal)
        {
            retVal = -99;
            string inputText = "";
            lorlaZa.graphicInteractiveContext GL = OLDGIC.UsedDataSourceModule.CreateCreateInteractiveContextNested();
            do
            {
                GL.DisplayText(textToDisplay);
                if (GL.SelectText(out inputText))
                {
                    break;
                }
                if (GL.IsCancelledByUser())
                {
                    break;
                }
            } while (true);
            GL.CloseContextOnly();
            if (!IF.getDoubleFromText(inputText, out retVal))
            {
                retVal = -99;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Uses the pipe's full label text with the standard pen and brush. When the pipe wants
        /// split text, the full text is divided near its middle word boundary into two lines.
        /// </summary>
        public void drawManualPipeText(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, double x, double y, double textHeightPipe)
        {

            string pipeText = locPipe.getPipeText();
            if (locPipe.IsSplittetText)
            {
                // text zwischen wörtern splitten. - text wird jetzt in teil 1 and 2 zwischen Wort: 
                string pipeText1, pipeText2;
                splitText(pipeText, out pipeText1, out pipeText2);
                drawManualPipeText(GL, locPipe, x, y, textHeightPipe, penStandard, standardBrush, pipeText1,pipeText2);
            }
            else
            {
                drawManualPipeText(GL, locPipe, x, y, textHeightPipe, penStandard, standardBrush, pipeText,"");
            }
        }
        /// <summary>
        /// Like the overload above but with caller-supplied pen and brush. For split text it
        /// divides getPipeTextToSplitt rather than getPipeText.
        /// </summary>
        public void drawManualPipeText(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, double x, double y, double textHeightPipe, Pen locPen, Brush locBrush)
        {
            if (locPipe.IsSplittetText)
            {
                // text zwischen wörtern splitten. - text wird jetzt in teil 1 and 2 zwischen Wort: 
                string pipeText = locPipe.getPipeTextToSplitt();
                string pipeText1, pipeText2;
                splitText(pipeText, out pipeText1, out pipeText2);
                drawManualPipeText(GL, locPipe, x, y, textHeightPipe, locPen, locBrush, pipeText1, pipeText2);
            }
            else
            {
                drawManualPipeText(GL, locPipe, x, y, textHeightPipe, locPen, locBrush, locPipe.getPipeText(), "");
            }
        }

        /// <summary>
        /// Draws a freely placed label at (x, y) plus a thin leader line from the label to the pipe
        /// midpoint. It does nothing when the IsManholeText option is nein.
        /// </summary>
        public void drawManualPipeText(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, double x, double y, double textHeightPipe, Pen locPen, Brush locBrush, string pipeText1, string pipeText2)
        {
            if (_moduleOptions.IsManholeText == WeldeLin.garvotor_Decision.nein)
            {
                return;
            }

            GL.AddPenBrush(locPen, locBrush);

            double yLine = y;
            if (locPipe.IsSplittetText)
            {
                // The stored angle is in radians, and AddText2D gets degrees. For example, π/2
                // becomes 90.
                double winkelPipeText = locPipe._TextAngleFree * 180.0 / Math.PI;
                // The second line is placed 1.2 text heights below the first in the unrotated
                // frame and then rotated about (x, y) by the text angle, so it stays under the
                // first line at any angle. With angle 0, height 0.5 and y 10 it lands at y 9.4.
                GeoPoint pipeText2point = new GeoPoint(x + 0, y - textHeightPipe * 1.2);
                transformationDefinitionMoveRotateScale2D matPipeText2 = new transformationDefinitionMoveRotateScale2D();
                matPipeText2.SetRotation(new GeoPoint(x, y), locPipe._TextAngleFree);
                matPipeText2.Transform(pipeText2point);

                GL.AddText2D(pipeText1, x, y, textHeightPipe, winkelPipeText);
                GL.AddText2D(pipeText2, pipeText2point.X, pipeText2point.Y, textHeightPipe, winkelPipeText);
            }
            else // normaler Text
            {
                GL.AddText2D(pipeText1, x, y, textHeightPipe, locPipe._TextAngleFree * 180.0 / Math.PI);
            }
            // When the pipe midpoint lies below the label, the leader line starts below the text
            // block instead of at its baseline anchor. It drops 1.5 text heights for one line and
            // 2.7 for two lines.
            if (locPipe.MidPoint.Y < y)
            {
                if (locPipe.IsSplittetText)
                {
                    yLine = y - textHeightPipe * 2.7;
                }
                else
                {
                    yLine = y - textHeightPipe * 1.5;
                }
            }
            GL.AddLine2D(x, yLine, locPipe.MidPoint.X, locPipe.MidPoint.Y, 0.01);

        }

        /// <summary>
        /// Labels a kinked pipe along a line through its midpoint in the direction of
        /// _TextAngleKinked. The measured text width is padded by 5%, so a width of 4 gives a line
        /// of 4.2 reaching 2.1 to each side. If the pipe has a manual label position, the manual
        /// label with its leader line is drawn instead. The label end points are written back to
        /// the pipe.
        /// </summary>
        public void drawKinkedPipeText(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, Pen locPen, Brush locBrush)
        {
            if (_moduleOptions.IsManholeText == WeldeLin.garvotor_Decision.nein)
            {
                return;
            }
            string pipeText = locPipe.getPipeText();
            // Both label points must exist before GetPointOnLineBySideOffset fills them through
            // ref below.
            if (locPipe.paKinkedText == null || locPipe.peKinkedText == null)
            {
                locPipe.paKinkedText = new GeoPoint();
                locPipe.peKinkedText = new GeoPoint();
            }

            System.Drawing.SizeF sizeF = GL.MeasureText(_moduleOptions.TextHeightPipe, pipeText);
            double pipeTextLength = sizeF.Width * 1.05;

            // The base points are computed only when missing, so a later change of text length or
            // angle does not move them until they are reset to null.
            if (locPipe.paKinkedTextBase == null || locPipe.peKinkedTextBase == null)
            {
                locPipe.paKinkedTextBase = new GeoPoint();
                locPipe.peKinkedTextBase = new GeoPoint();
                geo.CalculatePointVector(locPipe.MidPoint, pipeTextLength / 2.0, locPipe._TextAngleKinked + Math.PI, ref locPipe.paKinkedTextBase);
                geo.CalculatePointVector(locPipe.MidPoint, pipeTextLength / 2.0, locPipe._TextAngleKinked, ref locPipe.peKinkedTextBase);
            }
            if (HasCoordinates2D(locPipe.Beschriftung))
            {
                drawManualPipeText(GL, locPipe, locPipe.Beschriftung.X, locPipe.Beschriftung.Y, _moduleOptions.TextHeightPipe, penStandard, locBrush);
                // The manual label was drawn with the standard pen, so the caller's pen and brush
                // are set again for whatever is drawn next.
                GL.AddPenBrush(locPen, locBrush);
            }
            else
            {
                // Offsets within 0.0001 count as zero. In that case the label runs exactly on the
                // base line. Otherwise both ends are shifted sideways by TextOffset.
                if (Math.Abs(locPipe.TextOffset) > 0.0001)
                {
                    GeoTool.Get().GetPointOnLineBySideOffset(locPipe.paKinkedTextBase, locPipe.peKinkedTextBase, locPipe.paKinkedTextBase, locPipe.TextOffset, ref locPipe.paKinkedText);
                    GeoTool.Get().GetPointOnLineBySideOffset(locPipe.paKinkedTextBase, locPipe.peKinkedTextBase, locPipe.peKinkedTextBase, locPipe.TextOffset, ref locPipe.peKinkedText);
                }
                else
                {
                    locPipe.paKinkedText = locPipe.paKinkedTextBase.createCopy();
                    locPipe.peKinkedText = locPipe.peKinkedTextBase.createCopy();
                }
                GL.AddTextOnLine2D(pipeText,
                    locPipe.paKinkedText.X, locPipe.paKinkedText.Y,
                    locPipe.peKinkedText.X, locPipe.peKinkedText.Y,
                    _moduleOptions.TextHeightPipe,5, true);
            }
        }

        public void drawNormalPipeText(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, GeoPoint startLeftWall, GeoPoint endLeftWall, GeoPoint startRightWall, GeoPoint endRightWall, Brush locBrush)
        {
            if (_moduleOptions.IsManholeText == WeldeLin.garvotor_Decision.nein)
            {
                return;
            }
            // The label runs along the left wall, shifted sideways by an offset. Without a
            // TextOffset the offset is Breite/2000 + 0.05, so Breite 300 gives 0.2.
            double pipeAngle = geo.CoordDirection(startLeftWall.X, startLeftWall.Y, endLeftWall.X, endLeftWall.Y);
            double offset = 0;
            string pipeText = locPipe.getPipeText();
            System.Drawing.SizeF sizeF = GL.MeasureText(_moduleOptions.TextHeightPipe, pipeText);
            double pipeTextLength = sizeF.Width * 1.05;
            if (locPipe.TextOffset == 0)
            {
                offset = locPipe.Breite / 2000 + 0.05;
            }
            else
            {
                offset = locPipe.TextOffset;
            }

            GeoPoint startLeftOffset = new GeoPoint();
            GeoPoint endLeftOffset = new GeoPoint();
            bool a = GeoTool.Get().GetPointOnLineBySideOffset(startLeftWall, endLeftWall, startLeftWall, offset, ref startLeftOffset);
            bool b = GeoTool.Get().GetPointOnLineBySideOffset(startLeftWall, endLeftWall, endLeftWall, offset, ref endLeftOffset);
            // A non-negligible TextOffsetQuer changes the label line at both ends, passing the
            // value and its negation.
            if (Math.Abs(locPipe.TextOffsetQuer) > 0.0001)
            {
                bool c = GeoTool.Get().LineChangeLength(ref startLeftOffset, ref endLeftOffset, locPipe.TextOffsetQuer, locPipe.TextOffsetQuer * -1);
            }
            // The padded text width is compared with the pipe length. If the text does not fit, it
            // is split into two lines and the wider half decides. If even that does not fit, the
            // label moves off the pipe.
            if (pipeTextLength < locPipe.Haltungslaenge)
            {
                GL.AddTextOnLine2D(pipeText,
                startLeftOffset.X, startLeftOffset.Y,
                endLeftOffset.X, endLeftOffset.Y,
                _moduleOptions.TextHeightPipe, 2, true, true);
            }
            else
            {
                pipeText = locPipe.getPipeTextToSplitt();
                string pipeText1 = "";
                string pipeText2 = "";
                splitText(pipeText, out pipeText1, out pipeText2);
                pipeText = pipeText1 + Environment.NewLine + pipeText2;
                sizeF = GL.MeasureText(_moduleOptions.TextHeightPipe, pipeText1);
                System.Drawing.SizeF sizeF2 = GL.MeasureText(_moduleOptions.TextHeightPipe, pipeText2);
                if ((Math.Max(sizeF.Width, sizeF2.Width) * 1.05) < locPipe.Haltungslaenge)
                {
                    GL.AddTextOnLine2D(pipeText,
                        startLeftOffset.X, startLeftOffset.Y,
                        endLeftOffset.X, endLeftOffset.Y,
                        _moduleOptions.TextHeightPipe, 2, true, true);
                }
                else
                {
                    // When not dragging, a manual label is placed 5 units right of and above the
                    // pipe midpoint, and that position is stored in Beschriftung on the pipe.
                    // While dragging, only the formatted pipe length with " m" is drawn along the
                    // wall.
                    if (!Get().isDragging)
                    {
                        locPipe.Beschriftung.X = locPipe.MidPoint.X + 5;
                        locPipe.Beschriftung.Y = locPipe.MidPoint.Y + 5;
                        drawManualPipeText(GL, locPipe, locPipe.Beschriftung.X, locPipe.Beschriftung.Y, _moduleOptions.TextHeightPipe, penStandard, locBrush);
                    }
                    else
                    {
                        GL.AddTextOnLine2D(
                        fennoNor.garvotorFormat.format(locPipe.Haltungslaenge,2) + " m",
                        startLeftOffset.X, startLeftOffset.Y,
                        endLeftOffset.X, endLeftOffset.Y,
                        _moduleOptions.TextHeightPipe, 2, true, true);
                    }
                }
            }

            
        }

        public void drawQuerung(lorlaZa.localDisplayList GL, GarvotorQuerung lQ)
        {
            GeoPoint startPoint = new GeoPoint();
            GeoPoint endPoint = new GeoPoint();
            GeoPoint textPoint = new GeoPoint();
            startPoint.X = lQ.Rechts;
            startPoint.Y = lQ.Hoch;

            GL.AddColorDef(_moduleOptions.CrossingLineColor, System.Drawing.Color.Black);
            GL.AddBorderFillModes(true, true);
            lorlaZa.displayObjectGroup GROUP = GL.StartGroup(lQ);
            double lineWidth = 0;
            // A configured width near zero means the width follows the crossing diameter, so 400
            // gives 0.4.
            if (Math.Abs(_moduleOptions.CrossingLineWidth) < 0.001)
            {
                lineWidth = lQ.Durchmesser / 1000; //von mm in  Meter  umrechnen
            }
            else
            {
                lineWidth = _moduleOptions.CrossingLineWidth;
            }
            geo.CalculatePointVector(startPoint, 1, lQ.Winkel, ref endPoint);
            bool success = geo.CalculatePointVector(startPoint, 1, lQ.Winkel + Math.PI, ref textPoint);
            GL.AddLine2D(endPoint, textPoint, lineWidth);

            // TextPoint.X equal to 0 means the label has no custom position and sits on the
            // crossing point. Otherwise the label is drawn in black at TextPoint with a line back
            // to the crossing point.
            if (lQ.TextPoint.X == 0)
            {
                GL.AddText2D(lQ.Bezeichnung + " / " + lQ.Station, lQ.Rechts, lQ.Hoch,  _moduleOptions.TextHeightCrossing, ((lQ.Winkel * 180.0) / Math.PI));
            }
            else
            {
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
                GL.AddText2D(lQ.Bezeichnung + " / " + lQ.Station, lQ.TextPoint.X, lQ.TextPoint.Y, _moduleOptions.TextHeightCrossing, ((lQ.Winkel * 180.0) / Math.PI));
                GL.AddLine2D(lQ.Rechts, lQ.Hoch, lQ.TextPoint.X, lQ.TextPoint.Y, _moduleOptions.LineWidthCrossroad);
            }

            GL.StopGroup();
        }
        
        public void drawManualConnectorText(lorlaZa.localDisplayList GL, GarvotorHausanschluss locConn, double x, double y)
        {
            drawManualConnectorText(GL, locConn, x, y, penStandard, standardBrush);
        }
        /// <summary>
        /// Draws the connector label at (x, y) at its stored angle converted to degrees, with a
        /// leader line to where the text line cuts the connector's pipe axis. The start of the line
        /// drops 1.5 text heights when that cut point lies below the label. No text option is
        /// checked here.
        /// </summary>
        public void drawManualConnectorText(lorlaZa.localDisplayList GL, GarvotorHausanschluss locConn, double x, double y, Pen linePen, Brush TextBrush)
        {
            GL.AddPenBrush(linePen, TextBrush);

            double yLine = y;
            double pipeTextAngle = locConn.beschriftungWinkelRad * 180.0 / Math.PI;

            GL.AddText2D(locConn._ConnText, x, y, _moduleOptions.TextHeightConnector, pipeTextAngle);

            GeoPoint cutPoint = locConn.PipeAxis3D.getCutPointOfTextline(x, y);
            if (cutPoint.Y < y)
            {
                yLine = y - _moduleOptions.TextHeightConnector * 1.5;
            }
            GL.AddLine2D(x, yLine, cutPoint.X, cutPoint.Y, 0.01);
        }

        /// <summary>
        /// Splits a label into two lines at the word boundary nearest the middle, counting only
        /// word lengths and not spaces. For "DN 300 Beton" (12 characters, half 6), the running
        /// lengths are 2, 5 and 10. Since 10 is 4 past the middle and 5 only 1 short, the last word
        /// moves back, giving " DN 300" and " Beton". Each part gets a leading space per word. If
        /// the middle is never passed, part2 stays empty.
        /// </summary>
        public void splitText(string text, out string part1, out string part2)
        {
            string[] strSplit = text.Split(' ');

            int i = 0;
            int lastPos = 0;
            int countParts = 0;
            part1 = "";
            part2 = "";
            foreach (string strStr in strSplit)
            {
                i += strStr.Length;
                countParts++;
                // Integer division, so a length of 13 gives a half of 6.
                if (i > (text.Length / 2))
                {
                    if ((Math.Abs(i - (text.Length / 2))) <= (Math.Abs(lastPos - (text.Length / 2))))
                    {
                        ///dem aktuellen gefundenen Wort ist der Mittelpunkt des strings am nähesten
                        break;
                    }
                    else
                    {
                        //dem aktuellen gefundenen Wort ist der Mittelpunkt des strings am nähesten, muss aber zurückgerechnet werden
                        countParts--;
                        break;
                    }
                }
                else
                {
                    lastPos = i;
                }
            }
            for (int j = 0; j < countParts; j++)
            {
                part1 = part1 + " " + strSplit[j];
            }
            for (int j = countParts; j < strSplit.Length; j++)
            {
                part2 = part2 + " " + strSplit[j];
            }
            // ESC characters inside words are turned into spaces only after splitting, so they act
            // as non-breaking spaces during the split.
            part1 = part1.Replace('\u001b', ' ');
            part2 = part2.Replace('\u001b', ' ');
        }

        // so findest du darstellung schachtbeschriftung
        public void DrawManholeText(lorlaZa.localDisplayList GL, GarvotorSchacht schacht)
        {
            // Nothing is drawn when manhole text is off. Fictive manholes are also skipped when
            // fictive manhole text is off.
            if (_moduleOptions.IsManholeText == WeldeLin.garvotor_Decision.nein)
            {
                return;
            }
            else if (_moduleOptions.IsFictiveManholeText == WeldeLin.garvotor_Decision.nein)
            {
                if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    return;
                }
            }
            // The manhole's own text block draws itself on the global selection layer and is then
            // registered with the notification manager as connected to its manhole.
            schacht.textBlock.UseGlobalSelectionLayer = true;
			schacht.textBlock.drawObject(GL);
			NotificationObjectManager.AddConnection(schacht.textBlock, schacht);

        }

        /// <summary>
        /// Zeichnet den angegebenen Teil (ab/bis Entwurfstiefe) der Haltung inkl. Rinne (wenn vorhanden)
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="locPipe"></param>
        public void drawPartOfPipe(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe)
        {
            // Uses a fixed blue pen and black brush. The wall coordinates are cut at the station
            // returned by stationAtDeadline for the current _deadLine.
            Brush LBrush = Brushes.Black;
            Pen linePen = new Pen(Color.Blue);
            

            GL.AddPenBrush(linePen, LBrush);
            GeoPoint startLeftWall, endLeftWall, startRightWall, endRightWall;
            locPipe.getPipeCoord(out startLeftWall, out endLeftWall, out startRightWall, out endRightWall, locPipe.stationAtDeadline(_deadLine), false);
            displayObjectGroup GROUP = GL.StartGroup(locPipe);

            GL.AddLine2D(startLeftWall.X, startLeftWall.Y, endLeftWall.X, endLeftWall.Y, 0.05);
            GL.AddLine2D(startRightWall.X, startRightWall.Y, endRightWall.X, endRightWall.Y, 0.05);

            GL.StopGroup();
        }

        /// <summary>
        /// The default clears earlier temporary graphics before drawing.
        /// </summary>
        public void drawTempStandardPipe(GarvotorHaltung locPipe)
        {
            drawTempStandardPipe(locPipe, true);
        }

        /// <summary>
        /// The flag also selects the drawStandardPipe call. Clearing uses the four-argument form,
        /// which passes false as the last argument, and not clearing passes true. Adaptive modes
        /// are off while drawing, and RedrawTemp makes the result visible.
        /// </summary>
        public void drawTempStandardPipe(GarvotorHaltung locPipe, bool clearOldTempGrafic)
        {
            if (clearOldTempGrafic)
            {
                GC.TGL.Clear();
            }
            GC.TGL.AddAdaptiveModesOff();
            if (!clearOldTempGrafic)
            {
                drawStandardPipe(GC.TGL, locPipe, false, true, true);
            }
            else
            {
                drawStandardPipe(GC.TGL, locPipe, false, true);
            }
            GC.RedrawTemp();
        }

        /// <summary>
        /// For a temporary draw, the given list is cleared and magenta is set on the temporary
        /// list. A pipe without a left polyline draws nothing. Each pair of consecutive left
        /// polyline points is paired with the same indices on the right polyline, so n points give
        /// n − 1 parallel segments, and the right polyline needs at least as many points.
        /// </summary>
        public void drawKinkedPipe(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, bool isTemp)
        {
            
            if (isTemp)
            {
                GL.Clear();
                GC.TGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.Black);
            }
            if (locPipe.PolylineLeft == null)
            {
                return;
            }
            GL.AddBorderFillModes(true, false);

            for (int i = 0; i < locPipe.PolylineLeft.PL.Count - 1; i++)
            {
                clsPipeLinePrint._Instance.printParallelLines(GL,
                    
                    new GeoLine(locPipe.PolylineLeft.PL[i], locPipe.PolylineLeft.PL[i + 1]), 
                    new GeoLine(locPipe.PolylineRight.PL[i], locPipe.PolylineRight.PL[i + 1]), 
                    _moduleOptions.LineWidthPipe, locPipe.GetDewateringTypeParent());
            }
        }

        /// <summary>
        /// Forwards with false as the fifth argument.
        /// </summary>
        public void drawStandardPipe(lorlaZa.localDisplayList GL, GarvotorHaltung locPipe, bool isAZ = false, bool isTemp = false)
        {
            drawStandardPipe(GL, locPipe, isAZ, isTemp, false);
        }
    }
}
