using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;
using zendaZa.TriangleCutOperation;

namespace lorsaTra
{
    /// <summary>
    /// Cuts the bodies chosen in the body list by a closed line picked in the graphic, or by every
    /// closed line of the current line group (021 TC_stampOutCreation): the part inside or outside
    /// the line is kept, as a new body or in place of the original.
    /// </summary>
    public class xCtrlStampOut : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly List<zalroRia.VolumeObject3DStorageItem> selection;
        private CheckEdit checkEditInnerPart;
        private CheckEdit checkEditChangeOriginal;
        private SimpleButton butSelect;
        private SimpleButton butLineGroup;

        public xCtrlStampOut(System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> list1)
        {
            Name = "xCtrlStampOut";
            selection = list1;
            checkEditInnerPart = new CheckEdit { Name = "checkEditInnerPart", Dock = DockStyle.Top, Checked = true };
            checkEditChangeOriginal = new CheckEdit { Name = "checkEditChangeOriginal", Dock = DockStyle.Top };
            butSelect = new SimpleButton { Name = "butSelect", Dock = DockStyle.Top, Height = 32 };
            butLineGroup = new SimpleButton { Name = "butLineGroup", Dock = DockStyle.Top, Height = 32 };
            Controls.AddRange(new Control[] { butLineGroup, butSelect, checkEditChangeOriginal, checkEditInnerPart });
            Size = new System.Drawing.Size(300, 150);
            butSelect.Click += butSelect_Click;
            butLineGroup.Click += butLineGroup_Click;
        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            var line = TC_LineEdit3D.pickLine(TC_BaseSurf_text._CutDockPanelTitle);
            if (line == null)
                return;
            TC_stampOutCreation.StampOutByLineDefinedVolumeWithProgressBar(line, selection, checkEditInnerPart.Checked, checkEditChangeOriginal.Checked);
        }

        private void butLineGroup_Click(object sender, EventArgs e)
        {
            TC_stampOutCreation.StampOutByLineGroup(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup, selection);
        }
    }
}
