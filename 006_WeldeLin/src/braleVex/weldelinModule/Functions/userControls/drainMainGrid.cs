/*
 * Lists the manholes from WeldeLin.Get().manHoles in a grid and keeps
 * kanalUserInterface._Instance.CurrentManhole in step with the selection. SelectRow sets that
 * current manhole from a row handle, SetCurrentDrain from a given object, and getDrainFormRow from
 * the first selected row. Only getDrainFormRow also draws it on the map as a temporary object.
 * Rows are mapped back to manHoles through GetDataSourceRowIndex, so sorting the grid does not
 * change which manhole is picked.
 */
using DevExpress.Utils.Extensions;
using solvino;
using fenreNo;
using talneRa;
using WeldeLin;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using braleVex;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Grid panel listing the manholes in WeldeLin.Get().manHoles, with one shared instance
    /// reached through _Instance.
    /// </summary>
    public class drainMainGrid : xctrlGridControl
    {
        #region Singelton
        /// <summary>
        /// Made on the first read of _Instance and shared from then on.
        /// </summary>
        static drainMainGrid instance;
        gridControlHelper<GarvotorSchacht> gridHelper = new gridControlHelper<GarvotorSchacht>();
        List<string> visiblePorperties = new List<string>();

        private drainMainGrid()
        {

        }

        public static drainMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new drainMainGrid();
                }
                return instance;
            }
        }

        #endregion

        public override void SelectRow(int rowHandle)
        {
            base.SelectRow(rowHandle);
            // An empty manHoles list leaves CurrentManhole unchanged.
            if (WeldeLin.WeldeLin.Get().manHoles.Count > 0)
                kanalUserInterface._Instance.CurrentManhole = WeldeLin.WeldeLin.Get().manHoles[gridView1.GetDataSourceRowIndex(rowHandle)];
        }

        #region xctrlGridControl ÜBERGABEELEMENTE

        public override void initPropertyLists()
        {
            visiblePorperties.Add("IDSchacht");
            visiblePorperties.Add("Schachttyp");
            visiblePorperties.Add("Innenkoordinate");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(WeldeLin.WeldeLin.Get().manHoles);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();
        }

        public void SetCurrentDrain(GarvotorSchacht schacht)
        {
            refreshDataSource();
            // After the refresh, a null schacht changes nothing else; otherwise FindRow locates
            // its row handle, which is then focused and selected.
            if(schacht != null)
            {
                kanalUserInterface._Instance.CurrentManhole = schacht;
                int index = this.gridView1.FindRow(schacht);
                this.gridView1.FocusedRowHandle = index;
                this.gridView1.SelectRow(index);
                this.gridView1.Focus();
            }
        }


        public GarvotorSchacht getDrainFormRow()
        {
            // With no selection, a prompt to choose a manhole is shown and null is returned, so
            // callers must handle null.
            if (gridView1.GetSelectedRows().Length == 0)
            {
                garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Schacht aus...", "Schacht auswählen...");
                return null;
            }

            kanalUserInterface._Instance.CurrentManhole = WeldeLin.WeldeLin.Get().manHoles[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
            WeldeLin.WeldeLin.Get().drawStandardManholeTemp(kanalUserInterface._Instance.CurrentManhole);
            return kanalUserInterface._Instance.CurrentManhole;

        }

        public override void handleRowClick()
        {
            // The return value is dropped; the click is used only to set and draw the current
            // manhole.
            getDrainFormRow();
        }

        public override void editObject()
        {            
            kanalUserInterface._Instance.EditCurrentManhole();
        }

        #endregion
        /// <summary>
        /// Designer layout is set between SuspendLayout and ResumeLayout(false), which applies the
        /// size without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // drainMainGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "drainMainGrid";
            this.Size = new System.Drawing.Size(1298, 563);
            this.ResumeLayout(false);

        }
    }
}
