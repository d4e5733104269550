/*
 * Splits a horizon's triangulation into its hull groups and visits each hull in turn, drawing the
 * hull outline as temporary graphics. It then shows a message chosen by the hull kind.
 * SetCalculationData must run before Perform, because Perform walks horizonHullTool.hullGroupList,
 * and that list exists only after the hull tool has been created and calculated there.
 */
using bridaVik.DataStructures;
using zalroRia;



namespace briraVik.bridaVik.FunctionHorizonCut
{
    public class FunctionToolHorizonOffsetting
    {
        public FunctionToolHorizonOffsetting()
        {
        }
        public TriangulationCalculationContext horizonData;
        public constrainedTriangulationHullTool horizonHullTool;

        /// <summary>
        /// Order matters: the horizon's own calculation data is prepared first, then a calculation
        /// context is built over its triangulation. The hull tool is fed that context's neighbour
        /// tool and the standard solid group before its full calculation runs.
        /// </summary>
        public void SetCalculationData(dgmHorizon dgm)
        {
            dgm.IF_SetCalculationData(); 
            horizonData = new TriangulationCalculationContext();
            horizonData.SetData(dgm.InternalTriangulation,true);
            horizonHullTool = new constrainedTriangulationHullTool();
            horizonHullTool.SetData(horizonData.NeighbourTool, dgm.InternalTriangulation.GetStandardSolidgroup());
            horizonHullTool.PerformCreateCalculationDataComplete();
        }
        /// <summary>
        /// Throws a NullReferenceException if SetCalculationData has not been called, since
        /// horizonHullTool is still null.
        /// </summary>
        public void Perform()
        {
            foreach (var grp in this.horizonHullTool.hullGroupList)
            {
                this.CalculateOnHullGroup(grp);
            }
        }

        public void CalculateOnHullGroup(constrainedTriangulationHullTool.hullGroupEntry hullgroup)
        {
            foreach (var hull in hullgroup.hullEntryList)
            {
                this.CalculateOnHull(hull);

            }
        }
        public void CalculateOnHull(constrainedTriangulationHullTool.hullEntry hull)
        {
            // The shared temporary display list is cleared, so any temporary graphics another tool
            // left there are lost.
            lorlaZa.localDisplayList actGL = lorlaZa.graphicDataSource.StandardDataSourceModule.TGL;
            actGL.Clear();
            actGL.AddColorDef(System.Drawing.Color.DarkMagenta, System.Drawing.Color.LightBlue);
            actGL.AddBorderFillModes(true, true);
            actGL.AddAdaptiveModesOn();
            // Draws segments between consecutive hull points, so n points give n-1 segments of
            // width 5. No segment joins the last point back to the first, and fewer than two
            // points draw nothing.
            for (int i = 1; i < hull.OriginalHullData.HullPoints.Count; i++)
            {
                actGL.AddLine2D(hull.OriginalHullData.HullPoints[i - 1], hull.OriginalHullData.HullPoints[i], 5);
            }
            actGL.ModuleGraphic.RedrawTemp();
            // Filled and Undefined hulls each return after their own message; every other kind
            // falls through to the offset message.
            if (hull.OriginalHullData.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
            {
                System.Windows.Forms.MessageBox.Show("Test create single point calculation of hull group");
                return;
            }
            if (hull.OriginalHullData.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Undefined)
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Test create non closed line calculation of hull group");
                return;
            }
            System.Windows.Forms.DialogResult dr1 = System.Windows.Forms.MessageBox.Show("Test create offset calculation of hull group");
        }
    }
}
