using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Heap management (021 constructionHeap): a closed line picked in the graphic is the foot of
    /// the heap; with the entered slope angle and layer thickness Create builds the heap's layers
    /// (LineOffsetTriangulator.TriangulateHeapsIterative) and stores them as volumes.
    /// </summary>
    public class xCltrlCreateHeap : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly constructionHeap heap = new constructionHeap();
        private readonly TextEdit textEditName = new TextEdit { Name = "textEditName", Dock = DockStyle.Top };
        private readonly SpinEdit spinEditSlopeAngle = new SpinEdit { Name = "spinEditSlopeAngle", Dock = DockStyle.Top };
        private readonly SpinEdit spinEditThickness = new SpinEdit { Name = "spinEditThickness", Dock = DockStyle.Top };
        private readonly SimpleButton butPickLine = new SimpleButton { Name = "butPickLine", Dock = DockStyle.Top };
        private readonly SimpleButton butCreate = new SimpleButton { Name = "butCreate", Dock = DockStyle.Bottom };

        public xCltrlCreateHeap()
        {
            Name = "xCltrlCreateHeap";
            Size = new System.Drawing.Size(300, 200);
            Controls.Add(butPickLine);
            Controls.Add(spinEditThickness);
            Controls.Add(spinEditSlopeAngle);
            Controls.Add(textEditName);
            Controls.Add(butCreate);
            var images = garvotor_Imagemanagement.Management._Instance;
            butPickLine.ImageOptions.Image = images.GetImage("Pick_Area", true, 24, 24);
            butCreate.ImageOptions.Image = images.GetImage("Check_All", true, 24, 24);
            textEditName.Text = heap.HeapName;
            spinEditSlopeAngle.Value = (decimal)heap.SlopeAngle;
            spinEditThickness.Value = (decimal)heap.Thickness;
            butPickLine.Click += butPickLine_Click;
            butCreate.Click += butCreate_Click;
        }

        private void butPickLine_Click(object sender, EventArgs e)
        {
            var line = TC_LineEdit3D.pickLine("");
            if (line != null)
                heap.CurrentLine = line;
        }

        private void butCreate_Click(object sender, EventArgs e)
        {
            if (!heap.HasPolyline())
                return;
            heap.HeapName = textEditName.Text;
            heap.SlopeAngle = (double)spinEditSlopeAngle.Value;
            heap.Thickness = (double)spinEditThickness.Value;
            heap.CreateHeap();
            VolumeObjectStorage.Default.AddVolumeObjectRange(heap.Volumes, true, null);
            ixderen.baseModuleInterface._Instance.RefreshBufferedNodes();
        }
    }
}
