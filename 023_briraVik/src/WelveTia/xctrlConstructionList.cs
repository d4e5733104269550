/*
 * Fills a read-only grid with one row per surface point, ordered by its position sort index, after
 * calling createConstructionOrderPosition on the surface. A null surface, or one without a first
 * point, leaves the grid with its column headers only.
 */
using System.Linq;
using System.Windows.Forms;
using LanbeTec;

namespace WelveTia
{
    /// <summary>
    /// Lists the points of a surface in their order of construction (position), with their kind of
    /// position and elevation and their reference points.
    /// </summary>
    public class xctrlConstructionList : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly DataGridView gridPoints = new DataGridView();

        public xctrlConstructionList(GARVOTOR_Surface surface)
        {
            gridPoints.Dock = DockStyle.Fill;
            gridPoints.ReadOnly = true;
            gridPoints.AllowUserToAddRows = false;
            gridPoints.Columns.Add("Punkt", "Punkt");
            gridPoints.Columns.Add("Lage", "Lage");
            gridPoints.Columns.Add("Bezug", "Bezug Lage");
            gridPoints.Columns.Add("Hoehe", "Höhe");
            gridPoints.Columns.Add("BezugHoehe", "Bezug Höhe");
            Controls.Add(gridPoints);
            Size = new System.Drawing.Size(560, 360);
            if (surface == null || surface._FirstPointOfSurface == null)
            {
                return;
            }
            // Runs before the ordering below, because that ordering reads _SortIndexPosition from
            // each point.
            surface.createConstructionOrderPosition();
            // A negative index is mapped to int.MaxValue, so those points come last; OrderBy is
            // stable, so they keep the enumeration order of _SurfacePointList among themselves.
            foreach (GARVOTOR_SurfacePoint p in surface._SurfacePointList.Values.OrderBy(p => p._SortIndexPosition < 0 ? int.MaxValue : p._SortIndexPosition))
            {
                // Only the first reference point name is shown for position and for elevation.
                gridPoints.Rows.Add(p._PointName, p._LageTyp.ToString(), p._RefPointNamePosition1, p._HoehenTyp.ToString(), p._RefPointNameElevation1);
            }
        }
    }
}
