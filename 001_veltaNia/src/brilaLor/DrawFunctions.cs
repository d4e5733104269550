/*
 * Builds the drawing for the single stempelfeld instance into the display lists of a
 * graphicControl2D and drives interactive picking on it. iniGrafic must run first, because it
 * fills _GI, GL and TGL, which every other method uses. drawAll and drawGeometry draw the frame,
 * lines, texts, text variables and images held by stempelfeld. drawLine clamps each line into the
 * frame in place and records its points in _PointList. The selection methods open an interactive
 * context, filter candidates through CheckObjectSelection and store the pick in _garvotorObject.
 * selectBasisObject copies that pick to _BasicTempObject, which drawRelativObject uses for its
 * previews.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GeometrieManager;
using lorlaZa;

namespace brilaLor
{
    public class DrawFunctions
    {
        private static DrawFunctions instance;

        /// <summary>
        /// Both lists stay null until iniGrafic runs.
        /// </summary>
        public localDisplayList GL;
        public localDisplayList TGL;

        /// <summary>
        /// Holds the last object picked through selectObject. _BasicTempObject keeps the base
        /// object chosen through selectBasisObject, and it must be a GeoPoint when
        /// drawRelativObject previews a line.
        /// </summary>
        public object _garvotorObject;
        public object _BasicTempObject;

        public lorlaZa.graphicDataSourceModule _GI;

        private Brush brushText = new SolidBrush(Color.Black);
        private Pen penLine = new Pen((Color.Blue));

        public DrawFunctions() { }

        #region Singleton
        /// <summary>
        /// Created lazily on first access without a lock. The selection code goes through this
        /// instance rather than through this.
        /// </summary>
        public static DrawFunctions _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DrawFunctions();
                }
                return instance;
            }
        }
        #endregion

        #region Grafik
        /// <summary>
        /// Sends the module's user text to frmMain through local_GI. It also sets the default modes
        /// and colors: black/blue with a 0.1 line width for GL, and red/blue for TGL.
        /// </summary>
        public void iniGrafic(lorlaZa.graphicControl2D control)
        {
            _GI = control.InitLocalGraphicModule();
            local_GI mein_GI = new local_GI();
            _GI.MainDataSource.GraphicToUserInterface = mein_GI;
            GL = _GI.GL;
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(Color.Black, Color.Blue);
            GL.AddLineWidth(0.1);

            TGL = _GI.TGL;
            TGL.AddBorderFillModes(true, true);
            TGL.AddColorDef(Color.Red, Color.Blue);
        }
        /// <summary>
        /// Does nothing before iniGrafic has run, and any exception thrown while clearing is
        /// swallowed.
        /// </summary>
        public void clearDisplayLists()
        {
            try
            {
                if (_GI != null)
                {
                    GL.Clear();
                    TGL.Clear();
                }
            }
            catch { }
        }
        public void drawAll()
        {
            drawAll(GL, true);
        }
        /// <summary>
        /// Clears both GL and TGL whatever geomList is passed, then refills geomList, redraws the
        /// whole view and zooms to fit.
        /// </summary>
        public void drawAll(localDisplayList geomList, bool withPoints)
        {
            clearDisplayLists();
            geomList.SetNoObjectsToSelectionLayer();
            geomList.AddBorderFillModes(true, false);
            geomList.AddColorDef(Color.Black);
            drawGeometry(geomList, withPoints);
            _GI.RedrawAll();
            _GI.ZoomAll();
        }
        public void drawGeometry(localDisplayList geomList, bool withPoints)
        {
            // A frame with zero height or width draws nothing at all, not even the stored lines,
            // texts or images.
            if (stempelfeld._Instance._Frame._Height == 0 || stempelfeld._Instance._Frame._Width == 0)
            {
                return;
            }
            Brush bText = Brushes.Black;
            Pen _penLine = new Pen(Color.Red);
            drawFrame(geomList, withPoints);
            for (int i = 0; i < stempelfeld._Instance._LineList.Count; i++)
            {
                drawLine(geomList, stempelfeld._Instance._LineList[i], true, stempelfeld._Instance._LineList[i].Thickness, withPoints);
            }
            for (int i = 0; i < stempelfeld._Instance._TextList.Count; i++)
            {
                drawText(geomList, stempelfeld._Instance._TextList[i], stempelfeld._Instance._TextList[i]._Color);
            }
            // Text variables go through the garvotorText overload, so each one must cast to
            // garvotorText.
            for (int i = 0; i < stempelfeld._Instance._TextVariablenList.Count; i++)
            {
                drawText(geomList, (garvotorText)stempelfeld._Instance._TextVariablenList[i], stempelfeld._Instance._TextVariablenList[i]._Color);
            }
            for (int i = 0; i < stempelfeld._Instance._ImageList.Count; i++)
            {
                drawImage(geomList, stempelfeld._Instance._ImageList[i], Color.Transparent);
            }
        }

        public void drawFrame()
        {
            drawFrame(GL, true);
        }
        /// <summary>
        /// Rebuilds the four frame lines on every call, running clockwise from the origin. With
        /// width 100 and height 50 they are (0,0)-(0,50), (0,50)-(100,50), (100,50)-(100,0) and
        /// (100,0)-(0,0). The 0.01 thickness is only stored, and drawing uses _FrameLineWidth.
        /// </summary>
        public void drawFrame(localDisplayList geomList, bool withPoints)
        {
            if (stempelfeld._Instance._Frame._Height <= 0 || stempelfeld._Instance._Frame._Width <= 0)
                return;

            stempelfeld._Instance._Frame._FrameLines.Clear();

            garvotorLine L = new garvotorLine();
            L.SP.X = 0;
            L.SP.Y = 0;
            L.EP.X = 0;
            L.EP.Y = stempelfeld._Instance._Frame._Height;
            L.Thickness = 0.01;
            stempelfeld._Instance._Frame._FrameLines.Add(L);

            L = new garvotorLine();
            L.SP.X = 0;
            L.SP.Y = stempelfeld._Instance._Frame._Height;
            L.EP.X = stempelfeld._Instance._Frame._Width;
            L.EP.Y = stempelfeld._Instance._Frame._Height;
            L.Thickness = 0.01;
            stempelfeld._Instance._Frame._FrameLines.Add(L);

            L = new garvotorLine();
            L.SP.X = stempelfeld._Instance._Frame._Width;
            L.SP.Y = stempelfeld._Instance._Frame._Height;
            L.EP.X = stempelfeld._Instance._Frame._Width;
            L.EP.Y = 0;
            L.Thickness = 0.01;
            stempelfeld._Instance._Frame._FrameLines.Add(L);

            L = new garvotorLine();
            L.SP.X = stempelfeld._Instance._Frame._Width;
            L.SP.Y = 0;
            L.EP.X = 0;
            L.EP.Y = 0;
            L.Thickness = 0.01;
            stempelfeld._Instance._Frame._FrameLines.Add(L);

            geomList.AddBorderFillModes(true, false);

            // Each frame line adds both of its end points to _PointList, which is not cleared
            // here, so each call appends eight points. Markers go on start points only, and since
            // the lines form a closed loop that still covers all four corners.
            foreach (garvotorLine fL in stempelfeld._Instance._Frame._FrameLines)
            {

                geomList.AddLine2D(fL, stempelfeld._Instance._FrameLineWidth);
                geomList.SetConnectedObject(fL);

                stempelfeld._Instance._PointList.Add(fL.SP);
                stempelfeld._Instance._PointList.Add(fL.EP);
                if (withPoints)
                {
                    geomList.AddPoint2D(fL.SP.X, fL.SP.Y, stempelfeld._Instance._pointWidth, stempelfeld._Instance._lineWidth);
                    geomList.SetConnectedObject(fL.SP);
                }
            }
        }
        #endregion

        #region Zeichenfunktionen
        public void drawLine(garvotorLine line)
        {
            drawLine(GL, line);
        }
        public void drawLine(localDisplayList geomList, garvotorLine line)
        {
            drawLine(geomList, line, true, line.Thickness, true);
        }
        public void drawLine(localDisplayList geomList, garvotorLine line, bool drawEndpoint)
        {
            drawLine(geomList, line, drawEndpoint, line.Thickness, true);
        }
        /// <summary>
        /// Clamps the passed line's own coordinates into 0..Width and 0..Height before drawing, so
        /// the caller's object changes. With a frame 100 wide, EP.X 120 becomes 100, and an SP.Y of
        /// -5 becomes 0.
        /// </summary>
        public void drawLine(localDisplayList geomList, garvotorLine line, bool drawEndpoint, double width, bool withPoints)
        {
            if (line.EP.X > stempelfeld._Instance._Frame._Width)
            { line.EP.X = stempelfeld._Instance._Frame._Width; }
            else
                if (line.EP.X < 0) { line.EP.X = 0; }

            if (line.SP.X > stempelfeld._Instance._Frame._Width) { line.SP.X = stempelfeld._Instance._Frame._Width; }
            else
                if (line.SP.X < 0) { line.SP.X = 0; }

            if (line.EP.Y > stempelfeld._Instance._Frame._Height) { line.EP.Y = stempelfeld._Instance._Frame._Height; }
            else
                if (line.EP.Y < 0) { line.EP.Y = 0; }

            if (line.SP.Y > stempelfeld._Instance._Frame._Height) { line.SP.Y = stempelfeld._Instance._Frame._Height; }
            else
                if (line.SP.Y < 0) { line.SP.Y = 0; }

            // A width of 0 means the frame line width is used instead.
            if (width != 0)
            {
                geomList.AddLine2D(line, width);
            }
            else
            {
                geomList.AddLine2D(line, stempelfeld._Instance._FrameLineWidth);
            }

            geomList.SetConnectedObject(line);

            // The start point always goes into _PointList, and the end point only when
            // drawEndpoint is true. withPoints decides only whether the point markers are drawn.
            stempelfeld._Instance._PointList.Add(line.SP);
            if (withPoints)
            {
                geomList.AddPoint2D(line.SP, stempelfeld._Instance._pointWidth, stempelfeld._Instance._lineWidth);
                geomList.SetConnectedObject(line.SP);

                geomList.AddPoint2D(line.EP, stempelfeld._Instance._pointWidth, stempelfeld._Instance._lineWidth);
                geomList.SetConnectedObject(line.EP);
            }
            if (drawEndpoint)
            {
                stempelfeld._Instance._PointList.Add(line.EP);
                geomList.SetConnectedObject(line.EP);
            }
        }

        public void drawText(garvotorText text)
        {
            drawText(text, text._Color);
        }
        public void drawText(garvotorText text, System.Drawing.Color color)
        {
            drawText(GL, text, color);
        }
        public void drawText(localDisplayList geomList, garvotorText text)
        {
            drawText(geomList, text, text._Color);
        }
        /// <summary>
        /// Sets the text color and draws the text, then resets the list's color to black so that
        /// later items do not take on the text color.
        /// </summary>
        public void drawText(localDisplayList geomList, garvotorText text, System.Drawing.Color color)
        {
            geomList.AddColorDef(color, color);
            geomList.AddBorderFillModes(true, true);
            geomList.AddAdaptiveModesOff();

            geomList.AddText2D(text.Text, text.GP.X, text.GP.Y, text.Height);
            geomList.SetConnectedObject(text);

            geomList.AddColorDef(Color.Black, Color.Black);
        }
        /// <summary>
        /// Draws an outline rectangle over the image's SP–EP area using the frame line width, then
        /// draws the external picture file named by Pfad on the same area. The list's color is
        /// reset to black afterwards.
        /// </summary>
        public void drawImage(localDisplayList geomList, garvotorImage image, Color color)
        {
            geomList.AddColorDef(color, Color.Transparent);
            geomList.AddBorderFillModes(true, true);
            geomList.AddAdaptiveModesOff();

            geomList.AddRectangle(image.SP.X, image.SP.Y, image.EP.X, image.EP.Y, stempelfeld._Instance._FrameLineWidth);
            geomList.AddImageExternal(image.SP.X, image.SP.Y, image.EP.X, image.EP.Y, 1, false, true, image.Pfad);

            geomList.AddColorDef(Color.Black, Color.Black);
        }
        /// <summary>
        /// Draws a preview at the cursor position x,y, and initialize clears geomList first. In
        /// Linie mode the line starts at a new GeoPoint copied from _BasicTempObject, so drawLine's
        /// clamping cannot move the stored base point. In Text or Variable mode, newObject must be
        /// a garvotorText, and its GP is moved to the cursor.
        /// </summary>
        public void drawRelativObject(localDisplayList geomList, double x, double y, object newObject, bool initialize)
        {
            if (initialize)
            {
                geomList.Clear();
                geomList.AddColorDef(Color.Red, Color.Blue);
            }
            GeoPoint p = new GeoPoint(x, y);
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Linie)
            {
                garvotorLine l = new garvotorLine();
                l.SP = new GeoPoint((_BasicTempObject as GeoPoint).X, (_BasicTempObject as GeoPoint).Y);
                l.EP = p;
                drawLine(geomList, l);
            }
            else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Text
                || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Variable)
            {
                garvotorText txt= newObject as garvotorText;
                txt.GP = p;
                drawText(geomList, txt, txt._Color);
            }
            _Instance._GI.RedrawTemp();
        }

        public void setInformationText(string text)
        {
            setInformationText(_GI, text);
        }
        public void setInformationText(graphicDataSourceModule GI, string text)
        {
            _GI.DisplayText(text);
        }

        public void clearInformationText()
        {
            _GI.ClearText();
        }
        /// <summary>
        /// Creates Wiederholungen copies of basicLine, each shifted by Abstand*(i+1): in Y for
        /// horizontal lines, otherwise in X. With SP.Y 10, Abstand 5 and 3 repeats, the copies lie
        /// at 15, 20 and 25. Copies beyond the frame height or width are skipped, while positions
        /// below zero are clamped to 0 by drawLine.
        /// </summary>
        public List<garvotorLine> drawParallele(localDisplayList geomList, garvotorLine basicLine, double Abstand, int Wiederholungen)
        {
            List<garvotorLine> neueLinien = new List<garvotorLine>();
            // Any exception returns an empty list, but copies that were already drawn stay in
            // geomList.
            try
            {
                for (int i = 0; i < Wiederholungen; i++)
                {
                    garvotorLine neueLine = new garvotorLine();
                    neueLine.SP.X = basicLine.SP.X;
                    neueLine.EP.X = basicLine.EP.X;
                    neueLine.SP.Y = basicLine.SP.Y;
                    neueLine.EP.Y = basicLine.EP.Y;
                    double posNEU;
                    if (basicLine.isHorizontalLine)
                    {
                        posNEU = basicLine.SP.Y + (Abstand * (i + 1));
                        neueLine.SP.Y = posNEU;
                        neueLine.EP.Y = posNEU;
                        if (posNEU > stempelfeld._Instance._Frame._Height)
                            continue;
                    }
                    else
                    {
                        posNEU = basicLine.SP.X + (Abstand * (i + 1));
                        neueLine.SP.X = posNEU;
                        neueLine.EP.X = posNEU;
                        if (posNEU > stempelfeld._Instance._Frame._Width)
                            continue;
                    }
                    drawLine(geomList, neueLine);

                    // A copy whose coordinates have all been clamped to zero is drawn but left out
                    // of the returned list.
                    if ((neueLine.SP.X == 0) && (neueLine.SP.Y == 0) && (neueLine.EP.X == 0) && (neueLine.EP.Y == 0))
                        continue;
                    neueLinien.Add(neueLine);
                }
                return neueLinien;
            }
            catch
            {
                neueLinien.Clear(); return neueLinien;
            }
        }

        /// <summary>
        /// On success, the picked object becomes the base object for later previews.
        /// </summary>
        public bool selectBasisObject(graphicDataSourceModule GI, List<Type> types)
        {
            bool keepAlive = selectObject(GI, types);
            if (keepAlive == true)
            {
                _BasicTempObject = _garvotorObject;
            }
            return keepAlive;
        }

        /// <summary>
        /// Serves as the selection filter for the interactive context, and the later checks can
        /// only switch acceptance on. In _IsHorionztalLineMode a line passes when its end Y values
        /// differ; otherwise it passes when its end X values differ.
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            bool success = false;
            if (connectedObject is garvotorLine)
            {
                garvotorLine selLine = (garvotorLine)connectedObject;
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                {
                    if (selLine.SP.Y != selLine.EP.Y)
                    {
                        success = true;
                    }
                }
                else
                {
                    if (selLine.SP.X != selLine.EP.X)
                    {
                        success = true;
                    }
                }
            }
            else if (connectedObject is GeoPoint)
            {
                // In point-line mode, only the GeoPoint objects that are the very SP or EP of
                // frmMain's actObject pass, compared by reference, so actObject must be a
                // garvotorLine. Outside that mode, any point passes.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode)
                {
                    GeoPoint selPoint = (GeoPoint)connectedObject;
                    garvotorLine actLine = (garvotorLine)frmMain._Instance.actObject;
                    if ((object)actLine.SP == (object)selPoint || (object)actLine.EP == (object)selPoint)
                    {
                        success = true;
                    }
                }
                else
                {
                    success = true;
                }
            }
            // Text and Variable modes also accept texts and text variables, and Parallele mode
            // accepts any line, whatever the checks above decided.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Text
                || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktion.Konstruktionsobjekt.Variable)
            {
                if (connectedObject is garvotorText || connectedObject is garvotorTextVariable)
                {
                    success = true;
                }
            }
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart == Konstruktion.Konstruktionsart.Parallele)
            {
                if (connectedObject is garvotorLine)
                {
                    success = true;
                }
            }
            return success;
        }

        public bool selectObject(graphicDataSourceModule GI)
        { return selectObject(GI, null); }
        /// <summary>
        /// Returns false when there is no module. When types is null, only GeoPoint objects can be
        /// picked. A result of true means the pick is stored in _garvotorObject.
        /// </summary>
        public bool selectObject(graphicDataSourceModule GI, List<Type> types)
        {
            if (GI == null)
                return false;

            graphicInteractiveContext ictx = GI.CreateInteractiveContext();
            ictx.SetSelectionDelegate(_Instance.CheckObjectSelection);

            _Instance.setInformationText("SELECT");
            bool result = false;
            if (types != null)
            {
                foreach (Type t in types)
                {
                    ictx.AddSelectionByType(t);
                }
            }
            else
            {
                ictx.AddSelectionByType(typeof(GeoPoint));
            }
            if (ictx.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    _garvotorObject = ictx.SelectedObject;
                    result = true;
                }
                catch { return result; }
            }
            ictx.CloseContext();
            return result;
        }
        /// <summary>
        /// Prompts until the user picks a line or ends input, and a special event repeats the
        /// prompt. The construction mode is Aktiv while this runs and Inaktiv afterwards. It also
        /// returns true when input ends without a pick, leaving selectedObject null, so callers
        /// must check it.
        /// </summary>
        public bool selectLine(graphicDataSourceModule GI, bool selectOnlyHorizontalLines, out garvotorLine selectedObject)
        {
            selectedObject = null;
            graphicInteractiveContext ictx = GI.CreateInteractiveContext();
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Aktiv;
            bool keepAlive = true;
            while (keepAlive)
            {
                GI.DisplayText("Bitte wählen Sie die Trennlinie aus");
                keepAlive = false;
                ictx.AddSelectionByType(typeof(garvotorLine));
                InputKind tmp = ictx.SelectObject();
                if (tmp == InputKind.InputSpecialEvent)
                {
                    keepAlive = true;
                }
                else if (tmp == InputKind.InputSelect)
                {
                    try
                    {
                        selectedObject = (garvotorLine)ictx.SelectedObject;
                    }
                    catch
                    {
                        stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;
                        return false;
                    }
                }
            }
            ictx.CloseContext();
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;
            return true;
        }
        /// <summary>
        /// Returns true with 0,0 when input ends without a coordinate, and returns false only when
        /// reading the picked coordinate fails.
        /// </summary>
        public bool pickCoord(out double x, out double y)
        {
            x = y = 0;
            graphicInteractiveContext ictx = _GI.CreateInteractiveContext();
            if (ictx.InputCoord(false) == InputKind.InputCoord)
            {
                try
                {
                    x = ictx.SelectedCoordX;
                    y = ictx.SelectedCoordY;
                }
                catch { return false; }
            }
            ictx.CloseContext();
            return true;
        }
        /// <summary>
        /// Converts gon to radians, with 200 gon equal to π, so 100 gon gives π/2.
        /// </summary>
        public double getBogenmass(double neugrad)
        {
            return neugrad * Math.PI / 200;
        }
        #endregion
    }
    /// <summary>
    /// Shows text from the graphic module in frmMain's information label, and clearing sets the
    /// label to an empty string.
    /// </summary>
    public class local_GI : GraphicToUserInterfaceBaseClass
    {
        public local_GI() { }
        public override void DrawUserText(string text)
        {
            frmMain._Instance.setInformationLabel(text);
        }
        public override void ClearUserText()
        {
            frmMain._Instance.setInformationLabel("");
        }
    }
}
