/*
 * A dialog for editing the extra objects in a GarvotorHausanschluss's extraObjects list. On load
 * it sorts the list, keeps a backup from createCopy, and binds the list box to the live
 * ObjectList. The property grid shows whichever object is active. Adding, deleting and grid edits
 * change the live list at once. Cancelling, or choosing cancelChanges in the close prompt, swaps
 * in a new copy of the backup. Only the save button sets saveByUser, which lets the form close
 * without the save-or-cancel prompt.
 */
using System;
using System.Windows.Forms;


using garvotor_Imagemanagement;

namespace WeldeLin
{
    public partial class frmConnectorObjectsDevEx : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Connector whose extraObjects list is edited in place; it is set in the constructor and
        /// used from Load onward.
        /// </summary>
        GarvotorHausanschluss locConn;
        /// <summary>
        /// Snapshot taken in Load; restoreData builds the replacement list from it through
        /// createCopy instead of assigning it directly.
        /// </summary>
        connectorObjectsList backUpList;
        /// <summary>
        /// False unless the save button was used; FormClosing reads it to decide whether to show
        /// the prompt.
        /// </summary>
        bool saveByUser;
        /// <summary>
        /// Object shown in the property grid; it is null while the list is empty or after the last
        /// item is deleted.
        /// </summary>
        connectorObjects activeObj;

        public frmConnectorObjectsDevEx(GarvotorHausanschluss conn)
        {
            InitializeComponent();

            setIcons();

            locConn = conn;                        
        }

        public void setIcons()
        {
            // The form icon is made from a 24x24 bitmap through its icon handle; the buttons get
            // their images from the same image source.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Management._Instance.GetImage(ConstantenM.CommandIcons.left_panel_properties, true, 24, 24));

            this.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());

