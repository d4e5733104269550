/*
 * Builds rectangular plan frames around a drawing extent and keeps one shared registry of named
 * plot frames that can be added, dragged, removed, drawn, transformed and serialized. Planrahmen
 * converts between layout units and world units through its scale (world = layout × scale / 1000).
 * It pads the extent by a buffer, or by 180 layout units on a header side, and widens it to at
 * least 180 by 287 layout units. It then stores four corners, which drawMe turns into an inner
 * frame, an offset outer frame and tick marks. PlotFrames is reached only through _Instance and
 * keys its frames by _Name. Its saveList is filled from the dictionary before writing and turned
 * back into it after reading.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler.Commands;
using ixderen;
using solsaBex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace jalraLia
{
    public class Planrahmen : garvotor_interface_planrahmen_planrahmen
    {
        /// <summary>
        /// Width passed to every AddPolyline2D and AddLine2D call made by drawMe and
        /// createOuterLines.
        /// </summary>
        private double lineWidth = 0.001;
        private GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();
        /// <summary>
        /// Scale read by toWorld and toLayout; at the default 1000 both conversions return their
        /// input unchanged, e.g. toWorld(5) = 5.
        /// </summary>
        private double massStab = 1000;

        /// <summary>
        /// Passes false for isPlanHeaderLeft, so through this overload only the right side can get
        /// the 180-unit header allowance.
        /// </summary>
        public Planrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanHeader)
            : this(minX, minY, maxX, maxY, scale, bufferZoneLayout, isPlanHeader, false)
        {
        }
        public Planrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanHeaderRight, bool isPlanHeaderLeft)
        {
            angle = 0;
            massStab = scale;
            // massStab is assigned just above because every toWorld call reads it; e.g. scale 500
            // and bufferZoneLayout 10 give bz = 10 * 500 / 1000 = 5 world units, while a header
            // side grows by toWorld(180) = 90 instead.
            double bz = toWorld(bufferZoneLayout);


            // -- x left side --
            if (isPlanHeaderLeft)
            {
                // A header on this side replaces the buffer rather than adding to it.
                minX = minX - toWorld(180);
            }
            else
            {
                minX = minX - bz;
            }

            // -- y bottom side --
            minY = minY - bz;

            // -- y top side --
            maxY = maxY + bz;

            // -- x right side --
            if (isPlanHeaderRight)
            {
                maxX = maxX + toWorld(180);
            }
            else
            {
                maxX = maxX + bz;
            }


            // --- Längenermittlung ----
            refLen_Layout = toLayout(maxX - minX);
            setDIN_Length(ref minX, ref maxX);

            // --- Höhenermittlung ---- 
            refHight_Layout = toLayout(maxY - minY);
            setDIN_Hight(ref minY, ref maxY);

            // --- Weltkoordinaten ermitteln
            x1World = minX;
            y1World = minY;

            x2World = maxX;
            y2World = minY;

            x3World = maxX;
            y3World = maxY;

            x4World = minX;
            y4World = maxY;
        }

        /// <summary>
        /// Builds a rectangle turned by angle in radians around corner 1; e.g. angle 0, length 100
        /// and hight 50 put corner 2 at (minX + 100, minY) and corner 3 at (minX + 100, minY + 50).
        /// </summary>
        public Planrahmen(double minX, double minY, double angle, double length, double hight, double massStab, double bufferZoneLyout)
        {
            x1World = minX;
            y1World = minY;

            x2World = minX + length * Math.Cos(angle);
            y2World = minY + length * Math.Sin(angle);

            // cos(a+π/2) and sin(a+π/2) give -sin a and cos a, so with angle 0 the corners 3 and 4
            // lie hight units above the base line.
            x3World = x2World + hight * Math.Cos(angle + Math.PI / 2);
            y3World = y2World + hight * Math.Sin(angle + Math.PI / 2);

            x4World = x1World + hight * Math.Cos(angle + Math.PI / 2);
            y4World = y1World + hight * Math.Sin(angle + Math.PI / 2);

            // The corners above do not use the scale, so setting it last changes nothing for them;
            // later toWorld calls in drawMe depend on it.
            this.massStab = massStab;
        }
        /// <summary>
        /// Only corners 1 and 3 have public accessors; for a frame at angle 0 they are its
        /// lower-left and upper-right points.
        /// </summary>
        private double x1World;
        private double y1World;
        private double x3World;
        private double y3World;
        private double x2World;
        private double y2World;
        private double x4World;
        private double y4World;
        public double RefLen_Layout { get { return refLen_Layout; } set { refLen_Layout = value; } }
        public double RefHight_Layout { get { return refHight_Layout; } set { refHight_Layout = value; } }
        public double X1World { get { return x1World; } set { x1World = value; } }
        public double Y1World { get { return y1World; } set { y1World = value; } }
        private double angle;
        public double Angle { get { return angle; } set { angle = value; } }
        private double lengthWorld;
        private double hightWorld;
        public double LengthWorld { get { return lengthWorld; } set { lengthWorld = value; } }
        public double HightWorld { get { return hightWorld; } set { hightWorld = value; } }
        public double X3World { get { return x3World; } set { x3World = value; } }
        public double Y3World { get { return y3World; } set { y3World = value; } }
        private double refLen_Layout;
        private double refHight_Layout;

        /// <summary>
        /// Inverse of toWorld; e.g. at scale 500, toLayout(90) = 90 / 500 * 1000 = 180.
        /// </summary>
        private double toLayout(double val)
        {
            return val / massStab * 1000;
        }
        public double toWorld(double val)
        {
            return val * this.massStab / 1000;
        }
        /// <summary>
        /// Centres the frame on a height of 287 layout units when it is lower; e.g. refHight_Layout
        /// 200 at scale 1000 gives diff 87, minY drops by 43.5 and maxY becomes minY + 287. maxY is
        /// rebuilt from the new minY, and heights of 287 or more leave both bounds untouched.
        /// </summary>
        private void setDIN_Hight(ref double minY, ref double maxY)
        {
            double diff = 0;
            if (this.refHight_Layout < 287)
            {
                diff = 287 - refHight_Layout;
                minY = minY - toWorld(diff / 2);
                maxY = minY + toWorld(287);
            }
        }
        /// <summary>
        /// Same centring for the length with a minimum of 180; e.g. 120 gives diff 60, minX moves
        /// left by toWorld(30) and maxX becomes minX + toWorld(180).
        /// </summary>
        private void setDIN_Length(ref double minX, ref double maxX)
        {
            double diff = 0;
            if (refLen_Layout < 180)
            {
                diff = 180 - refLen_Layout;
                minX = minX - toWorld(diff / 2);
                maxX = minX + toWorld(180);
            }
        }

        /// <summary>
        /// The outer frame is derived from the four corners while pl is still open; pl is closed
        /// only afterwards and then drawn as the inner frame.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Black);

            GeometrieManager.GeoObjectPolyline pl = new GeometrieManager.GeoObjectPolyline();

            GeometrieManager.GeoPoint start = pl.AddPoint(x1World, y1World);
            GeometrieManager.GeoPoint p2 = pl.AddPoint(x2World, y2World);
            GeometrieManager.GeoPoint p3 = pl.AddPoint(x3World, y3World);
            GeometrieManager.GeoPoint p4 = pl.AddPoint(x4World, y4World);

            // Besides returning the outer frame, this call also adds the tick lines straight to
            // GL.
            GeometrieManager.GeoObjectPolyline outerLines = createOuterLines(GL, pl);

            GL.AddPolyline2D(outerLines, lineWidth);

            bool dummy = pl.Close();


            GL.AddPolyline2D(pl, lineWidth);
        }

        /// <summary>
        /// Works on a parallel copy offset by toWorld(-5), so pl keeps its points. Segments 0–1 and
        /// 2–3 have their lengths changed by toWorld(25), passed in opposite argument positions.
        /// The edited copies are written back with set.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline createOuterLines(lorlaZa.localDisplayList GL, GeometrieManager.GeoObjectPolyline pl)
        {
            GeometrieManager.GeoObjectPolyline helperPl = pl.CreateParallel(toWorld(-5));
            GeometrieManager.GeoPoint p1 = helperPl.PL[0].createCopy();
            GeometrieManager.GeoPoint p2 = helperPl.PL[1].createCopy();
            bool dummy = geo.LineChangeLength(ref p1, ref p2, toWorld(25), 0);
            helperPl.PL[0].set(p1);
            helperPl.PL[1].set(p2);

            p1 = helperPl.PL[2].createCopy();
            p2 = helperPl.PL[3].createCopy();
            dummy = geo.LineChangeLength(ref p1, ref p2, 0, toWorld(25));
            helperPl.PL[2].set(p1);
            helperPl.PL[3].set(p2);


            // Fresh copies are taken so that shortening them for the ticks leaves helperPl
            // unchanged. At scale 1000 the first segment must be longer than 210 world units
            // before any tick is drawn.
            p1 = helperPl.PL[0].createCopy();
            p2 = helperPl.PL[1].createCopy();
            if (geo.CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y) > toWorld(210))
            {
                dummy = geo.LineChangeLength(ref p1, ref p2, 0, toWorld(-185));
                // This local angle hides the field and is computed once from the shortened copy,
                // so the second tick uses the same perpendicular direction as the first.
                double angle = geo.PointDirection(p1, p2) + Math.PI / 2;
                GeometrieManager.GeoPoint endPoint = new GeometrieManager.GeoPoint();
                dummy = geo.CalculatePointVector(p2, toWorld(5), angle, ref endPoint);

                GL.AddLine2D(p2, endPoint, lineWidth);

                // A second tick is drawn at p1 only if the copy is still longer than toWorld(210)
                // after the first change.
                if (geo.CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y) > toWorld(210))
                {
                    dummy = geo.LineChangeLength(ref p1, ref p2, toWorld(-210), 0);
                    GeometrieManager.GeoPoint endPoint2 = new GeometrieManager.GeoPoint();
                    dummy = geo.CalculatePointVector(p1, toWorld(5), angle, ref endPoint2);
                    GL.AddLine2D(p1, endPoint2, lineWidth);
                }
            }
            dummy = helperPl.Close();
            return helperPl;
        }

        #region Interface_Implementations
        /// <summary>
        /// These IF_ members hand the conversion and the corner 1 and corner 3 coordinates to
        /// callers that only know the interface.
        /// </summary>
        public double IF_ToWorld(double val)
        {
            return toWorld(val);
        }

        public double IF_GetX1World()
        {
            return X1World;
        }

        public double IF_GetX3World()
        {
            return X3World;
        }

        public double IF_GetY1World()
        {
            return Y1World;
        }

        public double IF_GetY3World()
        {
            return Y3World;
        }

        public void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist)
        {
            // The cast throws InvalidCastException when the display list is not a
            // lorlaZa.localDisplayList.
            drawMe((lorlaZa.localDisplayList)localdisplaylist);
        }
        #endregion
    }


    public class PlotFrames : telsaLor.InterfaceReferenceGUID, caldero.SerializationInterface, galnono.garvotor_interface_transformable
                               , garvotor_interface_node_iconname
    {
        /// <summary>
        /// Frame that HighlightSelectedFrame highlights; it is set from outside this class.
        /// </summary>
        public PlotFrame _SelectedPlotframe;
        private static PlotFrames instance;
        private telsaLor.GUIDReferenceID _internalReferenceID = new telsaLor.GUIDReferenceID();

        /// <summary>
        /// Keyed by each frame's _Name; addFrame, AddFrame and delFrame all look frames up by that
        /// name.
        /// </summary>
        private Dictionary<string, PlotFrame> listOfWindows = new Dictionary<string, PlotFrame>();
        private List<PlotFrame> saveList = new List<PlotFrame>();

        private PlotFrames()
        {
        }

        /// <summary>
        /// Created on first access; the private constructor means every caller shares this one
        /// dictionary.
        /// </summary>
        public static PlotFrames _Instance
        {
            get
            {
                if (instance == null)
                    instance = new PlotFrames();

                return instance;
            }
        }

        /// <summary>
        /// The query runs lazily, so adding or removing frames while its result is being enumerated
        /// throws InvalidOperationException.
        /// </summary>
        public IEnumerable<PlotFrame> GetActiveFrames()
        {
            return listOfWindows.Values.Where(frame => frame.IsActiv == true);
        }

        /// <summary>
        /// The setter replaces the whole dictionary, which is what Transform, drawWindows and
        /// serialization then use.
        /// </summary>
        public Dictionary<string, PlotFrame> _ListOfWindows
        {
            get { return listOfWindows; }
            set { listOfWindows = value; }
        }


        #region Serialization
        /// <summary>
        /// baue dein serialisierungsinterface hier auf
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Version 2 stores the reference ID before the list. Data of another version reads
            // only the list, so _internalReferenceID keeps its freshly constructed value.
            cb.HandleVersion(2);
            if (cb.IsReadMode())
            {
                // Cleared so that items read from the stream are not appended to leftovers from an
                // earlier write.
                saveList.Clear();
            }
            else if (cb.IsWriteMode())
            {
                fillSaveList();
            }

            if (cb.SerializationVersion == 2)
            {
                cb.AddObject(_internalReferenceID);  //AddObject ist das richtige für Interface-Object
                cb.AddGenericObjectList(saveList);  //Add sollte nur für Interface-Object nicht für Basisdatentypen genutzt werden
            }
            else
            {
                cb.AddGenericObjectList(saveList);
            }

            // After reading, frames move into the dictionary and recompute their geometry.
            if (cb.IsReadMode())
            {
                fillDictonaryFromList();
            }

        }

        #endregion

        /// <summary>
        /// Null entries in the dictionary are skipped, so they are never written.
        /// </summary>
        private void fillSaveList()
        {
            saveList.Clear();
            foreach (PlotFrame item in listOfWindows.Values)
            {
                if (item == null)
                    continue;

                saveList.Add(item);
            }
        }

        /// <summary>
        /// A duplicate _Name makes Add throw ArgumentException, which stops the rebuild with the
        /// dictionary partly filled and saveList not cleared.
        /// </summary>
        private void fillDictonaryFromList()
        {
            listOfWindows.Clear();

            foreach (PlotFrame item in saveList)
            {
                if (item == null)
                    continue;

                listOfWindows.Add(item._Name, item);
                // Each loaded frame recomputes its derived values through CalculateByTwoPoints
                // once it is in the dictionary.
                item.CalculateByTwoPoints();
            }
            saveList.Clear();
        }

        #region InterfaceReferenceGUID Member
        public telsaLor.GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
        #endregion

        public string GetNodeIconName()
        {
            return "";
        }

        /// <summary>
        /// The name starts at count + 1 and counts up past names in use; e.g. with Window1 and
        /// Window3 present, 3 is taken, so the new frame is Window4.
        /// </summary>
        public bool addFrame()
        {
            PlotFrame mframe = new PlotFrame();
            // The name comes from the count plus one, counted up past any name already in use.
            int nr = _ListOfWindows.Count + 1;
            while (listOfWindows.ContainsKey("Window" + nr.ToString()))
                nr++;
            mframe._Name = "Window" + nr.ToString();
            // A frame whose CreateFrame fails is not registered.
            if (!mframe.CreateFrame())
            {
                return false;
            }
            listOfWindows.Add(mframe._Name, mframe);

            return true;
        }

        /// <summary>
        /// Any exception, including the ArgumentException from Add for a name already present,
        /// makes the method return false with nothing added.
        /// </summary>
        public bool AddFrame(
            string name,
            double width,
            double height,
            garvotor_definition_planrahmen.PlotFormat format,
            garvotor_definition_planrahmen.PlotRahmenFormat frame,
            double scale,
            torvaRel.CommonDataDrawOrder drawOrder,
            torvaRel.CommonDataVisibilitySetting visibilitySetting)
        {
            try
            {
                PlotFrame plotFrame = new PlotFrame();
                plotFrame.IsActiv = true;

                plotFrame.SetValues(name, width, height, format, frame, scale, drawOrder, visibilitySetting);
                if (!plotFrame.CreateFrame())
                {
                    return false;
                }
                listOfWindows.Add(plotFrame._Name, plotFrame);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The frame is backed up before the drag. If dragWindow returns false, the backup is
        /// restored and true is returned; otherwise the backup is discarded and false is returned.
        /// </summary>
        public bool moveFrame(PlotFrame frame)
        {
            frame.createBackup();
            frame.dragMode = PlotFrame.dragModeWindows.moveWin;
            if (frame.dragWindow() == false)
            {
                frame.restoreBackup();
                return true;
            }
            frame.disposeBackup();
            return false;
        }

        /// <summary>
        /// Same backup and return logic as moveFrame, using the rotate drag mode.
        /// </summary>
        public bool rotateFrame(PlotFrame frame)
        {
            frame.createBackup();
            frame.dragMode = PlotFrame.dragModeWindows.rotateWin;
            if (frame.dragWindow() == false)
            {
                frame.restoreBackup();
                return true;
            }
            frame.disposeBackup();
            return false;
        }

        /// <summary>
        /// Looks the frame up only by its _Name, and returns false when no frame has that name.
        /// </summary>
        public bool delFrame(PlotFrame locWindow)
        {
            if (listOfWindows.ContainsKey(locWindow._Name))
            {
                bool dummy = listOfWindows.Remove(locWindow._Name);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each frame is drawn inside its own adaptive and overlay block in black with line width
        /// 3, and 0.1 is passed as draw's second argument.
        /// </summary>
        public void drawWindows(lorlaZa.localDisplayList GL)
        {
            foreach (PlotFrame act in listOfWindows.Values)
            {
                GL.AddAdaptiveModesOn();
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Black);
                GL.AddLineWidth(3);
                GL.StartOverlayMode();
                act.draw(GL, 0.1);
                GL.StopOverlayMode();
                GL.AddAdaptiveModesOff();
            }
        }

        /// <summary>
        /// Stages the dictionary into saveList, then writes the singleton to the file.
        /// </summary>
        public void saveData(string fileName)
        {
            fillSaveList();
            bool retValue = new caldero.SerializationTool().WriteToFile(_Instance, fileName);
        }

        public void loadata(string fileName)
        {
            fillDictonaryFromList();
        }

        /// <summary>
        /// Throws InvalidCastException if the module instance is not a caltaBex.ModuleBase; the
        /// highlighted frame is the singleton's _SelectedPlotframe.
        /// </summary>
        public void HighlightSelectedFrame()
        {
            caltaBex.ModuleBase planrahmenmodule = (caltaBex.ModuleBase)baseModuleInterface._Instance;
            planrahmenmodule.GC.HighlightObject(_Instance._SelectedPlotframe, true, false, true);
        }

        public void RefreshGrafic()
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        #region Transformation

        /// <summary>
        /// Applies the same transformation to every frame in the dictionary; TransformProject goes
        /// through here too.
        /// </summary>
        public void Transform(galnono.transformationDefinitionBase transformation)
        {
            foreach (PlotFrame item in listOfWindows.Values)
            {
                item.Transform(transformation);
            }
        }

        public void TransformProject(galnono.transformationDefinitionBase transformation)
        {
            Transform(transformation);
        }
        #endregion
    }
}
