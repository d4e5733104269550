/*
 * A button picks a line through baseModuleLineEdit._Instance and shows its name in a read-only
 * field, and a spin edit holds the stitch, 0.02 by default. The calculate button hands the stored
 * line and the stitch to ReplaceCircles. A line has to be picked before calculating, since _line
 * is set only by the pick.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Replaces the arcs of a line picked in the graphic by straight pieces whose distance from
    /// the arc stays within the given stitch.
    /// </summary>
    public class xctrlKonstruktionLinienzugKreisAufloesen : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonLinie;
        private TextEdit textEditLinie;
        private SpinEdit spinEditStich;
        private SimpleButton simpleButtonBerechnen;
        /// <summary>
        /// Set only by a successful pick and kept across calculations, so the same line can be
        /// processed again with another stitch.
        /// </summary>
        private torvaRel.CommonDataNamedLine _line;

        public xctrlKonstruktionLinienzugKreisAufloesen()
        {
            InitializeComponent();
            Management management = Management._Instance;
            simpleButtonLinie.ImageOptions.Image = management.GetImage("layer_24.png", true, 24, 24);
            simpleButtonBerechnen.ImageOptions.Image = management.GetImage("update_24.png", true, 24, 24);
        }

        private void simpleButtonLinie_Click(object sender, EventArgs e)
        {
            // A cancelled selection, or one with no current line, keeps the previous line and its
            // name in the field.
            if (baseModuleLineEdit._Instance.SelectLine() && baseModuleLineEdit._Instance.GetCurrentLine() != null)
            {
                _line = baseModuleLineEdit._Instance.GetCurrentLine();
                textEditLinie.Text = _line.Name;
            }
        }

        private void simpleButtonBerechnen_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.ReplaceCircles(_line, (double)spinEditStich.Value);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl1" };
            simpleButtonLinie = new SimpleButton { Name = "simpleButtonLinie" };
            textEditLinie = new TextEdit { Name = "textEditLinie" };
            textEditLinie.Properties.ReadOnly = true;
            spinEditStich = new SpinEdit { Name = "spinEditStich", Value = 0.02m };
            simpleButtonBerechnen = new SimpleButton { Name = "simpleButtonBerechnen" };
            simpleButtonLinie.Click += simpleButtonLinie_Click;
            simpleButtonBerechnen.Click += simpleButtonBerechnen_Click;
            layoutControl1.AddItem("", simpleButtonLinie).TextVisible = false;
            layoutControl1.AddItem("", textEditLinie).TextVisible = false;
            layoutControl1.AddItem("Stich", spinEditStich);
            layoutControl1.AddItem("", simpleButtonBerechnen).TextVisible = false;
            Controls.Add(layoutControl1);
            Name = "xctrlKonstruktionLinienzugKreisAufloesen";
        }
    }
}
