/*
 * Holds helpers for the lorsaTra basis module. selectElementBase and selectElementEnum pair any
 * object with a display label for selection lists. The Local UI subclasses are thin concrete forms
 * of external UI bases, and LocalUndoUI mirrors the undo action list into the main form's undo
 * list. garvotor_orderMaterial builds closed cut polygons, either from two offset lines along an
 * axis or from a line the user draws. It then cuts the project's cuttable 3D objects inside that
 * polygon, limited to the tags the user picks, and shows the removed quantities.
 */
using System;
using AchsManager;
using static AchsManager.Data;
using valtenia.VectorGeometry;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using HelixToolkit.Wpf.SharpDX;
using ixderen;
using zendaZa;
using zendaZa.garvotor_d11Export;
using torvaRel;
using callator;
using solsaBex;
using solvino.drareTra;
using solvino.zalroRia;
using veltaNia.garvotor_commonUI.Editors;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using jaldavex;
using lorsaTra.easyBAP.NegativeCut;
using DevExpress.Utils;
using HelixToolkit.Wpf.SharpDX.Assimp;
using solvino;
using renreTra;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace lorsaTra.Basis
{
    /// <summary>
    /// Wraps an arbitrary object with a label, so list and combo controls show the label and
    /// callers read the object back through InternalObject.
    /// </summary>
    public class selectElementBase
    {

        object internalObject;
        /// <summary>
        /// Public and writable, so the shown label can change after construction, while the wrapped
        /// object cannot be replaced.
        /// </summary>
        public string Displayname = string.Empty;

        public selectElementBase(object internalObject, string DisplayName)
        {
            this.internalObject = internalObject;
            this.Displayname = DisplayName;
        }

        public object InternalObject
        {
            get { return internalObject; }
           
            
        }

        /// <summary>
        /// Returning the label makes controls that display items through ToString show Displayname.
        /// </summary>
        public override string ToString()
        {
            return Displayname;
        }
    }

    /// <summary>
    /// Adds the enum type to the wrapped value, so a caller holding only an object can still tell
    /// which enum it belongs to.
    /// </summary>
    public class selectElementEnum : selectElementBase
    {

        System.Type enumType;

        public selectElementEnum ( object internalObject, string DisplayName, System.Type enumType)
            :base (internalObject, DisplayName)
        {
            this.enumType = enumType;
        }

        public System.Type EnumType { get { return enumType; } }






    }

    class LocalOberbautenUI : norsaNo.OberbautenUI
    {
        public LocalOberbautenUI() { }

    }

    class LocalMacroManagerUI : caldeTec.MacroManagerUI
    {
        public LocalMacroManagerUI() { }

    }

    class LocalCodeLVPosAllocationUI : talvaTor.CodeLVPosAllocationUI
    {
        public LocalCodeLVPosAllocationUI() { }

    }

    public class LocalUndoUI : jaldavex.UndoBaseSolutionUI
    {
        public LocalUndoUI() { }

        /// <summary>
        /// Registers this instance as the undo system's UI connection, which is needed before
        /// Update can be driven by undo changes.
        /// </summary>
        public void EstablishConnection()
        {
            UndoBaseSolution._Instance.UIConnection = this;
        }

       /// <summary>
       /// Rebuilds the main form's undo list from scratch on each call, so stale entries never
       /// remain.
       /// </summary>
       public override void Update()
        { 

        DevExpress.XtraBars.BarListItem undoListItem = MainForm._Instance.GetItemUNDO();

        undoListItem.Strings.Clear();
        // Walks ActionList from the last index down, so the most recently appended action is
        // listed first.
        for (int i = UndoBaseSolution._Instance.ActionList.Count - 1; i >= 0; i--)
            {
    
                UndoBaseSolution.ActionBase action = UndoBaseSolution._Instance.ActionList[i];

                int iIndex = undoListItem.Strings.Add(action.Comment);
                
            }
            // Disables the undo list when there are no actions, so an empty list cannot be opened.
            if (undoListItem.Strings.Count > 0)
            { undoListItem.Enabled = true; }
            else
            {
                undoListItem.Enabled = false;
            }


        }

       

    }


    public static class garvotor_orderMaterial
    {

        /// <summary>
        /// Offset points are read from axisObject.axisStakePoints after the stake point
        /// calculation, so that call must leave this offset's points there. The method is a lazy
        /// iterator, so nothing is calculated until the result is enumerated. It needs at least two
        /// stake points whenever either extrapolation flag is set.
        /// </summary>
        public static IEnumerable<GeoPoint> CalcPoints(AxisObject axisObject, double dist, double intervall, double fromStat, double toStat, bool extraPolStart, bool extraPolEnd)
        {

            Fachkonzept._Instance.calculateStakePoints(axisObject, dist, null, intervall, fromStat, toStat, false, false, false, 0.0, 0.0, 0, "", 1, "");

            // The extension length is a third of the interval, for example 9.0 gives 3.0.
            double delta = intervall / 3.0;
           
            if (extraPolStart)
            {
                // Passes the second point as start and the first as end, so the added point lies
                // along the first segment's direction. It is inserted into the axis object's own
                // list.
                axisObject.axisStakePoints.Insert(0, GetExtrapol(axisObject.axisStakePoints[1], axisObject.axisStakePoints[0], delta));
            }

            if (extraPolEnd)
            {
                // Mirrors the start case with the last two points and appends the result to the
                // list's end.
                axisObject.axisStakePoints.Add(GetExtrapol(axisObject.axisStakePoints[axisObject.axisStakePoints.Count - 2], axisObject.axisStakePoints.Last(), delta));
            }

            foreach (StakePoint stp in axisObject.axisStakePoints)
            {
                yield return new GeoPoint(stp.X, stp.Y);
            }
        }


        /// <summary>
        /// Builds 3D copies of both stake points, interpolates with distance dist, and returns a
        /// new stake point with the interpolated X, Y and Z.
        /// </summary>
        private static AchsManager.Data.StakePoint GetExtrapol(AchsManager.Data.StakePoint start, AchsManager.Data.StakePoint end, double dist)
        {
            AchsManager.Data.StakePoint retVal = new StakePoint();
            GeoPoint3D start3d = new GeoPoint3D() {  X = start.X, Y = start.Y, Z = start.Z  };
            GeoPoint3D end3d = new GeoPoint3D() { X = end.X, Y = end.Y, Z = end.Z };
            GeoPoint enter =  GeoTool.Get().EnterpolPoint3D(start3d, end3d, dist);
            return new StakePoint() {  X = enter.X, Y = enter.Y, Z = enter.Z };

        }

        /// <summary>
        /// Extends the cut line past an axis end only when the requested station range reaches it.
        /// For example, a fromStat of 100.03 against a first station of 100.0 differs by 0.03,
        /// which is under 0.05.
        /// </summary>
        public static GeoObjectPolyline CreateCutLineAlongAxis(AxisObject axisObject, double distLeft, double distRight, double intervall, double fromStat, double toStat)
        {
            GeoObjectPolyline polyLine = new GeoObjectPolyline();

            bool ExtrapolAtStart = false;
            bool ExtrapolAtEnd = false;

            if (Math.Abs(fromStat - (double)axisObject.AxisStations[0].StationValue) < 0.05)
            {
                ExtrapolAtStart = true;
            }
            if (Math.Abs(toStat - (double)(axisObject.AxisStations.Last().StationValue)) < 0.05)
            {
                ExtrapolAtEnd = true;
            }

            // Concat fully enumerates the left sequence before starting the right one, and both
            // reuse axisStakePoints, so the left points are taken before the right calculation
            // overwrites the list. Adding the right points in reverse (L1..Ln, then Rn..R1) makes
            // one ring around the strip.
            polyLine.PL.AddRange
                (CalcPoints(axisObject, distLeft, intervall, fromStat, toStat, ExtrapolAtStart, ExtrapolAtEnd)
                .Concat(
                    CalcPoints(axisObject, distRight, intervall, fromStat, toStat, ExtrapolAtStart, ExtrapolAtEnd)
                    .Reverse()
                    )
                .ToList());

            polyLine.Close();

            ShowLine(polyLine);
            return polyLine;
        }

        /// <summary>
        /// Replaces the temporary graphics with only this polyline, drawn in magenta, and redraws.
        /// </summary>
        private static void ShowLine(GeoObjectPolyline retLine)
        {
            baseModuleInterface._Instance.GC.TGL.Clear();
            baseModuleInterface._Instance.GC.TGL.AddAdaptiveModesOn();
            baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Magenta);
            baseModuleInterface._Instance.GC.TGL.AddPolyline2D(retLine, 2);
            baseModuleInterface._Instance.GC.RedrawTemp();
        }



        /// <summary>
        /// Returns null if line creation reports failure or yields no line. Otherwise it returns
        /// the drawn line as a closed 2D polyline.
        /// </summary>
        public static GeoObjectPolyline PickCutLine()
        {

           
            CommonDataNamedLine namedLine = new CommonDataNamedLine();

            bool erg =  ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, true, namedLine);
            if (erg == false) { return null; }

            if (namedLine == null)
            {
                var result = garvotorMessageBox.ShowMessage("Beim Erstellen der Grenzlinie ist ein Fehler aufgetreten.", "Fehler");
                return null;
            }

            GeoObjectPolyline retLine = namedLine.CreatePolyline2D();

            bool dummy = retLine.Close();

            return retLine;
        }




        /// <summary>
        /// The splash screen is stopped in finally, so it closes even if collecting the cuttables
        /// throws.
        /// </summary>
        public static void Cut3DObjects(GeoObjectPolyline cutLine, IWin32Window owner)
        {
            SplashScreenBaustellenManager.Start(caption: "Risse löschen", initText: "Gebiet wird geschnitten...");
            IReadOnlyList<ICuttable> topViewObjects = null;
            IReadOnlyList<ICuttable> sideViewObjects = null;
            IReadOnlyList<ICuttable> cuttables;
            try
            {

                cuttables = projectManagermentInterface._Instance.GetCuttables(false, false).YieldForEach(c => SplashScreenBaustellenManager.ChangeText("Aktuell: " + c.Name + " wird geschnitten.")).AsReadOnly();
            }
            finally
            {
                SplashScreenBaustellenManager.Stop();
            }
            // Collects every cuttable's tags into one set and lets the user pick from them. An
            // empty pick returns before any geometry is checked or cut.
            var tags = cuttables.SelectMany(c => c.GetTags()).ToHashSet().ToTreeListItems(null, out _).SelectValues(new Size(400, 550), owner);

            if (tags.Count == 0)
            {
                return;
            }
            

            if (!cutLine.isClosed())
            {
                throw new ArgumentException("Fehler bei der Übergabe des Schnittobjektes");
            }

            // The closed polygon's edges are triangulated, and the triangles back the 2D inside
            // test passed to each object's TryCut.
            var triangles = LineOffsetTriangulator.Triangulate(
                cutLine.PL.Select(p => new valtenia.VectorGeometry.Point(p)).ToEdges().ToList());

            if (triangles.Length == 0)
            {
                throw new ArgumentException("Fehler bei der Triangulierung: Gebiet hat keine Fläche.");
            }

            var cutTest = new MeshMedic.InsideTest2D(triangles);


            var topViews = new List<ICuttable>();
            var sideViews = new List<ICuttable>();
            foreach (var co in cuttables)
            {
                // Only objects sharing at least one picked tag are cut. Side view results may be
                // null, so they are added only when present, while top view results are added on
                // every successful cut.
                if (co.GetTags().Intersects(tags))
                {
                    if (co.TryCut(cutTest, out topViewObjects, out sideViewObjects))
                    {
                        topViews.AddRange(topViewObjects);

                        if (sideViewObjects != null)
                        {
                            sideViews.AddRange(sideViewObjects);
                        }
                    }
                }
            }
            // The quantities of the top view results feed the balance sheet shown in a resizable
            // dialog, which is disposed after it closes.
            var erg = topViews.GetQty();
            topViews.ShowVolumes(sideViews, owner);
            var gridCtrl = new lorsaTra.easyBAP.NegativeCut.xctrlBalanceSheet(erg);

            var form = new garvotorForm("Gelöschte Leistungen", true, true, gridCtrl){TopMost = false, FormBorderStyle = FormBorderStyle.Sizable};
            using (form)
            {
                var dr = form.ShowDialog(owner);

            }


        }
    }


}
