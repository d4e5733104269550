using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;
using zendaZa.garvotor_bauabschnitte;
using zendaZa.isl_bauabschnitte;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Heap management (021 constructionHeap): a closed line picked in the graphic is the foot of
    /// the heap; with the entered slope angle and layer thickness Create builds the heap's layers
    /// (LineOffsetTriangulator.TriangulateHeapsIterative) of the heap component type, stores them
    /// as volumes and, as a heap part area (Bauabschnitt_Heap), in the current main group of the
    /// construction stages, where the construction filter takes heaps as source and target.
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
            heap.ComponentType = solvino.zalroRia.garvotor_ComponentType.GetTypeHeap();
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
            var heapArea = new Bauabschnitt_Heap(heap);
            heapArea.CreateVolumes();
            BauabschnittModul._Instance.CurrentMainGroup?.AddHeap(heapArea);
            VolumeObjectStorage.Default.AddVolumeObjectRange(heap.Volumes, true, null);
            ixderen.baseModuleInterface._Instance.RefreshBufferedNodes();
        }
    }
}
