/*
 * Draws the given area polylines in a 2D graphic and, on OK, joins their outlines into one 3D
 * polyline through repeated 2D boolean unions. CallOnFormLoad runs through
 * garvotorFormLoadInterface once the control is hosted. It creates GI_Lines and draws each line in
 * its colour; until then GI_Lines is null, which zoomAll tolerates. The OK handler sorts the lines
 * by absolute area, unites them two at a time, lifts the result to the largest line's height and
 * stores it in ResultLine. It sets isCanceled to false only on success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;

namespace lorsaTra
{
    /// <summary>
    /// Shows the pit lines of the same height and joins their outlines into one line (the union
    /// of their areas, with GeoToolBoolean2D), which then stands for them all.
    /// </summary>
    public class xCtrlMergePolylines : DevExpress.XtraEditors.XtraUserControl, garvotorFormLoadInterface
    {
        /// <summary>
        /// The lines as passed in. They are never reordered here; the click handler sorts a copy.
        /// </summary>
        private readonly List<poylgonDataArea> lines;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private lorlaZa.graphicDataSourceModule GI_Lines;
        private SimpleButton simpleButtonOK;

        public xCtrlMergePolylines(System.Collections.Generic.List<GeometrieManager.poylgonDataArea> list1)
        {
            Name = "xCtrlMergePolylines";
            lines = list1;
            graphicControl2D1 = new lorlaZa.graphicControl2D { Name = "graphicControl2D1", Dock = DockStyle.Fill };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            simpleButtonOK.Click += simpleButtonOK_Click;
            Controls.Add(graphicControl2D1);
            Controls.Add(simpleButtonOK);
            Size = new Size(400, 300);
        }

        /// <summary>
        /// Read by the caller after the dialog; only a successful join sets it to false.
        /// </summary>
        public bool isCanceled { get; set; } = true;

        /// <summary>
        /// Null until a join succeeds. The result then takes the name and colour of the line with
        /// the largest absolute area.
        /// </summary>
        public GeometrieManager.poylgonDataArea ResultLine { get; set; }

        public void CallOnFormLoad()
        {
            GI_Lines = graphicControl2D1.InitLocalGraphicModule();
            GI_Lines.GL.Clear();
            GI_Lines.GL.AddBorderFillModes(true, false);
            foreach (poylgonDataArea line in lines)
            {
                GI_Lines.GL.AddColorDef(line.myColor);
                GI_Lines.GL.AddPolyline2D(line.myPolygon.Poly3D.Create2DPolyline(), 0.01);
            }
            GI_Lines.RedrawNew();
            zoomAll();
        }

        public void zoomAll()
        {
            GI_Lines?.ZoomAll();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // With no lines there is nothing to join: the form stays open and isCanceled stays
            // true.
            if (lines.Count == 0)
                return;
            // The union is built two outlines at a time, beginning with the largest.
            List<poylgonDataArea> ordered = lines.OrderByDescending(l => Math.Abs(l.area)).ToList();
            // The union starts from the largest outline. A single line skips the loop and becomes
            // the result unchanged, apart from its height being set again.
            GeoObjectPolyline merged = ordered[0].myPolygon.Poly3D.Create2DPolyline();
            foreach (poylgonDataArea line in ordered.Skip(1))
            {
                GeoToolBoolean2D tool = new GeoToolBoolean2D();
                tool.AddCurve(NamedLine(merged), true, false);
                tool.AddCurve(NamedLine(line.myPolygon.Poly3D.Create2DPolyline()), true, false);
                tool.BooleanOperation = GeoToolBoolean2D.BooleanOperationDef.Union;
                // A failed operation, or a union that falls apart into more than one outline,
                // aborts the whole join. ResultLine stays unset and the form stays open.
                if (!tool.PerformOperation() || tool.ResultOjectList.Count != 1)
                {
                    garvotorMessageBox.ShowMessage("Polylinien konnten nicht verbunden werden.", "Verbinden von Polylinien");
                    return;
                }
                merged = tool.ResultOjectList[0].CreatePolyline();
            }

            // Every point of the result gets the height of the largest line. The heights of the
            // other lines are not used.
            double height = ordered[0].myPolygon.lineHeight;
            GeoObjectPolyline3D result = new GeoObjectPolyline3D();
            foreach (GeoPoint p in merged.PL)
                result.AddPoint(p.X, p.Y, height);
            ResultLine = new poylgonDataArea(new poylgonData(result) { polyName = ordered[0].myPolygon.polyName }) { myColor = ordered[0].myColor };
            isCanceled = false;
            garvotorForm.CloseForm(this);
        }

        /// <summary>
        /// Builds a closed CommonDataNamedLine at z 0 from the 2D points, because the boolean tool
        /// takes its input curves in this form.
        /// </summary>
        private static torvaRel.CommonDataNamedLine NamedLine(GeoObjectPolyline polyline)
        {
            torvaRel.CommonDataNamedLine line = new torvaRel.CommonDataNamedLine();
            foreach (GeoPoint p in polyline.PL)
                line.AddPoint(p.X, p.Y, 0, 0);
            line.Close();
            return line;
        }
    }
}
