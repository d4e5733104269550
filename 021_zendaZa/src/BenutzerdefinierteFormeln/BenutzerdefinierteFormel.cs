using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using selneVo;

namespace BenutzerdefinierteFormeln
{
    /// <summary>
    /// Lists the user defined formulas of a container; a formula picked in the list is opened for
    /// editing in the formula input below it, which refreshes the list after a save.
    /// </summary>
    public class BenutzerdefinierteFormel : XtraForm
    {
        private readonly ListBox listBoxFormeln = new ListBox();
        private readonly xctrlFormelEingabe xctrlFormelEingabe1 = new xctrlFormelEingabe();
        private readonly callator.UserDefinedFormulaContainer userFormulaContainer;

        public BenutzerdefinierteFormel(PropertyDataManager propertyManager, callator.UserDefinedFormulaContainer userDefinedFormulaContainer)
        {
            userFormulaContainer = userDefinedFormulaContainer;
            Text = "Benutzerdefinierte Formeln";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 900;
            Height = 700;
            listBoxFormeln.Dock = DockStyle.Left;
            listBoxFormeln.Width = 220;
            listBoxFormeln.SelectedIndexChanged += listBoxFormeln_SelectedIndexChanged;
            xctrlFormelEingabe1.Dock = DockStyle.Fill;
            xctrlFormelEingabe1.parentForm = this;
            Controls.Add(xctrlFormelEingabe1);
            Controls.Add(listBoxFormeln);
            xctrlFormelEingabe1.handoverData(userDefinedFormulaContainer, propertyManager.ListOfModules);
            fillListBox();
        }

        /// <summary>
        /// Shows the names of the container's formulas.
        /// </summary>
        public void fillListBox()
        {
            listBoxFormeln.Items.Clear();
            foreach (PropertyBase formula in userFormulaContainer.FormulaList.Get().ListOfProperties)
            {
                listBoxFormeln.Items.Add(formula.Name);
            }
        }

        private void listBoxFormeln_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFormeln.SelectedItem is string name)
            {
                xctrlFormelEingabe1.beginEditMode(name);
            }
        }
    }
}
