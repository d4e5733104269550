/*
 * Shows one reused dialog control where the user picks which objects to number (all, all active or
 * one group), enters two prefix and number pairs and an overwrite flag, and starts the numbering.
 * The hosting form calls CallOnFormShown, which fills the group list. Check boxes act as a radio
 * group through one shared handler. OK validates both number fields with SetErrorText and only
 * then passes every value as raw text to gmModuleUI._Instance.PerformObjectNumbering and closes
 * the dialog.
 */
using DevExpress.XtraEditors;
using calvaTec;
using static calvaTec.gmModuleUI;
using garvotor_Imagemanagement;
using System;
using System.Windows.Forms;
using static calvaTec.DataStructures.gmObjectGroupData;

namespace lorsaTra.easyGM
{
    public sealed partial class xctrlEasyGMNummerNeu : DevExpress.XtraEditors.XtraUserControl, garvotorFormShownInterface
    {
        /// <summary>
        /// Created on the first read of _Instance and reused afterwards, so values such as
        /// selectedGroup and the typed text carry over from one showing to the next.
        /// </summary>
        static xctrlEasyGMNummerNeu _instance;
        /// <summary>
        /// Last group chosen in the combo box; FillData selects it again on refill, and it is
        /// passed to the numbering whatever mode is checked.
        /// </summary>
        gmObjectGroupNamed selectedGroup = null;

        xctrlEasyGMNummerNeu()
        {
            InitializeComponent();

            setIcons();

        }


        public static xctrlEasyGMNummerNeu _Instance
        {
            get
            {
                if (null == _instance)
                {
                    _instance = new xctrlEasyGMNummerNeu();
                }
                return _instance;
            }
        }


        /// <summary>
        /// Checked in order: "all active" wins over group, and anything else falls back to all.
        /// </summary>
        private ObjectSelection selectionType
        {
            get
            {
                if (checkEditAllActive.Checked)
                    return ObjectSelection.allActive;
                if (checkEditGroup.Checked)
                    return ObjectSelection.Group;
                return ObjectSelection.all;
            }
        }


        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("save", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage(@"cancel", true, 24, 24);
        }


        private void xctrlEasyGMNummerNeu_Load(object sender, EventArgs e)
        {
            
        }

        public void CallOnFormShown()
        {
            FillData();
        }

        /// <summary>
        /// Each refill clears the list first so groups are not added twice. Setting SelectedItem or
        /// SelectedIndex raises SelectedIndexChanged, which stores the shown group in
        /// selectedGroup.
        /// </summary>
        public void FillData()
        {
            comboBoxEditGroup.Properties.Items.Clear();
            foreach (var groupNode in gmModuleInterface._Instance.GetGlobalObjectGroupData().GroupListNode.SubObjectList)
            {
                int index = comboBoxEditGroup.Properties.Items.Add(groupNode);
            }
            if (null != selectedGroup)
            {
                comboBoxEditGroup.SelectedItem = selectedGroup;
            }
            else
            {
                comboBoxEditGroup.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Setting Checked on the other boxes would raise this handler again, so all three
        /// subscriptions are removed first and restored at the end. Checking one box clears the
        /// other two. An attempt to uncheck the checked box lands in the else branch and is undone,
        /// so one box stays checked. Example: clicking "Gruppe" clears "Alle" and "Alle Aktiven"
        /// and enables the combo box.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Alten Handler entfernen (verhindert Endlosschleife)
            this.checkEditAll.CheckedChanged -= checkEdit_CheckedChanged;
            this.checkEditAllActive.CheckedChanged -= checkEdit_CheckedChanged;
            this.checkEditGroup.CheckedChanged -= checkEdit_CheckedChanged;

            if (sender.Equals(checkEditAll) && checkEditAll.Checked == true)
            {
                checkEditAllActive.Checked = false;
                checkEditGroup.Checked = false;
            }
            else if (sender.Equals(checkEditAllActive) && checkEditAllActive.Checked == true)
            {
                checkEditAll.Checked = false;
                checkEditGroup.Checked = false;
            }
            else if (sender.Equals(checkEditGroup) && checkEditGroup.Checked == true)
            {
                checkEditAll.Checked = false;
                checkEditAllActive.Checked = false;
            }
            else
            {
                // this must be prevented from unchecking
                if ((sender as CheckEdit).Checked == false)
                {
                    (sender as CheckEdit).Checked = true;
                }
            }
            // The group list is usable only while group mode is checked.
            comboBoxEditGroup.Enabled = checkEditGroup.Checked;

            // Handler wieder anhaengen
            this.checkEditAll.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEditAllActive.CheckedChanged += checkEdit_CheckedChanged;
            this.checkEditGroup.CheckedChanged += checkEdit_CheckedChanged;
        }

        private void comboBoxEditGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditGroup.SelectedItem is gmObjectGroupNamed gmOGNSelected)
            {
                selectedGroup = gmOGNSelected;
            }
        }


        private void textEditNumber1_EditValueChanged(object sender, EventArgs e)
        {
            SetErrorText(textEditNumber1);
        }

        private void textEditNumber2_EditValueChanged(object sender, EventArgs e)
        {
            var res = SetErrorText(textEditNumber2);
        }

        /// <summary>
        /// Returns true for an integer of zero or more, which also clears the error text, or for
        /// empty text. Returns false and sets the error text for a negative value or for text that
        /// is not an integer. Examples: "1010" gives true, "-3" gives false, "abc" gives false.
        /// </summary>
        private bool SetErrorText(TextEdit selectedTextEdit)
        {
            int n = 1;
            if (int.TryParse(selectedTextEdit.Text, out n))
            {
                if (n < 0)
                {
                    selectedTextEdit.ErrorText = "negative oder ungültige Zahl";
                    return false;
                }
                else
                    selectedTextEdit.ErrorText = "";
            }
            else
                if (selectedTextEdit.Text != "")
            {
                selectedTextEdit.ErrorText = "negative oder ungültige Zahl";
                return false;
            }
            return true;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            bool allOK = true;
            // Both fields are checked before the result is used, so each one shows its own error.
            if (!SetErrorText(textEditNumber1))
                allOK = false;
            if (!SetErrorText(textEditNumber2))
                allOK = false;

            if (allOK)
            {
                gmModuleUI._Instance.PerformObjectNumbering(
                    selectionType,
                    selectedGroup,
                    textEditPraefix1.Text, textEditNumber1.Text,
                    textEditPraefix2.Text, textEditNumber2.Text,
                    checkEditForceOverwrite2.Checked);
                // The dialog closes only after the numbering call has returned.
                frmDialog.CloseForm(this);
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without numbering; the shared instance keeps what was entered.
            frmDialog.CloseForm(this);
       }
    }
}
