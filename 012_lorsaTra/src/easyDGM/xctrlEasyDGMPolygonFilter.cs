/*
 * The nine controls go into a two-column table in the order listed. The two check boxes share the
 * first row, each select button sits beside its deselect button, and OK is alone in the last row.
 * Every handler passes its action on to polygonFilter and does nothing while no filter is set.
 * Setting PolygonFilter first makes the check boxes match the new filter and then draws its
 * selection.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// "Punkte auswählen" window of the horizon definition: chooses the survey points and 3D lines
    /// of the new horizon in the shared HorizonPolygonFilter, all at once, inside a polygon or one
    /// by one, added to or removed from the selection, which the filter draws. The horizon
    /// definition reads the selection on its OK.
    /// </summary>
    public class xctrlEasyDGMPolygonFilter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until PolygonFilter is set, which is why every handler below checks it.
        /// </summary>
        private HorizonPolygonFilter polygonFilter;
        private readonly CheckEdit checkEditPoints = new CheckEdit { Name = "checkEditPoints" };
        private readonly CheckEdit checkEdit3DLines = new CheckEdit { Name = "checkEdit3DLines" };
        private readonly SimpleButton simpleButtonSelectAll = new SimpleButton { Name = "simpleButtonSelectAll", Text = "Alle auswählen" };
        private readonly SimpleButton simpleButtonDeselectAll = new SimpleButton { Name = "simpleButtonDeselectAll", Text = "Alle abwählen" };
        private readonly SimpleButton simpleButtonSelectPolygon = new SimpleButton { Name = "simpleButtonSelectPolygon", Text = "Polygon auswählen" };
        private readonly SimpleButton simpleButtonDeselectPolygon = new SimpleButton { Name = "simpleButtonDeselectPolygon", Text = "Polygon abwählen" };
        private readonly SimpleButton simpleButtonSelectSingle = new SimpleButton { Name = "simpleButtonSelectSingle", Text = "Einzeln auswählen" };
        private readonly SimpleButton simpleButtonDeselectSingle = new SimpleButton { Name = "simpleButtonDeselectSingle", Text = "Einzeln abwählen" };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK" };

        public xctrlEasyDGMPolygonFilter()
        {
            Name = "xctrlEasyDGMPolygonFilter";
            Size = new System.Drawing.Size(320, 170);
            checkEditPoints.Properties.Caption = "Punkte";
            checkEdit3DLines.Properties.Caption = "3D-Linien";
            // With no row count given, the table fills row by row and adds rows as needed, so nine
            // controls give five rows.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            foreach (Control control in new Control[] { checkEditPoints, checkEdit3DLines, simpleButtonSelectAll, simpleButtonDeselectAll,
                simpleButtonSelectPolygon, simpleButtonDeselectPolygon, simpleButtonSelectSingle, simpleButtonDeselectSingle, simpleButtonOK })
            {
                control.Dock = DockStyle.Fill;
                table.Controls.Add(control);
            }
            Controls.Add(table);
            // Ticking a box writes that kind of object back into the filter, so the filter's
            // SelectPoint and Select3DLine follow the boxes.
            checkEditPoints.CheckedChanged += (s, e) => { if (polygonFilter != null) polygonFilter.SelectPoint = checkEditPoints.Checked; };
            checkEdit3DLines.CheckedChanged += (s, e) => { if (polygonFilter != null) polygonFilter.Select3DLine = checkEdit3DLines.Checked; };
            simpleButtonSelectAll.Click += (s, e) => polygonFilter?.SelectAll();
            simpleButtonDeselectAll.Click += (s, e) => polygonFilter?.DeSelectAll();
            simpleButtonSelectPolygon.Click += (s, e) => polygonFilter?.PerformObjectSelection();
            simpleButtonDeselectPolygon.Click += (s, e) => polygonFilter?.PerformObjectDeSelection();
            simpleButtonSelectSingle.Click += (s, e) => polygonFilter?.PerformSingleSelection();
            simpleButtonDeselectSingle.Click += (s, e) => polygonFilter?.PerformSingleDeSelection();
            // OK only closes the hosting form; the selection stays in the filter, where the
            // horizon definition reads it.
            simpleButtonOK.Click += (s, e) => frmDialog.CloseForm(this);
        }

        /// <summary>The filter of the horizon definition; its kinds of object show in the check boxes.</summary>
        internal lorsaTra.easyDGM.HorizonPolygonFilter PolygonFilter
        {
            get { return polygonFilter; }
            set
            {
                // Clearing the field first stops the CheckedChanged handlers from writing the new
                // filter's settings into the previous filter while the boxes are being set. A null
                // value throws at its first read and leaves the field null.
                polygonFilter = null;
                checkEditPoints.Checked = value.SelectPoint;
                checkEdit3DLines.Checked = value.Select3DLine;
                polygonFilter = value;
                // Drawing at once shows the selection the filter already holds as soon as the
                // window receives the filter.
                polygonFilter.DrawSelectedObjects();
            }
        }
    }
}
