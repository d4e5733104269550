/*
 * Lets the user edit the supports of one pipe object in place. A station and thickness typed or
 * picked in the top fields are checked, added to the pipe's PipeSupport list, and shown in the
 * list box, while the property grid edits whichever support is current. testDict mirrors the
 * stations in use so that a new support cannot reuse one; Load fills it, and adding and deleting
 * keep it up to date. The three radio-style check edits choose between typing the thickness freely
 * and filling it from values the pipe computes. On closing, the pipe's own check can either cancel
 * the close or set a first support station.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fennoNor;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;
using System.Xml.Linq;

namespace WeldeLin
{
    public partial class frmSupportDevEx : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Pipe whose PipeSupport list this form changes directly; it is set once by the
        /// constructor.
        /// </summary>
        private GarvotorHaltung locPipe;
        /// <summary>
        /// Support shown in the property grid and removed by the delete button; it is null until
        /// one is loaded, added or selected.
        /// </summary>
        private GARVOTOR_pipeSupport currentSupport;
        /// <summary>
        /// Set of used stations, with each station as both key and value; testvalues reads it and
        /// adds to it only for new supports.
        /// </summary>
        private Dictionary<double, double> testDict = new Dictionary<double, double>();


        public frmSupportDevEx(GarvotorHaltung pipe)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it assigns images to buttons the designer
            // code creates.
            setIcons();
            locPipe = pipe;
        }
        public void setIcons()
        {
            Bitmap _res = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("cutting_24x24.tga", true, 24, 24));
            this.Icon = System.Drawing.Icon.FromHandle(_res.GetHicon());

            buttonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("smallAdd.tga", true, 24, 24);
            buttonPickStat.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pickPoint.tga", true, 24, 24);
            buttonDel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("smallDelete.tga", true, 24, 24);
            simpleButtonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("smallClose.tga", true, 24, 24);
        }
        private void frmSupport_Load(object sender, EventArgs e)
        {

            // The list is bound before the early return, so it is shown even when the pipe has no
            // supports.
            RefreshList();
            this.Text = "Stützarme Haltung Nummer: " + locPipe.Nummer;
            labelControlInfo.Text = "Haltung number: " + locPipe.Nummer + "; Pipe length is: " + locPipe.Haltungslaenge;


            if (locPipe.PipeSupport.Count == 0)
            {
                textBoxFrom.Text = "0";
                return;
            }

            buttonDel.Enabled = true;

            currentSupport = locPipe.PipeSupport[0];
            propertyGridSupport.SelectedObject = currentSupport;

            testDict.Clear();

            foreach (GARVOTOR_pipeSupport pipeSupport in locPipe.PipeSupport)
            {
                // Two supports that already share a station are registered once.
                testDict[pipeSupport.Station] = pipeSupport.Station;
            }
        }
        /// <summary>
        /// Only warns and never blocks: 0.6 shows the message, 0.5 does not, and the add continues
        /// either way.
        /// </summary>
        private void testThickness(double thickness)
        {
            if (thickness > 0.5)
            {
                DialogResult _testbox = garvotorMessageBox.ShowMessage("Die Stutzendicke sollte im Regelfall nicht größer als 50cm sein!", "Achtung", null);
            }
        }
        /// <summary>
        /// Both fields must parse, or error text is set on the bad field and nothing is added.
        /// testvalues runs last because, on success, it already records the station in testDict.
        /// After that the support is created and the inputs are cleared.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!garvotorFormat.TryParse(textBoxFrom.Text, out double _stat))
            {
                textBoxFrom.ErrorText = "Falsche Stationsangabe!";
                return;
            }
            if (!garvotorFormat.TryParse(textBoxThickness.Text, out double _dicke))
            {
                textBoxThickness.ErrorText = "Falsche Dickenangabe!";
                return;
            }
            testThickness(_dicke);

            if (!testvalues(_stat, true))
            {
                return;
            }


            currentSupport = new GARVOTOR_pipeSupport();
            currentSupport.Station = _stat;
            currentSupport.Dicke = _dicke;
            locPipe.PipeSupport.Add(currentSupport);
            locPipe.PipeSupport.Sort();
            propertyGridSupport.SelectedObject = currentSupport;

            RefreshList();
            buttonDel.Enabled = true;

            textBoxFrom.Text = "";
            textBoxThickness.Text = "";
        }

        private void RefreshList()
        {
            // Resetting to null first makes the list box rebind to the same list object, so added,
            // removed or re-sorted entries appear.
            listBoxSupport.DataSource = null;
            listBoxSupport.DataSource = locPipe.PipeSupport;
        }

        /// <summary>
        /// For a new entry, the message becomes the station field's error text and the field is
        /// reset to defaultVal with three decimals. For an edit, a dialog is shown and defaultVal
        /// is written back into the current support's Station. Both resets happen only while a
        /// support is current.
        /// </summary>
        private void ShowMessage(bool isNew, string mssgText, double defaultVal)
        {
            if (isNew)
            {
                textBoxFrom.ErrorText = mssgText;
            }
            else
            {
                DialogResult _dr = garvotorMessageBox.ShowMessage(mssgText, "?", null);
            }
            if (currentSupport != null)
            {
                if (isNew)
                {
                    textBoxFrom.Text = garvotorFormat.format(defaultVal, 3);
                }
                else
                {
                    currentSupport.Station = defaultVal;
                }
            }
        }

        /// <summary>
        /// Accepts stations from 0 to Haltungslaenge, both ends included. Example: on a pipe of
        /// length 100, an edited station of 120 is set back to 100. Only new stations are checked
        /// against testDict and then recorded; edits skip both steps.
        /// </summary>
        private bool testvalues(double stat, bool isNew)
        {
            if (stat < 0.0)
            {
                ShowMessage(isNew, "Stat cannot accepted!", 0.0);
                return false;
            }
            if (stat > locPipe.Haltungslaenge)
            {
                ShowMessage(isNew, "Stat is longer than pipe! adjusted to: ", locPipe.Haltungslaenge);
                return false;
            }
            if (isNew)
            {
                if (testDict.ContainsKey(stat))
                {
                    textBoxFrom.ErrorText = "Stat " + stat.ToString() + " already taken!";
                    return false;
                }
                testDict.Add(stat, stat);
            }
            return true;
        }
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (currentSupport == null)
            {
                DialogResult _dr = garvotorMessageBox.ShowMessage("Bitte zuerst einen Punkt in der Stützenliste auswählen.", "?", null);
                return;
            }

            // The testDict entry is removed only when deleteSupport reports success.
            bool _Sucess = locPipe.deleteSupport(currentSupport);
            if (_Sucess)
            {
                testDict.Remove(currentSupport.Station);
            }

            RefreshList();
            if (locPipe.PipeSupport.Count == 0)
            {
                buttonDel.Enabled = false;
            }
        }

        private void listBoxSupport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection sets currentSupport to null, which makes delete ask for a
            // selection, but the grid keeps showing the last support.
            currentSupport = (GARVOTOR_pipeSupport)listBoxSupport.SelectedItem;
            if (currentSupport == null)
            {
                return;
            }
            else
            {
                propertyGridSupport.SelectedObject = currentSupport;
            }
        }

        /// <summary>
        /// Free input unlocks the thickness field. Otherwise the field is locked and filled with
        /// three decimals: the pipe's thicknessZehntel when the norm option is checked, and
        /// thicknessFuenftel when the third option is checked.
        /// </summary>
        private void setThickness()
        {
            if (checkEditFree.Checked)
            {
                textBoxThickness.Enabled = true;
            }
            else
            {
                textBoxThickness.Enabled = false;
                if (checkEditNorm.Checked)
                {
                    textBoxThickness.Text = garvotorFormat.format(locPipe.thicknessZehntel(), 3);
                }
                else
                {
                    textBoxThickness.Text = garvotorFormat.format(locPipe.thicknessFuenftel(), 3);
                }
            }
        }

        private void frmSupport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the pipe's test fails, answering No keeps the form open, and any other answer
            // lets setFirstSupportStation adjust the pipe before closing.
            if (!locPipe.testSupport())
            {
                DialogResult _dr = garvotorMessageBox.ShowMessage("Sie haben keinen Wert bei \"Auskleidungsbeginn\". Dadurch wird der Wert automatisch auf 0.0 gesetzt. Sind Sie damit einverstanden?", null);

                if (_dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    locPipe.setFirstSupportStation();

                    return;
                }
            }
        }

        private void buttonPickStat_Click(object sender, EventArgs e)
        {
            // The picked station comes from a helper that works on this pipe; it is only written
            // into the field, so it is checked when the support is added.
            textBoxFrom.Text = garvotorFormat.format(clsInputTestTools.getPickedStation(locPipe), 3);
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            setThickness();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBoxFrom_EditValueChanged(object sender, EventArgs e)
        {
            textBoxFrom.ErrorText = "";
        }

        private void textBoxThickness_EditValueChanged(object sender, EventArgs e)
        {
            textBoxThickness.ErrorText = "";
        }

        /// <summary>
        /// A grid edit is checked as an existing support, so an out-of-range station is written
        /// back into the support. The list and grid are then refreshed to show the result.
        /// </summary>
        private void propertyGridSupport_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (currentSupport == null)
            {
                return;
            }
            else
            {
                testvalues(currentSupport.Station, false);
            }
            RefreshList();
            propertyGridSupport.Refresh();
        }

        private void listBoxSupport_Enter(object sender, EventArgs e)
        {
            // With exactly one support, focusing the list makes it current without needing a
            // selection change.
            if (locPipe.PipeSupport.Count == 1)
            {
                currentSupport = locPipe.PipeSupport[0];
            }
        }
    }
}
