using System;
using System.Windows.Forms;

namespace lorsaTra.easyKM.UserFormula
{
    /// <summary>
    /// Links the user formulas of one object type to the sewer objects: the formulas in the grid,
    /// the objects of that type in the list beside it, ticked where they carry the chosen formula.
    /// Confirming the list links the formula to the ticked objects and takes it from the others.
    /// </summary>
    public class xctrlUserFormulaLink : DevExpress.XtraEditors.XtraUserControl
    {
        private gridUserFormula gridUserFormula1;
        private WeldeLin.xCtrlSelectObjectsWithFilter xCtrlSelectObjectsWithFilter1;

        public xctrlUserFormulaLink()
        {
            InitializeComponent();
        }

        private static xctrlUserFormulaLink _instance;
        public static xctrlUserFormulaLink _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlUserFormulaLink(); return _instance; } }

        /// <summary>
        /// Object type whose user formulas are linked.
        /// </summary>
        public WeldeLin.FilterObjectTypes ObjectType { get; set; }

        /// <summary>
        /// The formulas and objects of the current object type, read each time the dialog shows.
        /// </summary>
        private void LoadData()
        {
            gridUserFormula1.UserFormulas = WeldeLin.WeldeLin.Get().getFormulaListByType(ObjectType);
            gridUserFormula1.refreshDataSource();
            xCtrlSelectObjectsWithFilter1.SetObjectType(ObjectType);
            xCtrlSelectObjectsWithFilter1.loadList();
            if (gridUserFormula1.UserFormulas.Count > 0)
            {
                gridUserFormula1.SelectRow(0);
                ChangeSelected(gridUserFormula1, null);
            }
        }

        public void ChangeSelected(object sender, EventArgs e)
        {
            xCtrlSelectObjectsWithFilter1.SetCheckedByFormula(gridUserFormula1.CurrentUserFormula);
        }

        private void xCtrlSelectObjectsWithFilter1_ObjectsChosen(object sender, EventArgs e)
        {
            WeldeLin.GARVOTOR_UserFormula formula = gridUserFormula1.CurrentUserFormula;
            if (formula == null)
            {
                return;
            }
            foreach (WeldeLin.checkedKanalObject item in xCtrlSelectObjectsWithFilter1.CheckedList)
            {
                if (item.isChecked)
                {
                    item.internalKanalObject.addFormula(formula);
                }
                else
                {
                    item.internalKanalObject.delFormula(formula);
                }
            }
        }

        private void xctrlUserFormulaLink_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                LoadData();
            }
        }

        private void InitializeComponent()
        {
            gridUserFormula1 = gridUserFormula._Instance;
            xCtrlSelectObjectsWithFilter1 = new WeldeLin.xCtrlSelectObjectsWithFilter();
            SuspendLayout();
            // xCtrlSelectObjectsWithFilter1
            xCtrlSelectObjectsWithFilter1.Dock = DockStyle.Fill;
            xCtrlSelectObjectsWithFilter1.Name = "xCtrlSelectObjectsWithFilter1";
            xCtrlSelectObjectsWithFilter1.SetDataOptions(true);
            xCtrlSelectObjectsWithFilter1.ObjectsChosen += new EventHandler(xCtrlSelectObjectsWithFilter1_ObjectsChosen);
            // gridUserFormula1
            gridUserFormula1.Dock = DockStyle.Left;
            gridUserFormula1.Width = 320;
            // xctrlUserFormulaLink
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xCtrlSelectObjectsWithFilter1);
            Controls.Add(gridUserFormula1);
            Name = "xctrlUserFormulaLink";
            Size = new System.Drawing.Size(640, 420);
            VisibleChanged += new EventHandler(xctrlUserFormulaLink_VisibleChanged);
            ResumeLayout(false);
        }
    }
}
