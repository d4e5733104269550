/*
 * Lets the user pick one other body of the project and cut the bodies handed to the constructor
 * with it. The constructor fills the combo box with every stored volume object except those to be
 * cut. The OK handler passes the chosen body's VolumeObject3D and the whole list to
 * IslComponent3D_UI.ExecuteCutOnOther. The dock panel is cleared only when that call reports
 * success, so after a failed cut the control stays open for another choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorsaTra.Basis;
using zalroRia;
using zendaZa;

namespace lorsaTra
{
    /// <summary>
    /// Cuts the bodies chosen in the body list by another body of the project: each keeps only its
    /// part outside the cutting body (IslComponent3D_UI.ExecuteCutOnOther).
    /// </summary>
    public class xCtrlCutOnOther : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The bodies to be cut, as passed in. The same list also keeps these bodies out of the
        /// choice list.
        /// </summary>
        private readonly List<VolumeObject3DStorageItem> volumesToCut;
        private ComboBoxEdit comboBoxEditCutBody;
        private SimpleButton simpleButtonOK;

        public xCtrlCutOnOther(System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> list1)
        {
            Name = "xCtrlCutOnOther";
            volumesToCut = list1;
            comboBoxEditCutBody = new ComboBoxEdit { Name = "comboBoxEditCutBody", Dock = DockStyle.Top };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            Controls.Add(comboBoxEditCutBody);
            Controls.Add(simpleButtonOK);
            Size = new System.Drawing.Size(300, 100);

            // Every other body of the project can cut the chosen ones.
            foreach (var item in VolumeObjectStorage.Default.VolumeObjects.Except(volumesToCut))
            {
                // The click handler casts InternalObject back to VolumeObject3DStorageItem, so
                // each entry must wrap a storage item. The item name is the shown text.
                comboBoxEditCutBody.Properties.Items.Add(new selectElementBase(item, item.Name));
            }
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // With no selection, or an entry of another type, the handler returns and nothing
            // changes.
            if (!(comboBoxEditCutBody.SelectedItem is selectElementBase selected))
                return;
            if (IslComponent3D_UI.ExecuteCutOnOther(((VolumeObject3DStorageItem)selected.InternalObject).VolumeObject3D, volumesToCut))
            {
                MainForm._Instance.clearControlsDockPanel(false);
            }
        }
    }
}