            buttonPickStat.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.select_station, true, 24, 24);
            buttonOzOut.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.left_panel_objects, true, 24, 24);
            buttonOZIn.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.left_panel_objects, true, 24, 24);

            buttonAdd.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.add, true, 24, 24);

            buttonOZChange.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.edit, true, 24, 24);
            buttonDel.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.CommandIcons.delete, true, 24, 24);
            buttonSave.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.Commands.mnuSave, true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage(ConstantenM.Bilder.WarnCancel, true, 24, 24);
        }

        private void frmConnectorObjects_Load(object sender, EventArgs e)
        {
            // Sorting runs before the backup is taken, so the backup keeps the same order as the
            // bound list.
            locConn.extraObjects.sortMe();

            backUpList = locConn.extraObjects.createCopy();
            listBoxObj.DataSource = locConn.extraObjects.ObjectList;
            // With an empty list, activeObj stays null and the grid stays blank until an item is
            // added or selected.
            if (locConn.extraObjects.ObjectList.Count > 0)
            {
                activeObj = locConn.extraObjects.ObjectList[0];
                setGrid();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The list refresh and setGrid run even when validation fails; addItem sets activeObj
            // only on success, so only then does the grid switch to the new object.
            bool done = addItem();
            refreshData();
            setGrid();
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            // The null check comes first so the confirmation text never calls ToString on a
            // missing object.
            if (activeObj == null || System.Windows.Forms.MessageBox.Show("Wollen Sie wirklich das aktuell ausgewählte Element: " + activeObj.ToString() + " löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            locConn.extraObjects.delItem(activeObj);
            // After a deletion, the first remaining item becomes active and selected.
            if (locConn.extraObjects.ObjectList.Count > 0)
            {
                this.activeObj = locConn.extraObjects.ObjectList[0];
                listBoxObj.SelectedIndex = 0;
                setGrid();
            }
            else
            {
                this.activeObj = null;
            }
            // When the list is now empty, this call clears the grid, and refreshData updates the
            // list box to show the removal.
            setGrid();
            refreshData();

        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because FormClosing runs inside Close and skips
            // the prompt only when it is true; the edits are already in the live list.
            saveByUser = true;

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            saveByUser = false;

            // saveByUser stays false here, so FormClosing still shows the prompt after the data
            // has been restored.
            restoreData();
            this.Close();
        }

        private void frmConnectorObjects_FormClosing(object sender, FormClosingEventArgs e)
        {
            // cancelClosing keeps the form open, saveData keeps the live list, and cancelChanges
            // restores the backup; any other mode closes without restoring.
            if (!saveByUser)
            {
                xFrmSaveOrCancel.Get().ShowDialog();
                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                {
                    e.Cancel = true;
                }
                else if (xFrmSaveOrCancel.Get().closeMode != windowCloseMode.saveData)
                {
                    if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                    {
                        restoreData();
                    }
                }
            }
        }

        private void listBoxObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast turns the selected list entry back into its object; with no selection,
            // activeObj becomes null and the grid clears.
            this.activeObj = (connectorObjects)listBoxObj.SelectedItem;
            setGrid();
        }

        private void propertyGridObj_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Makes the list box re-read its items, so a changed value also shows in the list
            // text.
            refreshData();
        }

        private void buttonOZIn_Click(object sender, EventArgs e)
        {
            frmSingleOZDevEx frm = new frmSingleOZDevEx(false);
            DialogResult dlgRes = frm.ShowDialog();

            // An empty selectedOZ leaves the text box as it was.
            if (frm.selectedOZ != "") textBoxOzIn.Text = frm.selectedOZ;

        }

        private void buttonOzOut_Click(object sender, EventArgs e)
        {
            frmSingleOZDevEx frm = new frmSingleOZDevEx(false);
            DialogResult dlgRes = frm.ShowDialog();
            if (frm.selectedOZ != "") textBoxOzOut.Text = frm.selectedOZ;

        }

        private void buttonPickStat_Click(object sender, EventArgs e)
        {
            double station = 0;

            // The text box is filled only when getStationAtPoint reports success; for example,
            // 12.5 is shown with three decimals as 12.500, with the current culture's decimal
            // separator.
            if (locConn.getStationAtPoint(out station, "Station am Hausanschluss bestimmen"))
            {
                textBoxStat.Text = string.Format("{0:0.000}", station);
            }
        }

        private void buttonOZChange_Click(object sender, EventArgs e)
        {
            if (activeObj == null)
            {
                return;
            }

            frmSingleOZDevEx frm = new frmSingleOZDevEx(true);
            DialogResult dlgRes = frm.ShowDialog();
            // The picker closes itself without an OK result; an empty choice means it was closed
            // without confirming a position.
            if (frm.selectedOZ == "")
            {
                return;
            }
            // isOld picks which of the two position numbers the chosen value replaces.
            if (frm.isOld)
            {
                activeObj.OZ_Ausbau = frm.selectedOZ;
            }
            else
            {
                activeObj.OZ_Einbau = frm.selectedOZ;
            }

            // Assigning the same object again makes the grid show the changed OZ value.
            setGrid();

        }

        private void setGrid()
        {
            propertyGridObj.SelectedObject = activeObj;
        }

        /// <summary>
        /// Checks the fields in a fixed order: description, angle, thickness, width, station,
        /// depth, left and right offsets. It stops at the first failure with a message and adds
        /// nothing. Numbers are parsed in the current culture, so for example "1,5" is read as 1.5
        /// only under a culture with a comma separator.
        /// </summary>
        private bool addItem()
        {
            connectorObjects cConn = new connectorObjects();

            double aktZahl = 0;

            if (textBoxDescr.Text == "")
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Bezeichnung leer!", "Fehler");

                return false;
            }
            else
            {
                cConn.Beschreibung = textBoxDescr.Text;
            }

            if (!double.TryParse(textBoxAngle.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Winkel nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.Winkel = aktZahl;
            }

            if (!double.TryParse(textBoxThick.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Dicke nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.Dicke = aktZahl;
            }

            if (!double.TryParse(textBoxWidth.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Breite nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.Breite = aktZahl;
            }

            if (!double.TryParse(textBoxStat.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Station nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.Station = aktZahl;
            }

            if (!double.TryParse(textBoxDepth.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Tiefe nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.Tiefe = aktZahl;
            }

            if (!double.TryParse(textBoxExtL.Text, out aktZahl))
            {
                System.Windows.Forms.MessageBox.Show("Abrückung links nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.ExtraLaenge_links = aktZahl;
            }

            if (!double.TryParse(textBoxExtR.Text, out aktZahl))
            {
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.MessageBox.Show("Abrückung rechts nicht gültig!", "Fehler");

                return false;
            }
            else
            {
                cConn.ExtraLaenge_rechts = aktZahl;
            }

            // The two toggle states are turned into the object's decision values by
            // getDecisionByFlag.
            cConn.Querung = WeldeLin.Get().getDecisionByFlag(checkBoxCrossing.Checked);
            cConn.Zulage = WeldeLin.Get().getDecisionByFlag(checkBoxExtra.Checked);

            // The position numbers are copied as typed and are not checked; either may be empty.
            cConn.OZ_Ausbau = textBoxOzOut.Text;
            cConn.OZ_Einbau = textBoxOzIn.Text;

            // Set before the add so the caller's setGrid shows the new object.
            activeObj = cConn;

            locConn.extraObjects.addItem(cConn);
            // Sorting after the add means the new item may not end up last in the list box.
            locConn.extraObjects.sortMe();
            return true;
        }

        private void restoreData()
        {
            // The current list is emptied before it is replaced, and activeObj is left as it was.
            locConn.extraObjects.ObjectList.Clear();
            locConn.extraObjects = backUpList.createCopy();
            // The list box is rebound because locConn now holds a different list object than the
            // one bound before.
            listBoxObj.DataSource = locConn.extraObjects.ObjectList;
        }

        /// <summary>
        /// Makes the list box re-read its bound list, so added, removed or edited items show up.
        /// </summary>
        private void refreshData()
        {
            ((CurrencyManager)listBoxObj.BindingContext[listBoxObj.DataSource]).Refresh();
        }

        private void checkBoxCrossing_CheckedChanged(object sender, EventArgs e)
        {
            // A crossing object uses a single position number: the installation field and its
            // picker are disabled, and the removal label changes to a plain "Ordnungszahl:".
            if (checkBoxCrossing.Checked)
            {
                layoutControlItemOZEinbau.Enabled = false;
                layoutControlItemOZEinbauButton.Enabled = false;
                layoutControlItemOZAusbau.Text = "Ordnungszahl:";
            }
            else
            {
                layoutControlItemOZEinbau.Enabled = true;
                layoutControlItemOZEinbauButton.Enabled = true;
                layoutControlItemOZAusbau.Text = "Ordnungszahl Ausbau:";
            }
        }
    }
}
