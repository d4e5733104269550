/*
 * Collects an axis gradient, a width and a height, and passes them to
 * LocalAmModuleUI.LocalInstance.createFlag3D. The constructor binds the gradient lookup to the
 * axis object's gradients and preselects one. The create button checks its three inputs in screen
 * order and stops at the first bad one. The close button clears the main form's dock panel.
 */
using System;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace lorsaTra.easyAM
{
    /// <summary>
    /// Creates 3D flags along the axis (LocalAmModuleUI.createFlag3D): on the chosen gradient,
    /// of the entered width to each side and the entered height.
    /// </summary>
    public class xCtrl_easyAM_Flag3d : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControlFlag3d;
        private LayoutControlGroup layoutControlGroupFlag3d;
        private LookUpEdit lookUpEditGradienten;
        private TextEdit textEditBreite;
        private TextEdit textEditHoehe;
        private SimpleButton simpleButtonErstellen;
        private SimpleButton simpleButtonSchliessen;

        public xCtrl_easyAM_Flag3d(AchsManager.Data.AxisObject axisObject1)
        {
            InitializeComponent();
            lookUpEditGradienten.Properties.DataSource = axisObject1.axisGradients;
            lookUpEditGradienten.Properties.Columns.Add(new LookUpColumnInfo("GradientName", 50, "Name"));
            lookUpEditGradienten.Properties.DisplayMember = "GradientName";
            // Preselecting the first gradient lets the create button work without a choice, but
            // the axis needs at least one gradient or this index fails.
            lookUpEditGradienten.EditValue = axisObject1.axisGradients[0];
        }

        private void simpleButtonErstellen_Click(object sender, EventArgs e)
        {
            double width, height;
            Data.AxisGradient gradient = lookUpEditGradienten.EditValue as Data.AxisGradient;
            // With no gradient chosen, or an edit value that is not an AxisGradient, focus moves
            // to the lookup and nothing is created.
            if (gradient == null)
            {
                _ = lookUpEditGradienten.Focus();
                return;
            }
            // TryParse uses the current culture, so the decimal separator follows the system
            // settings. A value of "0" parses but is still rejected by the width check; a rejected
            // field gets the focus.
            if (!double.TryParse(textEditBreite.Text.Trim(), out width) || width <= 0.0)
            {
                _ = textEditBreite.Focus();
                return;
            }
            if (!double.TryParse(textEditHoehe.Text.Trim(), out height) || height <= 0.0)
            {
                _ = textEditHoehe.Focus();
                return;
            }
            // This line is reached only when the gradient is set and both width and height are
            // positive numbers.
            LocalAmModuleUI.LocalInstance.createFlag3D(gradient, width, height);
        }

        private void simpleButtonSchliessen_Click(object sender, EventArgs e)
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        private void InitializeComponent()
        {
            layoutControlFlag3d = new LayoutControl();
            layoutControlGroupFlag3d = new LayoutControlGroup();
            lookUpEditGradienten = new LookUpEdit();
            textEditBreite = new TextEdit();
            textEditHoehe = new TextEdit();
            simpleButtonErstellen = new SimpleButton();
            simpleButtonSchliessen = new SimpleButton();
            layoutControlFlag3d.BeginInit();
            layoutControlFlag3d.SuspendLayout();
            SuspendLayout();
            layoutControlFlag3d.Dock = DockStyle.Fill;
            layoutControlFlag3d.Name = "layoutControlFlag3d";
            layoutControlFlag3d.Root = layoutControlGroupFlag3d;
            layoutControlGroupFlag3d.GroupBordersVisible = false;
            layoutControlGroupFlag3d.Name = "layoutControlGroupFlag3d";
            layoutControlGroupFlag3d.TextVisible = false;
            lookUpEditGradienten.Name = "lookUpEditGradienten";
            lookUpEditGradienten.Properties.NullText = "";
            textEditBreite.Name = "textEditBreite";
            textEditHoehe.Name = "textEditHoehe";
            simpleButtonErstellen.Name = "simpleButtonErstellen";
            simpleButtonErstellen.Text = "Fahne erstellen";
            simpleButtonErstellen.Click += simpleButtonErstellen_Click;
            simpleButtonSchliessen.Name = "simpleButtonSchliessen";
            simpleButtonSchliessen.Text = "Schließen";
            simpleButtonSchliessen.Click += simpleButtonSchliessen_Click;
            layoutControlGroupFlag3d.AddItem("Gradiente:", lookUpEditGradienten).Name = "layoutControlItemGradiente";
            layoutControlGroupFlag3d.AddItem("Breite:", textEditBreite).Name = "layoutControlItemBreite";
            layoutControlGroupFlag3d.AddItem("Höhe:", textEditHoehe).Name = "layoutControlItemHoehe";
            LayoutControlItem itemErstellen = layoutControlGroupFlag3d.AddItem("", simpleButtonErstellen);
            itemErstellen.Name = "layoutControlItemErstellen";
            itemErstellen.TextVisible = false;
            LayoutControlItem itemSchliessen = layoutControlGroupFlag3d.AddItem("", simpleButtonSchliessen);
            itemSchliessen.Name = "layoutControlItemSchliessen";
            itemSchliessen.TextVisible = false;
            Controls.Add(layoutControlFlag3d);
            Name = "xCtrl_easyAM_Flag3d";
            Size = new System.Drawing.Size(333, 200);
            layoutControlFlag3d.EndInit();
            layoutControlFlag3d.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
