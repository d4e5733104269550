/*
 * Builds its form in code, with the extrusion type defaulting to spheric. Place asks the graphic
 * for a coordinate. Only if a coordinate was entered does it fill a garvotorDynamicTree from the
 * editor values, let it create its bodies at that point and add them all to the default volume
 * storage in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen;
using lorlaZa;
using zendaZa;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Places trees (021 garvotorDynamicTree): trunk and top of the entered sizes, the top
    /// conical or spheric, stand as two bodies on the point picked in the graphic.
    /// </summary>
    public class xCtrlDynamicTree : DevExpress.XtraEditors.XtraUserControl
    {
        private TextEdit textEditName;
        private SpinEdit spinEditTrunkDiameter;
        private SpinEdit spinEditTrunkHeight;
        private SpinEdit spinEditTopDiameter;
        private SpinEdit spinEditTopHeight;
        private ComboBoxEdit comboBoxEditExtrusionType;
        private SimpleButton butPlace;

        public xCtrlDynamicTree()
        {
            Name = "xCtrlDynamicTree";
            textEditName = new TextEdit { Name = "textEditName", Dock = DockStyle.Top };
            spinEditTrunkDiameter = new SpinEdit { Name = "spinEditTrunkDiameter", Dock = DockStyle.Top };
            spinEditTrunkHeight = new SpinEdit { Name = "spinEditTrunkHeight", Dock = DockStyle.Top };
            spinEditTopDiameter = new SpinEdit { Name = "spinEditTopDiameter", Dock = DockStyle.Top };
            spinEditTopHeight = new SpinEdit { Name = "spinEditTopHeight", Dock = DockStyle.Top };
            comboBoxEditExtrusionType = new ComboBoxEdit { Name = "comboBoxEditExtrusionType", Dock = DockStyle.Top };
            butPlace = new SimpleButton { Name = "butPlace", Dock = DockStyle.Top, Height = 32 };
            // Docked controls are laid out from the last added, so textEditName ends up at the top
            // of the stack and butPlace at its bottom.
            Controls.AddRange(new Control[] { butPlace, comboBoxEditExtrusionType, spinEditTopHeight, spinEditTopDiameter, spinEditTrunkHeight, spinEditTrunkDiameter, textEditName });
            Size = new System.Drawing.Size(300, 250);

            // The combo holds the enum values themselves, so butPlace_Click can cast SelectedItem
            // straight back to extrusionTypes.
            comboBoxEditExtrusionType.Properties.Items.AddRange(Enum.GetValues(typeof(extrusionTypes)));
            comboBoxEditExtrusionType.SelectedItem = extrusionTypes.spheric;
            butPlace.Click += butPlace_Click;
        }

        private void butPlace_Click(object sender, EventArgs e)
        {
            var interactiveContext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            var inputResult = interactiveContext.InputCoord(false);
            // The selected coordinates are read before the context is closed, whatever the input
            // result was.
            var center = new GeometrieManager.GeoPoint3D(interactiveContext.SelectedCoordX, interactiveContext.SelectedCoordY, interactiveContext.SelectedCoordZ);
            // The context is closed before the result is checked, so it is released on both the
            // cancel and the success path.
            interactiveContext.CloseContext();
            if (inputResult != InputKind.InputCoord)
                return;

            var tree = new garvotorDynamicTree
            {
                Name = textEditName.Text,
                TrunkDiamater = (double)spinEditTrunkDiameter.Value,
                TrunkHeight = (double)spinEditTrunkHeight.Value,
                TopDiamater = (double)spinEditTopDiameter.Value,
                TopHeight = (double)spinEditTopHeight.Value,
                ExtrusionType = (extrusionTypes)comboBoxEditExtrusionType.SelectedItem
            };
            var volumes = new List<zalroRia.VolumeObject3D>();
            // createTree fills the list passed by ref, so all the tree's bodies go to the storage
            // together.
            tree.createTree(center, ref volumes);
            VolumeObjectStorage.Default.AddVolumeObjectRange(volumes, true, null);
        }
    }
}
