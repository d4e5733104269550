/*
 * A dialog control for choosing a line group of the current master project. On load, the combo box
 * is filled with the project's group names. When the control is not read-only, the user may also
 * type a new name. OK validates the entry, stores the matching or newly created group in _Group
 * and closes the hosting form; Cancel closes it without changing _Group. Callers read _Group and
 * createHull afterwards. SetCheckEditHullVisibility can hide the hull option.
 */
using DevExpress.XtraEditors;
using torvaRel;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public partial class xctrleasyDGMLiniengruppeWaehlen : XtraUserControl
    {
        /// <summary>
        /// Inverse of the constructor's readOnly flag; it decides whether typed names are accepted
        /// and whether OK may create a group.
        /// </summary>
        bool canCreateNewLinegroup;
        public CommonDataLineGroupInternal _Group;

        public xctrleasyDGMLiniengruppeWaehlen(bool readOnly)
        {
            InitializeComponent();
            canCreateNewLinegroup = !readOnly;
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("apply.bmp", true, 24, 24);
            simpleButtonCancle.ImageOptions.Image = Management._Instance.GetImage("reset.png", true, 24, 24);
        }

        /// <summary>
        /// The text editor is switched on only after the list is filled and the preselection is
        /// made. The designer leaves it disabled, so read-only users can pick only listed names.
        /// </summary>
        private void xctrlLiniengruppeWaehlen_Load(object sender, EventArgs e)
        {

            foreach (CommonDataLineGroupInternal _group in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                comboBoxEditLinegroup.Properties.Items.Add(_group.Name);
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                comboBoxEditLinegroup.SelectedItem = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.Name;
            }
            else if (comboBoxEditLinegroup.Properties.Items.Count > 0)
            {
                comboBoxEditLinegroup.SelectedIndex = 0;
            }
            if(canCreateNewLinegroup)
            {
                comboBoxEditLinegroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }

        /// <summary>
        /// Clears the OK validation error as soon as a listed item is chosen.
        /// </summary>
        private void comboBoxEditLinegroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditLinegroup.SelectedIndex >= 0)
            {
                comboBoxEditLinegroup.ErrorText = "";
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEditLinegroup.Text == "")
            {
                comboBoxEditLinegroup.ErrorText = "Es muss ein Wert angegeben werden";
                comboBoxEditLinegroup.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            }
            else
            {
                // In editable mode the text need not match a list item, so the SelectedIndex check
                // below is skipped by the return.
                if(canCreateNewLinegroup)
                {
                    _Group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(comboBoxEditLinegroup.Text.ToString());

                    garvotorForm.CloseForm(this);
                    return;
                }
                // In read-only mode a value counts only if it is one of the listed groups.
                if (comboBoxEditLinegroup.SelectedIndex < 0)
                {
                    comboBoxEditLinegroup.ErrorText = "Es muss ein Wert angegeben werden";
                    comboBoxEditLinegroup.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    return;
                }
                _Group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(comboBoxEditLinegroup.Text.ToString());

                garvotorForm.CloseForm(this);
            }
        }

        public void SetCheckEditHullVisibility(bool visible)
        {
            if (visible)
            {
                lc_checkEditHull.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceItem1.Height = 1;
                emptySpaceItem2.Height = 1;
            }
            else
            {
                lc_checkEditHull.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The hidden row's height is split between the two spacers. For example, the
                // designer's 34-pixel row gives each spacer 1 + 17 = 18, so the buttons keep their
                // position.
                emptySpaceItem1.Height = 1 + lc_checkEditHull.Height / 2;
                emptySpaceItem2.Height = 1 + lc_checkEditHull.Height / 2;
            }
        }

        public bool createHull 
        {
            get { return checkEditHull.Checked; }
        }

        /// <summary>
        /// Closes the form without touching _Group.
        /// </summary>
        private void simpleButtonCancle_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }
    }
}
