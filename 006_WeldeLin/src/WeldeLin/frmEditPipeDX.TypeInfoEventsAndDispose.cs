/*
 * Handles the pipe edit form's slope, type and info events and frees its components; a type change
 * writes the chosen type onto the current pipe and may offer to rename it from the two manhole
 * boxes.
 */
using System;

namespace WeldeLin
{
    using System.Windows.Forms;

    public sealed partial class frmEditPipeDX : DevExpress.XtraEditors.XtraForm
    {
        private void textBoxPitSlope_EditValueChanged(object sender, EventArgs e)
        {
            // Any error shown on the slope field is cleared as soon as its value changes.
            textBoxPitSlope.ErrorText = "";
        }

        private void comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While isLoaded is false, a selection change leaves the pipe's stored type untouched.
            if (isLoaded)
                currentPipe.EntwaesserungsType = WeldeLin.Get().getTypeByString(comboType.Text);

            if (string.IsNullOrEmpty(textBoxPipeNumber.Text)) return;

            // Renaming is offered only when the first manhole is Kombi and a second manhole
            // exists.
            if (currentPipe.Manhole1 != null)
                if (currentPipe.Manhole1.entwaesserungsType == entwTypeList.Kombi && currentPipe.Manhole2 != null)
                {
                    if(garvotorMessageBox.ShowMessage("Haltung: " + textBoxPipeNumber.Text + " configure with Manhole? ", null) == DialogResult.No)
                        return;
                    // Manholes "S1" and "S2" give "S1_S2"; SetNamePostfixByType then applies to
                    // it, and the box shows the resulting Nummer.
                    textBoxPipeNumber.Text = textBoxFromManhole.Text + "_" + textBoxToManhole.Text;
                    currentPipe.SetNamePostfixByType(textBoxPipeNumber.Text);
                    textBoxPipeNumber.Text = currentPipe.Nummer;
                }
        }

        private void buttonInfo_Click(object sender, EventArgs e)
        {
            frmListStationsDevEx frm = new frmListStationsDevEx(currentPipe);
            // Show opens the station list without blocking this form.
            frm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
