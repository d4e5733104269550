/*
 * Shows a selection panel in which the user picks modules, storeys and objects through the
 * embedded xctrlFilterung control, a start type and, when there is one, a predecessor activity.
 * Construction fills the start-type combo from enum values and the predecessor combo from evleRo
 * for the given site and construction phase. Load then preselects the last predecessor or hides
 * that row. Accepting validates the filter, copies its selections and combo choices into read-only
 * properties, and closes the parent form with _IsCancel false. Cancelling closes it with _IsCancel
 * true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evlero;
using static selbeLor.objectIdentityFramework;

namespace calsaLix
{
    public class xctrlVorgangMitOrtVerknüpfen : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVorgangMitOrtVerknüpfen()
        {
            InitializeComponent();
            setIcons();
            setDataSource();
        }

        /// <summary>
        /// siteId and constructionPhaseId are assigned before setDataSource runs, because
        /// setDataSource passes them to getActivityListVorgaenger. The parameterless constructor
        /// leaves them at their default values.
        /// </summary>
        public xctrlVorgangMitOrtVerknüpfen(System.Guid siteID, System.Guid constructionPhaseID)
        {
            siteId = siteID;
            constructionPhaseId = constructionPhaseID;
            InitializeComponent();
            setIcons();
            setDataSource();
        }

        #region PropertiesRegion
        /// <summary>
        /// The six selection lists below start empty and are replaced by the filter control's lists
        /// only when the user accepts a valid selection.
        /// </summary>
        List<object> selectedModulsList = new List<object>();
        public List<object> _SelectedModulsList
        {
            get { return selectedModulsList; }
        }

        List<ID_LongLink> selectedModulsLink = new List<ID_LongLink>();
        public List<ID_LongLink> _SelectedModulsLink
        {
            get { return selectedModulsLink; }
        }

        List<object> selectedGeschosseList = new List<object>();
        public List<object> _SelectedGeschosseList
        {
            get { return selectedGeschosseList; }
        }

        List<ID_LongLink> selectedGeschosseLink = new List<ID_LongLink>();
        public List<ID_LongLink> _SelectedGeschosseLink
        {
            get { return selectedGeschosseLink; }
            // Only the storey link list can also be set from outside; the other selection lists
            // are read-only.
            set { selectedGeschosseLink = value; }
        }

        List<object> selectedObjectsList = new List<object>();
        public List<object> _SelectedObjectsList
        {
           get { return selectedObjectsList;} 
        }

        List<ID_LongLink> selectedObjectsLink = new List<ID_LongLink>();
        public List<ID_LongLink> _SelectedObjectsLink
        {
            get { return selectedObjectsLink; }
        }

        startTypeGlobalActivity startTypeGlobalActivity;
        public startTypeGlobalActivity _StartTypeGlobalActivity
        {
            get { return startTypeGlobalActivity; }
        }

        /// <summary>
        /// Stays newStart unless an accepted selection reads a startTypeActivity value from the
        /// combo.
        /// </summary>
        startTypeActivity startTypeActivity = startTypeActivity.newStart;
        public startTypeActivity _StartTypeActivity
        {
            get { return startTypeActivity;}
        }

        #endregion

        #region DeclareMembers

        public bool _GlobalActivity;
        private System.Guid siteId;
        private System.Guid constructionPhaseId;
        /// <summary>
        /// Starts true and is set false only on the accept path, so any other way of closing counts
        /// as a cancel.
        /// </summary>
        public bool _IsCancel = true;
        /// <summary>
        /// Keeps its previous value if no predecessor is selected when the user accepts.
        /// </summary>
        private System.Guid vorgaengerActivityID;

        public System.Guid _VorgaengerActivityID
        {
            get { return vorgaengerActivityID; }
        }
        

        /// <summary>
        /// The same tooltip objects are reused on every failed accept, which is why
        /// showSuperToolTip clears the items first.
        /// </summary>
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();


        #endregion


        private void setIcons()
        {
            but_AuswahlÜbernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.icon_Pic_Save, true, 24, 24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.icon_Pic_Abort, true, 24, 24);
        }

        /// <summary>
        /// The value of _GlobalActivity at the moment this runs decides which enum fills the
        /// start-type combo. Each enum value is wrapped in an OwnEnumValue, so later code reads the
        /// value back through EnumerationValue.
        /// </summary>
        private void setDataSource()
        {
            List<fennoNor.OwnEnumValue> ownEnums = new List<fennoNor.OwnEnumValue>();

            if (_GlobalActivity)
            {
                foreach (startTypeGlobalActivity type in Enum.GetValues(typeof(startTypeGlobalActivity)))
                {
                    fennoNor.OwnEnumValue enumValue = new fennoNor.OwnEnumValue(type);
                    ownEnums.Add(enumValue);
                }
            }
            else
            {
                foreach (startTypeActivity type in Enum.GetValues(typeof(startTypeActivity)))
                {
                    fennoNor.OwnEnumValue enumValue = new fennoNor.OwnEnumValue(type);
                    ownEnums.Add(enumValue);
                }
            }
            cb_StartType.Properties.Items.AddRange(ownEnums);
            // The handler attached in InitializeComponent is removed while the second entry is
            // preselected, so predecessor visibility is not changed before Load. It is then added
            // back exactly once.
            cb_StartType.SelectedIndexChanged -= new EventHandler(cb_StartType_SelectedIndexChanged);
            cb_StartType.SelectedIndex = 1;
            cb_StartType.SelectedIndexChanged += new EventHandler(cb_StartType_SelectedIndexChanged);

            List<activity> activities = new List<activity>();
            activities = evleRo._Instance.getActivityListVorgaenger(siteId, constructionPhaseId);
            List<activityComboBoxItem> list = new List<activityComboBoxItem>();
            // Each activity becomes an item holding its name for display and its id for
            // setValuesFromControls.
            foreach (activity act in activities)
            {
                list.Add(new activityComboBoxItem(act._Name, act._MyID));
            }

            cb_Vorgaenger.Properties.Items.AddRange(list);
        }

        private void setControlStates()
        {
            setStatesComboBoxVorgaenger();
        }

        /// <summary>
        /// Selects the last predecessor: with three items, index 2 is chosen. With no items the
        /// predecessor row is hidden, even if the start-type handler has just made it visible.
        /// </summary>
        private void setStatesComboBoxVorgaenger()
        {
            if (cb_Vorgaenger.Properties.Items.Count != 0)
            {
                cb_Vorgaenger.SelectedIndex = cb_Vorgaenger.Properties.Items.Count - 1;
            }
            else
            {
                lci_cb_vorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            
        }

        private void setValuesFromControls()
        {
            // These are the lists the filter control exposes at accept time; the fields
            // initialised above are no longer used afterwards.
            selectedModulsList = xctrlFilterung1._ListOfSelectedModuls;
            selectedModulsLink = xctrlFilterung1._ListOfSelectedModulsLink;
            selectedGeschosseList = xctrlFilterung1._ListOfSelectedGeschosse;
            selectedGeschosseLink = xctrlFilterung1._ListOfSelectedGeschosseLink;
            selectedObjectsList = xctrlFilterung1._ListOfSelectedObjects;
            selectedObjectsLink = xctrlFilterung1._ListOfSelectedObjectsLink;

            if(_GlobalActivity)
            {
                // The start type is only taken over when an OwnEnumValue is selected; otherwise
                // the previous value stays.
                if(cb_StartType.SelectedItem != null)
                {
                    if(cb_StartType.SelectedItem is fennoNor.OwnEnumValue)
                    {
                        startTypeGlobalActivity = (startTypeGlobalActivity)(cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                    }
                }
            }
            else
            {
                if (cb_StartType.SelectedItem != null)
                {
                    if (cb_StartType.SelectedItem is fennoNor.OwnEnumValue)
                    {
                        startTypeActivity = (startTypeActivity)(cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                    }
                }
            }

            // Either check passing leads to the cast, so a selected item is expected to be an
            // activityComboBoxItem.
            if(cb_Vorgaenger.SelectedIndex != -1 || cb_Vorgaenger.SelectedItem != null)
            {
                vorgaengerActivityID = ((activityComboBoxItem)cb_Vorgaenger.SelectedItem)._MyID;
            }
        }

        #region EventMethods
        /// <summary>
        /// Runs after both constructors have filled the combos, so the predecessor default can be
        /// applied to the loaded items.
        /// </summary>
        private void xctrlVorgangMitOrtVerknüpfen_Load(object sender, EventArgs e)
        {
            setControlStates();
        }

        private void but_AuswahlÜbernehmen_Click(object sender, EventArgs e)
        {
            // Values are captured only after the filter validates, so the public properties never
            // hold a rejected selection.
            if (xctrlFilterung1.validInputs())
            {
                setValuesFromControls();
                _IsCancel = false;
                Functions.CloseParentForm(this, _IsCancel);
            }
            else
            {
                // On failure the form stays open; the filter marks the affected entry and the
                // button gets an explanatory tooltip.
                xctrlFilterung1.markUsedObjectInComboBox();
                showSuperToolTip();
            }

            
        }

        private void showSuperToolTip()
        {
            // Clearing first keeps repeated failures from adding the title and text items to the
            // same tooltip again.
            if (but_AuswahlÜbernehmen.SuperTip != null)
            {
                but_AuswahlÜbernehmen.SuperTip.Items.Clear();
            }

            toolTipTitleItem1.Text ="Hinzufügen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text ="Ohne Zuordnung von mindestens einem neuem Modul oder Bauteil oder Modul oder Bauteil abgewählt, kann der Vorgang nicht hinzugefügt werden.";

            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            but_AuswahlÜbernehmen.SuperTip = superToolTip1;
            
        }

        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Reacts only to startTypeActivity values. The free start type hides the predecessor row;
        /// any other value shows it and reselects the last predecessor.
        /// </summary>
        private void cb_StartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue is startTypeActivity)
            {
                if ((startTypeActivity)garvotorOwnEnumeration(cb_StartType) == startTypeActivity.free)
                {
                    lci_cb_vorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    lci_cb_vorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }

                setStatesComboBoxVorgaenger();
            }
        }
        #endregion


        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer-generated code
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_AuswahlÜbernehmen;
        private DevExpress.XtraLayout.LayoutControlItem lci_AuswahlÜbernehmen;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraLayout.LayoutControlItem lci_Abbruch;
        private xctrlFilterung xctrlFilterung1;
        private DevExpress.XtraLayout.LayoutControlItem lci_Filterung;
        private DevExpress.XtraEditors.ComboBoxEdit cb_StartType;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_StartType;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Vorgaenger;
        private DevExpress.XtraLayout.LayoutControlItem lci_cb_vorgaenger;

        /// <summary>
        /// Stacks the filter control at the top, then the start-type and predecessor rows, then
        /// accept and cancel side by side. Both combos block typed text, so only list entries can
        /// be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cb_Vorgaenger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cb_StartType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            this.but_AuswahlÜbernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Abbruch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_AuswahlÜbernehmen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_cb_StartType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_cb_vorgaenger = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlFilterung1 = new calsaLix.xctrlFilterung();
            this.lci_Filterung = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Vorgaenger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_StartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abbruch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AuswahlÜbernehmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_StartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_cb_vorgaenger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Filterung)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cb_Vorgaenger);
            this.layoutControl1.Controls.Add(this.cb_StartType);
            this.layoutControl1.Controls.Add(this.xctrlFilterung1);
            this.layoutControl1.Controls.Add(this.but_Abbruch);
            this.layoutControl1.Controls.Add(this.but_AuswahlÜbernehmen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(708, 112, 589, 476);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(361, 357);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cb_Vorgaenger
            // 
            this.cb_Vorgaenger.Location = new System.Drawing.Point(69, 304);
            this.cb_Vorgaenger.Name = "cb_Vorgaenger";
            this.cb_Vorgaenger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Vorgaenger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Vorgaenger.Size = new System.Drawing.Size(285, 20);
            this.cb_Vorgaenger.StyleController = this.layoutControl1;
            this.cb_Vorgaenger.TabIndex = 12;
            // 
            // cb_StartType
            // 
            this.cb_StartType.Location = new System.Drawing.Point(69, 280);
            this.cb_StartType.Name = "cb_StartType";
            this.cb_StartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_StartType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_StartType.Size = new System.Drawing.Size(285, 20);
            this.cb_StartType.StyleController = this.layoutControl1;
            this.cb_StartType.TabIndex = 10;
            this.cb_StartType.SelectedIndexChanged += new System.EventHandler(this.cb_StartType_SelectedIndexChanged);
            // 
            // but_Abbruch
            // 
            this.but_Abbruch.Location = new System.Drawing.Point(182, 328);
            this.but_Abbruch.Name = "but_Abbruch";
            this.but_Abbruch.Size = new System.Drawing.Size(172, 22);
            this.but_Abbruch.StyleController = this.layoutControl1;
            this.but_Abbruch.TabIndex = 8;
            this.but_Abbruch.Text = "simpleButton2";
            this.but_Abbruch.Click += new System.EventHandler(this.but_Abbruch_Click);
            // 
            // but_AuswahlÜbernehmen
            // 
            this.but_AuswahlÜbernehmen.Location = new System.Drawing.Point(7, 328);
            this.but_AuswahlÜbernehmen.Name = "but_AuswahlÜbernehmen";
            this.but_AuswahlÜbernehmen.Size = new System.Drawing.Size(171, 22);
            this.but_AuswahlÜbernehmen.StyleController = this.layoutControl1;
            this.but_AuswahlÜbernehmen.TabIndex = 7;
            this.but_AuswahlÜbernehmen.Text = "Hinzufügen";
            this.but_AuswahlÜbernehmen.Click += new System.EventHandler(this.but_AuswahlÜbernehmen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Abbruch,
            this.lci_Filterung,
            this.lci_AuswahlÜbernehmen,
            this.lc_cb_StartType,
            this.lci_cb_vorgaenger});
            this.layoutControlGroup1.Name = "layoutControlGroup2";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(361, 357);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_Abbruch
            // 
            this.lci_Abbruch.Control = this.but_Abbruch;
            this.lci_Abbruch.Location = new System.Drawing.Point(175, 321);
            this.lci_Abbruch.Name = "lci_Abbruch";
            this.lci_Abbruch.Size = new System.Drawing.Size(176, 26);
            this.lci_Abbruch.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Abbruch.TextVisible = false;
            // 
            // lci_AuswahlÜbernehmen
            // 
            this.lci_AuswahlÜbernehmen.Control = this.but_AuswahlÜbernehmen;
            this.lci_AuswahlÜbernehmen.Location = new System.Drawing.Point(0, 321);
            this.lci_AuswahlÜbernehmen.Name = "lci_AuswahlÜbernehmen";
            this.lci_AuswahlÜbernehmen.Size = new System.Drawing.Size(175, 26);
            this.lci_AuswahlÜbernehmen.TextSize = new System.Drawing.Size(0, 0);
            this.lci_AuswahlÜbernehmen.TextVisible = false;
            // 
            // lc_cb_StartType
            // 
            this.lc_cb_StartType.Control = this.cb_StartType;
            this.lc_cb_StartType.Location = new System.Drawing.Point(0, 273);
            this.lc_cb_StartType.Name = "lc_cb_StartType";
            this.lc_cb_StartType.Size = new System.Drawing.Size(351, 24);
            this.lc_cb_StartType.Text = "Start";
            this.lc_cb_StartType.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lci_cb_vorgaenger
            // 
            this.lci_cb_vorgaenger.Control = this.cb_Vorgaenger;
            this.lci_cb_vorgaenger.Location = new System.Drawing.Point(0, 297);
            this.lci_cb_vorgaenger.Name = "lci_cb_vorgaenger";
            this.lci_cb_vorgaenger.Size = new System.Drawing.Size(351, 24);
            this.lci_cb_vorgaenger.Text = "Vorgänger";
            this.lci_cb_vorgaenger.TextSize = new System.Drawing.Size(50, 13);
            // 
            // xctrlFilterung1
            // 
            this.xctrlFilterung1.Location = new System.Drawing.Point(7, 7);
            this.xctrlFilterung1.Margin = new System.Windows.Forms.Padding(0);
            this.xctrlFilterung1.Name = "xctrlFilterung1";
            this.xctrlFilterung1.Size = new System.Drawing.Size(347, 269);
            this.xctrlFilterung1.TabIndex = 9;
            // 
            // lci_Filterung
            // 
            this.lci_Filterung.Control = this.xctrlFilterung1;
            this.lci_Filterung.Location = new System.Drawing.Point(0, 0);
            this.lci_Filterung.Name = "lci_Filterung";
            this.lci_Filterung.Size = new System.Drawing.Size(351, 273);
            this.lci_Filterung.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Filterung.TextVisible = false;
            // 
            // xctrlVorgangMitOrtVerknüpfen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlVorgangMitOrtVerknüpfen";
            this.Size = new System.Drawing.Size(361, 357);
            this.Load += new System.EventHandler(this.xctrlVorgangMitOrtVerknüpfen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_Vorgaenger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_StartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abbruch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AuswahlÜbernehmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_StartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_cb_vorgaenger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Filterung)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Expects an OwnEnumValue to be selected. A null or differently typed item makes the
        /// as-cast yield null, and reading EnumerationValue then throws.
        /// </summary>
        private Enum garvotorOwnEnumeration(DevExpress.XtraEditors.ComboBoxEdit comboBox)
        {
            return (comboBox.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
        }
        #endregion

    }

    /// <summary>
    /// Pairs an activity's name with its id so that the predecessor combo can display the name and
    /// still return the id.
    /// </summary>
    public class activityComboBoxItem
    {
        private string name;

        public string _Name
        {
            get { return name; }
            set { name = value; }
        }
        private System.Guid myID;

        public System.Guid _MyID
        {
            get { return myID; }
            set { myID = value; }
        }

        public activityComboBoxItem()
        { }
        public activityComboBoxItem(string Name, System.Guid MyID)
        {
            name = Name;
            myID = MyID;
        }

        /// <summary>
        /// The combo displays each item through ToString, so the list shows activity names.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }
    }
}
