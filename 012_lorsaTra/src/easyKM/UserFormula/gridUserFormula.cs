/*
 * Shows the formulas in userFormulas with the columns ID, Name and Kommentar; callers can replace
 * the list through UserFormulas, and the change shows on the next refreshDataSource. _Instance
 * creates one shared grid on first access. Selection maps the focused row handle back to a list
 * index through GetDataSourceRowIndex. A row click updates currentUserFormula and then calls
 * ChangeSelected on xctrlUserFormulaLink. IndexOf and findFormulaByID look up entries by ID, not
 * by reference.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using talneRa;
using WeldeLin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyKM.UserFormula
{
    sealed public class gridUserFormula : xctrlGridControl
    {
        #region Felder
        private static gridUserFormula _instance;
        GARVOTOR_UserFormula currentUserFormula;
        private System.ComponentModel.IContainer components = null;

        gridControlHelper<GARVOTOR_UserFormula> gridHelper = new gridControlHelper<GARVOTOR_UserFormula>();

        List<String> visiblePorperties = new List<string>();

        /// <summary>
        /// The list that is shown; replacing it through the setter changes only the reference held
        /// here.
        /// </summary>
        List<GARVOTOR_UserFormula> userFormulas = new List<GARVOTOR_UserFormula>();
        #endregion

        #region Singleton Pattern
        /// <summary>
        /// Because it is public, instances other than the one _Instance returns can also be
        /// created.
        /// </summary>
        public gridUserFormula()
        {
        }

        public static gridUserFormula _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new gridUserFormula();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Null until SelectRow or a row click sets it.
        /// </summary>
        public GARVOTOR_UserFormula CurrentUserFormula
        {
            get { return currentUserFormula; }
        }

        public List<GARVOTOR_UserFormula> UserFormulas
        {
            get { return userFormulas; }
            set { userFormulas = value; }
        }
        #endregion

        #region abstrakte Methodenimplementierung
        public override void initPropertyLists()
        {
            //visiblePorperties kann erst hier befüllt werden, da die Initialisierung erst beim Laden des Steuerelements geschieht.
            visiblePorperties.Add("ID");
            visiblePorperties.Add("Name");
            visiblePorperties.Add("Kommentar");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(userFormulas);
            gridHelper.setVisibleProperties(visiblePorperties);


            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);
            base.refreshDataSource();
        }

        /// <summary>
        /// Updates the selection only when at least one row is selected, and reads it from the
        /// focused row.
        /// </summary>
        public override void SelectRow(int rowIndex)
        {
            base.SelectRow(rowIndex);
            if (gridView1.GetSelectedRows().Length != 0)
                getCurrentRow();

        }

        /// <summary>
        /// GetDataSourceRowIndex turns a view handle into a source index, so a sorted grid still
        /// gives the right entry. For example, if sorting by Name puts source row 2 at handle 0,
        /// focusing handle 0 selects userFormulas[2].
        /// </summary>
        private void getCurrentRow()
        {
            // The grid's rows are the table gridControlHelper builds, in the order of userFormulas.
            currentUserFormula = userFormulas[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)];
        }






        public override void handleRowClick()
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                getCurrentRow();
                // Called like an event handler, with this grid as sender and null arguments, after
                // the selection has been updated.
                xctrlUserFormulaLink._Instance.ChangeSelected(this, null);

            }          
        }
        #endregion
        

        /// <summary>
        /// Matches by ID, so a copy with ID 7 finds the list entry with ID 7. When no entry has
        /// that ID, the lookup gives null and the result is -1 if the list holds no null. formula
        /// must not be null.
        /// </summary>
        public int IndexOf(GARVOTOR_UserFormula formula) {
            return userFormulas.IndexOf(findFormulaByID(formula.ID));
        }

        
        /// <summary>
        /// Disposes components only when disposing is true, then disposes the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // gridUserFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "gridUserFormula";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// With duplicate IDs the first entry in list order wins; returns null when there is no
        /// match.
        /// </summary>
        public GARVOTOR_UserFormula findFormulaByID(int ID) {
            return userFormulas.FirstOrDefault(f => f.ID == ID);
        }
    }
}
