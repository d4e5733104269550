using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Panel of the cut generator in its 3D view: the two horizons swapped, cut (the cut parts
    /// shown), cut and joined at the entered distance ("Schnitt Vereinigung" shown), or merged
    /// into a new horizon of the project.
    /// </summary>
    public class xctrlEasyDGMVerschneidungsGenerator : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SimpleButton simpleButtonSwitch = new SimpleButton { Name = "simpleButtonSwitch", Text = "SwitchHorizon", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonCut = new SimpleButton { Name = "simpleButtonCut", Text = "Schnitt", Dock = DockStyle.Top };
        private readonly TextEdit textEditDistance = new TextEdit { Name = "textEditDistance", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonCutAndUnion = new SimpleButton { Name = "simpleButtonCutAndUnion", Text = "Schnitt Vereinigung", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonMerge = new SimpleButton { Name = "simpleButtonMerge", Text = "Zusammenfügen", Dock = DockStyle.Top };

        public xctrlEasyDGMVerschneidungsGenerator()
        {
            Name = "xctrlEasyDGMVerschneidungsGenerator";
            Width = 200;
            Controls.Add(simpleButtonMerge);
            Controls.Add(simpleButtonCutAndUnion);
            Controls.Add(textEditDistance);
            Controls.Add(simpleButtonCut);
            Controls.Add(simpleButtonSwitch);
            // The join strip's distance the generator starts with.
            textEditDistance.EditValue = 0.01;
            simpleButtonSwitch.Click += (s, e) => CurrentTool.SwitchHorizon();
            simpleButtonCut.Click += (s, e) => { if (CurrentTool.PerformCutCalculation(ParentForm)) CurrentTool.PerformAddCutResult(); };
            simpleButtonCutAndUnion.Click += (s, e) => { if (double.TryParse(textEditDistance.Text, out double dist)) CurrentTool.PerformCutAndUnionCalculation(dist, ParentForm); };
            simpleButtonMerge.Click += (s, e) => CurrentTool.mergeTwoHorizons(false, true);
        }

        public bridaVik.FunctionHorizonCut.dgmFunctionCutGenerator CurrentTool { get; set; }
    }
}
