/*
 * Lists the given volume groups and returns the chosen group's volume list through CurrentGroup.
 * OK with a selected group sets CurrentGroup and closes the parent form with DialogResult.OK.
 * Abbrechen closes it with Cancel and leaves CurrentGroup null.
 */
using System;
using System.Windows.Forms;
using priteRia;

namespace lorsaTra
{
    /// <summary>
    /// Auswahl der Volumengruppe (Volumenkörper gleicher Gruppe), aus der ein 3d-Bauteil erzeugt wird
    /// </summary>
    public class xCtrlPavement3DFilter : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxGroups;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.SimpleButton butCancel;

        public xCtrlPavement3DFilter(System.Collections.Generic.List<priteRia.TC_Pavement3D.VolumeGroup> list1)
        {
            Name = "xCtrlPavement3DFilter";
            listBoxGroups = new DevExpress.XtraEditors.ListBoxControl { Name = "listBoxGroups", Dock = DockStyle.Fill };
            butOK = new DevExpress.XtraEditors.SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Bottom };
            butCancel = new DevExpress.XtraEditors.SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Bottom };
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) => Confirm(DialogResult.Cancel);
            Controls.Add(listBoxGroups);
            Controls.Add(butCancel);
            // Added last, butOK docks at the very bottom, below butCancel.
            Controls.Add(butOK);
            listBoxGroups.DataSource = list1;
        }

        public System.Collections.Generic.List<zalroRia.VolumeObject3DStorageItem> CurrentGroup { get; set; }

        /// <summary>
        /// die Volumenkörper der gewählten Gruppe werden übernommen
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            TC_Pavement3D.VolumeGroup group = listBoxGroups.SelectedItem as TC_Pavement3D.VolumeGroup;
            // Without a selection, OK does nothing and the form stays open.
            if (group == null)
                return;
            // Set before closing, so the caller can read it as soon as the dialog returns OK.
            CurrentGroup = group.internalList;
            Confirm(DialogResult.OK);
        }

        private void Confirm(DialogResult result)
        {
            // Outside a form the buttons close nothing; only OK still sets CurrentGroup.
            if (ParentForm != null)
            {
                ParentForm.DialogResult = result;
                ParentForm.Close();
            }
        }
    }
}
