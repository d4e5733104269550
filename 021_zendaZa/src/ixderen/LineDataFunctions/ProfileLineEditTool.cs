/*
 * A profile-edit tool that fixes its line mode to Line and adds station handling to the base
 * class's drag handling.
 */
using System.Windows.Forms;
using static lorlaZa.graphicInteractiveContext;
using solvino;
using DotSpatial.Topology;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using fennoNor;
using ixderen;

namespace ixderen.LineDataFunctions
{
    public class ProfileLineEditTool : baseModuleProfileEdit
    {
        public ProfileLineEditTool()
            : base()
        {
        }
        /// <summary>
        /// Runs the base drag handling first, then passes the same dragging data to
        /// CallDraggingStationsLocal, so station handling always comes after the base step.
        /// </summary>
        public override void CallDraggingCheckChangeControlLocal(DraggingData dragging)
        {
            base.CallDraggingCheckChangeControlLocal(dragging);
            CallDraggingStationsLocal(dragging);
        }
        /// <summary>
        /// Sets currentLineMode to LineMode.Line every time it is called.
        /// </summary>
        protected override void SetLineMode()
        {
            currentLineMode = LineMode.Line;
        }
    }
}
