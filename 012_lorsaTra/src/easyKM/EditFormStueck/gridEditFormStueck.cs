/*
 * Lists the fittings held in the FormstuckList of xFrmEditFormStueck._anschluss in a single grid
 * control, which is created on first access, with the columns Bezeichnung, Station and Anzahl.
 * refreshDataSource reads that list again on every call, passes it through a gridControlHelper and
 * prepareDataSource, and then runs the base refresh. currentFormstueck is the selection that the
 * delete and edit methods act on. Row clicks, SelectRow and deletion set it, and a row click also
 * sends it to the form's editor through SetFormstueckValues. initPropertyLists must run before
 * refreshDataSource, otherwise the column list is still empty.
 */
using DevExpress.XtraTab;
using talneRa;
using WeldeLin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.easyKM.EditFormStueck
{
    sealed public class gridEditFormStueck : xctrlGridControl
    {
        #region Felder
        /// <summary>
        /// Created on the first read of _Instance; nothing in this class sets it back to null.
        /// </summary>
        private static gridEditFormStueck _instance;

        /// <summary>
        /// Null until a row is clicked or selected, and after a confirmed delete that leaves the
        /// list empty.
        /// </summary>
        formstuecke currentFormstueck;

        private System.ComponentModel.IContainer components = null;

        gridControlHelper<formstuecke> gridHelper = new gridControlHelper<formstuecke>();

        /// <summary>
        /// Filled only by initPropertyLists; each call appends the three names again.
        /// </summary>
        List<String> visiblePorperties = new List<string>();

        #endregion

        
        #region Singleton Pattern
        private gridEditFormStueck()
        {
            InitializeComponent();
        }

        public static gridEditFormStueck _Instance
        {
            get
            {
                // Later reads return the same control, so all callers share its selection state.
                if (_instance == null)
                {
                    _instance = new gridEditFormStueck();
                }
                return _instance;
            }
        }
        #endregion
        #region abstrakte Methodenimplementierung
        public override void initPropertyLists()
        {
            //visiblePorperties kann erst hier befüllt werden, da die Initialisierung erst beim Laden des Steuerelements geschieht.
            visiblePorperties.Add("Bezeichnung");
            visiblePorperties.Add("Station");
            visiblePorperties.Add("Anzahl");
        }

        public override void refreshDataSource()
        {

            // Reading the list at each refresh means changes to _anschluss appear on the next
            // refresh.
            gridHelper.setDataSourceList(xFrmEditFormStueck._anschluss.FormstuckList);
            gridHelper.setVisibleProperties(visiblePorperties);

           
            // The helper's object and the same column list are prepared before the base refresh,
            // which runs last.
            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

           
            base.refreshDataSource();
        }

        public override void SelectRow(int rowHandle)
        {
            base.SelectRow(rowHandle);
            // The selection is taken from the first list entry, not from rowHandle, so callers
            // that need another entry set it afterwards, as DeleteSelectedFormstueck does.
            if(xFrmEditFormStueck._anschluss.FormstuckList.Count>0)
                currentFormstueck = xFrmEditFormStueck._anschluss.FormstuckList[0];
        }


        public override void handleRowClick()
        {
            // Only the first selected row is used, and its index goes straight into FormstuckList,
            // so grid order must match list order.
            if (gridView1.GetSelectedRows().Length != 0)
            {
                currentFormstueck = xFrmEditFormStueck._anschluss.FormstuckList[gridView1.GetSelectedRows()[0]];
                xFrmEditFormStueck.localInstance.SetFormstueckValues(currentFormstueck);
            }
        }
        #endregion
        /// <summary>
        /// Shows the warning and returns false when nothing is selected; DeleteSelectedFormstueck
        /// calls it first.
        /// </summary>
        public bool TestActiveObject()
        {
            if (currentFormstueck == null)
            {
                garvotorMessageBox.ShowMessage("Es ist kein Eintrag zum aktuellen Schacht angelegt.", "Achtung", null);
                return false;
            }
            return true;
        }
        #region specific implementation
        public void DeleteSelectedFormstueck()
        {
            if (TestActiveObject())
            {
                // Only a Yes answer removes the entry and clears the selection.
                if (garvotorMessageBox.ShowMessage("Soll der Formstücke " + this.currentFormstueck.Bezeichnung
                    + " an der Station " + this.currentFormstueck.Station.ToString() + 
                    " gelöscht werden?", null) == DialogResult.Yes)
                {
                    bool removed = xFrmEditFormStueck._anschluss.FormstuckList.Remove(currentFormstueck);
                    currentFormstueck = null;
                }
                // The refresh runs whether or not the user confirmed.
                refreshDataSource();
                // Letzter Eintrag ist AKtiv
                if (xFrmEditFormStueck._anschluss.FormstuckList.Count > 0)
                {
                    // Selects the last row. For example, with 4 entries left, SelectRow(3) is
                    // called and the next line then sets the selection to index 3, because
                    // SelectRow alone would leave it at index 0.
                    SelectRow(xFrmEditFormStueck._anschluss.FormstuckList.Count - 1);
                    currentFormstueck = xFrmEditFormStueck._anschluss.FormstuckList[xFrmEditFormStueck._anschluss.FormstuckList.Count - 1];
                }

            }
        }

        /// <summary>
        /// Copies the three shown fields onto the selected object in place, so the entry inside
        /// FormstuckList changes too. currentFormstueck must not be null here, because no
        /// TestActiveObject check is made.
        /// </summary>
        public void ChangeSelectedFormstueckValues(formstuecke formstueck)
        {
            currentFormstueck.Station = formstueck.Station;
            currentFormstueck.Bezeichnung = formstueck.Bezeichnung;
            currentFormstueck.Anzahl = formstueck.Anzahl;
            refreshDataSource();
            this.SelectRow(xFrmEditFormStueck._anschluss.FormstuckList.IndexOf(currentFormstueck));
        }
        #endregion

 
        
        /// <summary>
        /// Disposes the container made in InitializeComponent before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once, from the private constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
