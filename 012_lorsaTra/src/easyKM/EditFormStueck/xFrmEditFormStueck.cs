using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using WeldeLin;

namespace lorsaTra.easyKM.EditFormStueck
{
    /// <summary>
    /// Dialog of the fittings of a house connection: the grid lists the connection's fittings, the
    /// property grid shows the values of the selected one.
    /// </summary>
    public class xFrmEditFormStueck : XtraForm
    {
        /// <summary>
        /// The connection whose fittings are edited; set before the dialog opens.
        /// </summary>
        public static GarvotorHausanschluss _anschluss { get; set; }

        /// <summary>
        /// The open dialog.
        /// </summary>
        public static xFrmEditFormStueck localInstance { get; private set; }

        private readonly PropertyGridControl propertyGridFormstueck = new PropertyGridControl();

        public xFrmEditFormStueck()
        {
            Name = "xFrmEditFormStueck";
            Text = "Formstücke";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            propertyGridFormstueck.Dock = DockStyle.Right;
            propertyGridFormstueck.Width = 250;
            gridEditFormStueck grid = gridEditFormStueck._Instance;
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
            Controls.Add(propertyGridFormstueck);
        }

        public void SetFormstueckValues(formstuecke formstueck)
        {
            propertyGridFormstueck.SelectedObject = formstueck;
        }

        /// <summary>
        /// Opens the dialog for the fittings of _anschluss; nothing happens without a connection.
        /// </summary>
        public static void EditFormstueck()
        {
            if (_anschluss == null)
            {
                return;
            }
            using (localInstance = new xFrmEditFormStueck())
            {
                gridEditFormStueck._Instance.refreshDataSource();
                localInstance.ShowDialog();
                localInstance.Controls.Remove(gridEditFormStueck._Instance);
            }
            localInstance = null;
        }
    }
}
