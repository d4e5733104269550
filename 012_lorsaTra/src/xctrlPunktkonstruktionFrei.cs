/*
 * A docked singleton control places free construction points and decides how each point gets its
 * height. SetData opens the point-edit connection, registers the Escape key and fills the
 * height-mode combo. Pressing the button adds points one at a time through the nested UI class,
 * which reads the point number and code back from this control's selector. Changing the combo
 * pushes the chosen height mode into the shared baseModulePointEdit instance. Key registration and
 * the message filter are undone when the control loses its parent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static zendaZa.torvaRel.ContextControlManagement;
using zendaZa.ixderen.PointDataFunctions;
using ixderen;
using ixderen.PointDataFunctions;
using DevExpress.Utils;
using garvotor_Imagemanagement;
using System.Collections.Generic;
using caltaBex;
using talneRa;
using bridaVik;
using bridaVik.DataStructures;

namespace lorsaTra
{
    public sealed class xctrlPunktkonstruktionFrei : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, solsaBex.isl_interface_KeyRegistrationControl, IControlFormCloseEvent
    {
        /// <summary>
        /// The single shared control. The nested UI class reaches the point selector through it, so
        /// every point it serves comes from this one instance.
        /// </summary>
        private static xctrlPunktkonstruktionFrei _instance;
        /// <summary>
        /// This is null until SetData runs EstablishConnection. The delta-Z handler and
        /// IF_ClearKeyRegistration dereference it, so they rely on SetData having run first.
        /// </summary>
        private localBaseModulePointEditUI uiconnection;
        /// <summary>
        /// This stays null when SetData is called with registerKeys false, which is why the click
        /// handler and the clear method use null-conditional calls.
        /// </summary>
        private KeyHandler ghk;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FREIE_ZHOEHE;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_FREIE_ZHOEHE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SETZE_FREIEN_PUNKT;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_SETZE_FREIEN_PUNKT;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        /// <summary>
        /// The first read constructs the control and every later read returns that same object.
        /// </summary>
        public static xctrlPunktkonstruktionFrei _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionFrei();
                }
                return _instance;
            }
        }
        private xctrlPunktkonstruktionFrei()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            simpleButton_SETZE_FREIEN_PUNKT.ImageOptions.Image = Management._Instance.GetImage(_stringMapInterface._Instance.GetStringById(127501), true, 24, 24);
        }
        private void EstablishConnection()
        {
            uiconnection = new localBaseModulePointEditUI();
            uiconnection.EstablishConnection();
            // Absolute mode is set on the shared instance each time a connection is made, so it
            // overrides whatever mode an earlier user left there.
            baseModulePointEdit.Instance.FunctionMode = baseModulePointEdit.ModeDef.Absolute;

        }
        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            ghk.Register();
        }
        private void xctrlPunktkonstruktionFrei_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The connection and point-edit interface are set before the combo is filled. Filling the
        /// combo can lead into SetConstructionData, which writes to the shared point-edit state.
        /// </summary>
        public void SetData(IBaseModulePointEditInterface pointedit, bool registerKeys = true)
        {
            EstablishConnection();
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
            if (registerKeys)
            {
                IF_RegisterKeys();
            }
            SetDataHeightSelection();
        }
        /// <summary>
        /// Order matters because SetConstructionData maps by position. Indices 0 to 2 are the fixed
        /// entries and horizons start at index 3. With two horizons the list has five items, and
        /// index 4 is the second horizon.
        /// </summary>
        private void SetDataHeightSelection()
        {
            comboBoxEdit_FREIE_ZHOEHE.Properties.Items.Clear();
            comboBoxEdit_FREIE_ZHOEHE.Properties.Items.Add(_stringMapInterface._Instance.GetStringById(129915));
            comboBoxEdit_FREIE_ZHOEHE.Properties.Items.Add(_stringMapInterface._Instance.GetStringById(129936));
            comboBoxEdit_FREIE_ZHOEHE.Properties.Items.Add(_stringMapInterface._Instance.GetStringById(129977));
            foreach (dgmHorizon horizon in dgmModuleInterface._Instance.GetHorizonList())
            {
                comboBoxEdit_FREIE_ZHOEHE.Properties.Items.Add(horizon);
            }
            comboBoxEdit_FREIE_ZHOEHE.SelectedIndex = 0;
        }

        /// <summary>
        /// The hotkey is unregistered during the loop, so PreFilterMessage ignores its message
        /// while points are being placed. Each true result from AddOneFreePoint means a point was
        /// added. The group, the construction settings and the selector are then refreshed before
        /// the next point is requested.
        /// </summary>
        private void simpleButton_SETZE_FREIEN_PUNKT_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            // Custom point numbers apply only for the duration of this placement loop and are
            // switched off again afterwards.
            baseModulePointEdit.Instance.UseCustomPointNumber = true;
            while (uiconnection.AddOneFreePoint())
            {
                xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
                this.SetConstructionData();
                this.xctrlPunktwerteAuswahl.refreshData();
            }
            baseModulePointEdit.Instance.UseCustomPointNumber = false;
            ghk?.Register();

        }

        /// <summary>
        /// This maps the combo index to a height source and shows the delta-Z row only for the
        /// text-selected and horizon modes.
        /// </summary>
        private void SetConstructionData()
        {
            bool showHeightDistanceInfo = false;
            // The flag is reset on every call, so only index 2 leaves it true.
            baseModulePointEdit.Instance.SelectTextForHeight = false;

            if (comboBoxEdit_FREIE_ZHOEHE.SelectedIndex == 0)
            {
                baseModulePointEdit.Instance.FreeZMode = baseModulePointEdit.FreeZModeDef.isNull;
            }
            else if (comboBoxEdit_FREIE_ZHOEHE.SelectedIndex == 1)
            {
                baseModulePointEdit.Instance.FreeZMode = baseModulePointEdit.FreeZModeDef.byUser;
            }
            else if (comboBoxEdit_FREIE_ZHOEHE.SelectedIndex == 2)
            {
                baseModulePointEdit.Instance.SelectTextForHeight = true;
                showHeightDistanceInfo = true;
            }
            else
            {
                baseModulePointEdit.Instance.FreeZMode = baseModulePointEdit.FreeZModeDef.byHorizon;
                // Any index from 3 upward is a horizon object added by SetDataHeightSelection, so
                // the cast matches what was stored.
                baseModulePointEdit.Instance.Horizon = (dgmHorizon)comboBoxEdit_FREIE_ZHOEHE.SelectedItem;
                showHeightDistanceInfo = true;
            }
            if (showHeightDistanceInfo)
            {
                lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void comboBoxEdit_FREIE_ZHOEHE_EditValueChanged(object sender, EventArgs e)
        {
            this.SetConstructionData();
        }

        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            // The value is re-parsed and sent to the connection on every edit, including partial
            // input.
            uiconnection.SetDeltaZ(formatTool.ParseValue(textEdit_DELTAZ.Text));
        }

        private void HandleHotkey()
        {
            // The hotkey paths do not close the form themselves; they clear the dock panel's
            // controls, which detaches this control.
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // Base processing still runs after the hotkey is handled, because base.WndProc is
            // called unconditionally.
            if (m.Msg == 786)
            {
                HandleHotkey();
            }
            base.WndProc(ref m);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // This message is consumed only while the hotkey is registered, and returning true
            // stops it from being dispatched. Every other message passes through untouched.
            if (m.Msg == 516)
            {
                if (this.ghk != null && this.ghk._Registered)
                {
                    HandleHotkey();
                    return true;
                }
            }
            return false;
        }

        private void xctrlPunktkonstruktionFrei_ParentChanged(object sender, EventArgs e)
        {
            // When the control is removed from its dock host, its key registration and drawing are
            // released.
            if (this.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }
        /// <summary>
        /// This reverses IF_RegisterKeys and also clears the connection's drawing.
        /// </summary>
        public void IF_ClearKeyRegistration()
        {
            uiconnection.ClearDrawing();
            ghk?.Unregister();
            Application.RemoveMessageFilter(this);
        }

        public void IPrepareControlForDockPanel()
        {
            // The current point group is marked as the construction group before the selector
            // loads, so the selector's data reflects that group.
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            xctrlPunktwerteAuswahl.loadData();
            xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            xctrlPunktwerteAuswahl.enablePointgroup(baseModulePointEditBaseClass.EnablePointgroupSelection());
        }
        public void ICallControlEventFormClose()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The delta-Z text item and its unit label start with Visibility set to Never. They appear
        /// only when SetConstructionData chooses a mode that needs them.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
            this.simpleButton_SETZE_FREIEN_PUNKT = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_FREIE_ZHOEHE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEdit_FREIE_ZHOEHE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_SETZE_FREIEN_PUNKT = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FREIE_ZHOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_FREIE_ZHOEHE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_SETZE_FREIEN_PUNKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControl1.Controls.Add(this.simpleButton_SETZE_FREIEN_PUNKT);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_FREIE_ZHOEHE);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = _stringMapInterface._Instance.GetStringById(356);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-981, 542, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(381, 596);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = _stringMapInterface._Instance.GetStringById(356);
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font(_stringMapInterface._Instance.GetStringById(8946), 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(341, 68);
            this.labelControl_DELTAZ_UNIT.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_DELTAZ_UNIT.Name = _stringMapInterface._Instance.GetStringById(94842);
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(25, 25);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControl1;
            this.labelControl_DELTAZ_UNIT.TabIndex = 10;
            this.labelControl_DELTAZ_UNIT.Text = _stringMapInterface._Instance.GetStringById(94891);
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.EditValue = _stringMapInterface._Instance.GetStringById(94687);
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(159, 68);
            this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_DELTAZ.Name = _stringMapInterface._Instance.GetStringById(127760);
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(178, 22);
            this.textEdit_DELTAZ.StyleController = this.layoutControl1;
            this.textEdit_DELTAZ.TabIndex = 9;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(13, 98);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xctrlPunktwerteAuswahl.Name = _stringMapInterface._Instance.GetStringById(127878);
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(355, 91);
            this.xctrlPunktwerteAuswahl.TabIndex = 8;
            // 
            // simpleButton_SETZE_FREIEN_PUNKT
            // 
            this.simpleButton_SETZE_FREIEN_PUNKT.Location = new System.Drawing.Point(15, 194);
            this.simpleButton_SETZE_FREIEN_PUNKT.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton_SETZE_FREIEN_PUNKT.Name = _stringMapInterface._Instance.GetStringById(130020);
            this.simpleButton_SETZE_FREIEN_PUNKT.Size = new System.Drawing.Size(351, 27);
            this.simpleButton_SETZE_FREIEN_PUNKT.StyleController = this.layoutControl1;
            this.simpleButton_SETZE_FREIEN_PUNKT.TabIndex = 7;
            this.simpleButton_SETZE_FREIEN_PUNKT.Text = _stringMapInterface._Instance.GetStringById(130083);
            this.simpleButton_SETZE_FREIEN_PUNKT.Click += new System.EventHandler(this.simpleButton_SETZE_FREIEN_PUNKT_Click);
            // 
            // comboBoxEdit_FREIE_ZHOEHE
            // 
            this.comboBoxEdit_FREIE_ZHOEHE.Location = new System.Drawing.Point(158, 41);
            this.comboBoxEdit_FREIE_ZHOEHE.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_FREIE_ZHOEHE.Name = _stringMapInterface._Instance.GetStringById(130126);
            this.comboBoxEdit_FREIE_ZHOEHE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_FREIE_ZHOEHE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_FREIE_ZHOEHE.Size = new System.Drawing.Size(208, 22);
            this.comboBoxEdit_FREIE_ZHOEHE.StyleController = this.layoutControl1;
            this.comboBoxEdit_FREIE_ZHOEHE.TabIndex = 4;
            this.comboBoxEdit_FREIE_ZHOEHE.EditValueChanged += new System.EventHandler(this.comboBoxEdit_FREIE_ZHOEHE_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = _stringMapInterface._Instance.GetStringById(2604);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = _stringMapInterface._Instance.GetStringById(977);
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(381, 596);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = _stringMapInterface._Instance.GetStringById(4092);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 234);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(92, 23);
            this.emptySpaceItem1.Name = _stringMapInterface._Instance.GetStringById(4092);
            this.emptySpaceItem1.Size = new System.Drawing.Size(379, 360);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEdit_FREIE_ZHOEHE,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_simpleButton_SETZE_FREIEN_PUNKT});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = _stringMapInterface._Instance.GetStringById(18256);
            this.layoutControlGroup2.Size = new System.Drawing.Size(379, 234);
            this.layoutControlGroup2.Text = _stringMapInterface._Instance.GetStringById(128850);
            // 
            // lc_comboBoxEdit_FREIE_ZHOEHE
            // 
            this.lc_comboBoxEdit_FREIE_ZHOEHE.Control = this.comboBoxEdit_FREIE_ZHOEHE;
            this.lc_comboBoxEdit_FREIE_ZHOEHE.CustomizationFormText = _stringMapInterface._Instance.GetStringById(109292);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.MaxSize = new System.Drawing.Size(0, 27);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.MinSize = new System.Drawing.Size(209, 27);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.Name = _stringMapInterface._Instance.GetStringById(130177);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.Size = new System.Drawing.Size(355, 27);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_FREIE_ZHOEHE.Text = _stringMapInterface._Instance.GetStringById(109292);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEdit_FREIE_ZHOEHE.TextSize = new System.Drawing.Size(133, 16);
            this.lc_comboBoxEdit_FREIE_ZHOEHE.TextToControlDistance = 10;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 27);
            this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 29);
            this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(1, 29);
            this.lc_textEdit_DELTAZ.Name = _stringMapInterface._Instance.GetStringById(129188);
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(326, 29);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_DELTAZ.Text = _stringMapInterface._Instance.GetStringById(95329);
            this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(127, 25);
            this.lc_textEdit_DELTAZ.TextToControlDistance = 17;
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(326, 27);
            this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(29, 29);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(29, 29);
            this.lc_labelControl_DELTAZ_UNIT.Name = _stringMapInterface._Instance.GetStringById(95598);
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(29, 29);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = _stringMapInterface._Instance.GetStringById(129437);
            this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 56);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(205, 94);
            this.lc_xctrlPunktwerteAuswahl1.Name = _stringMapInterface._Instance.GetStringById(129437);
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 3);
            this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(355, 97);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // lc_simpleButton_SETZE_FREIEN_PUNKT
            // 
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.Control = this.simpleButton_SETZE_FREIEN_PUNKT;
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.CustomizationFormText = _stringMapInterface._Instance.GetStringById(130234);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.Location = new System.Drawing.Point(0, 153);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.MinSize = new System.Drawing.Size(134, 31);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.Name = _stringMapInterface._Instance.GetStringById(130234);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.Size = new System.Drawing.Size(355, 31);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_SETZE_FREIEN_PUNKT.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = _stringMapInterface._Instance.GetStringById(130303);
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 365);
            this.layoutControlItem7.Name = _stringMapInterface._Instance.GetStringById(1499);
            this.layoutControlItem7.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem7.Text = _stringMapInterface._Instance.GetStringById(130303);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(96, 13);
            // 
            // xctrlPunktkonstruktionFrei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = _stringMapInterface._Instance.GetStringById(130340);
            this.Size = new System.Drawing.Size(381, 596);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionFrei_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionFrei_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FREIE_ZHOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_FREIE_ZHOEHE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_SETZE_FREIEN_PUNKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This adapter supplies point number, code and height input to the base point-edit UI from
        /// this control's selector and a dialog.
        /// </summary>
        public class localBaseModulePointEditUI : baseModulePointEditUI

        {
            public localBaseModulePointEditUI() : base() { }
            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionFrei._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            public override string GetCurrentPointCode()
            {
                return xctrlPunktkonstruktionFrei._Instance.xctrlPunktwerteAuswahl.GetCurrentPointcode();
            }
            /// <summary>
            /// The dialog opens at the cursor position. newZValue is written even when the user
            /// cancels, so callers should use it only when the method returns true.
            /// </summary>
            public override bool InputHeight(ref double newZValue)
            {
                garvotorInputValue inputForm = new garvotorInputValue(_stringMapInterface._Instance.GetStringById(744979), Cursor.Position.X, Cursor.Position.Y);
                DialogResult result = inputForm.ShowDialog();
                newZValue = inputForm.GetValue();
                if (inputForm.IsCanceled())
                {
                    return false;
                }
                return true;
            }
        }
    }

}
