/*
 * Builds a checklist of axes, either from axis objects or from pipe-separated import records, with
 * each item's value being the axis ID and its caption "ID - name". Both constructors call
 * InitializeComponent first, so the list control exists before items are added. The OK handler
 * copies the values of the ticked items into SelectAxesList and then closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra
{
    /// <summary>
    /// Lets the user tick axes, one entry per axis: the axes of the project, or the records of an
    /// axis import ("line|sort key|ID|duplicate", the records of one axis after each other).
    /// After OK, SelectAxesList holds the IDs of the ticked axes; otherwise it stays empty.
    /// </summary>
    public class xFormEasyAMSelectAxes : XtraForm
    {
        private CheckedListBoxControl checkedListBoxControlAxes;

        private SimpleButton simpleButtonOK;

        public xFormEasyAMSelectAxes(List<AchsManager.Data.AxisObject> list1)
        {
            InitializeComponent();
            foreach (AchsManager.Data.AxisObject axis in list1)
            {
                checkedListBoxControlAxes.Items.Add(new CheckedListBoxItem(axis.AxisID, axis.AxisID + " - " + axis.AxisName));
            }
        }

        public xFormEasyAMSelectAxes(List<string> list1)
        {
            InitializeComponent();
            // Only a change of the ID field starts a new entry, so consecutive records of one axis
            // become a single item. For example, "1|A|7|0", "2|A|7|0", "3|B|9|0" give items 7 and
            // 9. A record with fewer than three fields throws IndexOutOfRangeException.
            string lastID = null;
            foreach (string record in list1)
            {
                string[] fields = record.Split('|');
                if (fields[2] != lastID)
                {
                    checkedListBoxControlAxes.Items.Add(new CheckedListBoxItem(fields[2], fields[2] + " - " + fields[1]));
                    lastID = fields[2];
                }
            }
        }

        /// <summary>
        /// OK appends to this list rather than replacing it, so a list set by the caller keeps its
        /// entries in front.
        /// </summary>
        public List<string> SelectAxesList { get; set; } = new List<string>();

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // CheckedItems keeps the list's order, and Value is the axis ID stored when the item
            // was made.
            foreach (CheckedListBoxItem item in checkedListBoxControlAxes.CheckedItems)
            {
                SelectAxesList.Add(item.Value.ToString());
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            checkedListBoxControlAxes = new CheckedListBoxControl();
            simpleButtonOK = new SimpleButton();
            checkedListBoxControlAxes.Dock = DockStyle.Fill;
            simpleButtonOK.Dock = DockStyle.Bottom;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
            Controls.Add(checkedListBoxControlAxes);
            Controls.Add(simpleButtonOK);
            AcceptButton = simpleButtonOK;
            ClientSize = new System.Drawing.Size(300, 400);
            Name = "xFormEasyAMSelectAxes";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Achsen auswählen";
        }
    }
}
