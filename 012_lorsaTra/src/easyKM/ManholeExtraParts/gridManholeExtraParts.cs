/*
 * Shows the extra positions of the current manhole, from currentManhole.MepContainer.posList on
 * kanalModuleInterface._Instance, in a single grid created on first access, with the columns
 * Nummer, pos_x, pos_y and Name. refreshDataSource calls iniMepContainer, enables the buttons of
 * xctrlManholeExtraParts only when the list has entries, and binds the list through a
 * gridControlHelper. currentExtraPosition is the shared selection. It comes from the grid's first
 * selected row, or from the first list entry, and is shown in the text boxes of
 * xctrlManholeExtraParts. Deletion asks for confirmation, removes the entry, refreshes and selects
 * the last row.
 */
using DevExpress.XtraGrid.Views.Base;
using talneRa;
using WeldeLin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsaTra.easyKM.ManholeExtraParts
{
    sealed public class gridManholeExtraParts : xctrlGridControl
    {
        #region Singleton Pattern
        /// <summary>
        /// Created on the first read of _Instance and then reused.
        /// </summary>
        private static gridManholeExtraParts _instance = null;

        private gridManholeExtraParts()
        {
        }

        public static gridManholeExtraParts _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new gridManholeExtraParts();
                }
                return _instance;
            }
        }
        #endregion
        #region Felder
        /// <summary>
        /// Keeps its value across refreshes; only a confirmed delete sets it to null.
        /// </summary>
        manholeExtraPosition currentExtraPosition;

        private gridControlHelper<manholeExtraPosition> gridHelper = new gridControlHelper<manholeExtraPosition>();

        List<String> visiblePorperties=new List<string>();

        /// <summary>
        /// First sets the selection to the first entry. FillTextBoxes then replaces it with the
        /// grid's first selected row when one exists. With an empty list the text boxes are cleared
        /// but the previous selection stays.
        /// </summary>
        public override void SelectRow(int rowHandle)
        {
            base.SelectRow(rowHandle);
            if (kanalModuleInterface._Instance.currentManhole.MepContainer.posList.Count > 0)
            {
                currentExtraPosition = kanalModuleInterface._Instance.currentManhole.MepContainer.posList[0];
                FillTextBoxes();
            }
            else xctrlManholeExtraParts._Instance.ClearTextBoxes();
        }

        #endregion
       
        #region abstrakte Methodenimplementierung
        public override void initPropertyLists()
        {
            //visiblePorperties kann erst hier befüllt werden, da die Initialisierung erst beim Laden des Steuerelements geschieht.
            visiblePorperties.Add("Nummer");
            visiblePorperties.Add("pos_x");
            visiblePorperties.Add("pos_y");
            visiblePorperties.Add("Name");

        }
        public override void refreshDataSource()
        {;
            // Runs before posList is read on every refresh, so the count and the binding below use
            // the container as this call leaves it.
            kanalModuleInterface._Instance.currentManhole.iniMepContainer();
            // For example, an empty list disables the buttons and one entry enables them.
            if (kanalModuleInterface._Instance.currentManhole.MepContainer.posList.Count == 0)
            {
                EnableButtons(false);
            }
            else
            {
                EnableButtons(true);
            }
            gridHelper.setDataSourceList(kanalModuleInterface._Instance.currentManhole.MepContainer.posList);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);
            base.refreshDataSource();
        }
        /// <summary>
        /// Refreshes first. When hA is not null, it is stored as LocConn, and the row handle
        /// FindRow returns for it is focused, selected and given keyboard focus.
        /// </summary>
        public void setActConn(GarvotorHausanschluss hA)
        {
            refreshDataSource();

            if (hA != null)
            {
                kanalUserInterface._Instance.LocConn = hA;
                int rowhandle = this.gridView1.FindRow(hA);
                this.gridView1.FocusedRowHandle = rowhandle;
                this.gridView1.SelectRow(rowhandle);
                gridView1.Focus();
            }
        }

        public override void handleRowClick()
        {
            FillTextBoxes();
        }
        public override void editObject()

        {
        } 
                                                           
        #endregion
        #region Manholedetail-spezifische Methoden
        /// <summary>
        /// The grid's first selected row index is used directly as the posList index. With no
        /// selected row the earlier selection is kept, and a null selection leaves the text boxes
        /// untouched.
        /// </summary>
        private void FillTextBoxes()
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                currentExtraPosition = kanalModuleInterface._Instance.currentManhole.MepContainer.posList[gridView1.GetSelectedRows()[0]];
            }
            if (currentExtraPosition != null)
            {
                xctrlManholeExtraParts._Instance.SetTextBoxes(currentExtraPosition);
            }
        }
        /// <summary>
        /// If a Manholdetail is selected
        /// </summary>
        /// <returns></returns>
        public bool TestActiveObject()
        {
            // Returns false after the warning when nothing is selected; the dialog result is not
            // used.
            if (currentExtraPosition == null)
            {
                DialogResult oDialogResult =
                       garvotorMessageBox.ShowMessage("Es ist kein Eintrag zum aktuellen Schacht angelegt.", "Achtung", null);
                return false;
            }
            return true;
        }
        #endregion
        #region manholeextrapart-spezifische Methoden
        /// <summary>
        /// Forwards the state to the buttons on the xctrlManholeExtraParts instance.
        /// </summary>
        private void EnableButtons(bool enabled)
        {
            xctrlManholeExtraParts._Instance.EnableButtons(enabled);
        }
        public void DeleteSelectedExtraPosition()
        {
            if (TestActiveObject())
            {
                // Only a Yes answer removes the entry and clears the selection.
                if (garvotorMessageBox.ShowMessage("Soll der Hausanschluss mit der Bezeichnung " + this.currentExtraPosition.ToString() + " gelöscht werden?", null) == DialogResult.Yes)
                {
                    bool removed = kanalModuleInterface._Instance.currentManhole.MepContainer.posList.Remove(currentExtraPosition);
                    currentExtraPosition = null;
                }
                // On the confirmed path the grid is refreshed here and again at the end of the
                // method.
                refreshDataSource();
                // Letzter Eintrag ist AKtiv
                if (kanalModuleInterface._Instance.currentManhole.MepContainer.posList.Count > 0)
                    SelectRow(kanalModuleInterface._Instance.currentManhole.MepContainer.posList.Count - 1);

            }
            // Runs on every path, including when TestActiveObject returned false.
            this.refreshDataSource();
        }
        #endregion
    }
}
