using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ixderen.PointDataFunctions;
using zendaZa.ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using torvaRel;
using talneRa;
using solsaBex;
using garvotor_Imagemanagement;
using caltaBex;

namespace lorsaTra
{
    public sealed class xctrlPunktkonstruktionRelativAbsolut : XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, isl_interface_KeyRegistrationControl, IControlFormCloseEvent
    {
        private static xctrlPunktkonstruktionRelativAbsolut _instance;


        private localBaseModulePointEditUI uiconnection;

        private KeyHandler ghk;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit textEdit_Z;
        private TextEdit textEdit_Y;
        private TextEdit textEdit_X;
        private CheckEdit checkEditRelativ;
        private CheckEdit checkEditAbsolut;
        private LabelControl lbl_Z_Koordinate;
        private LabelControl lbl_Y_Koordinate;
        private LabelControl lbl_X_Koordinate;
        private LayoutControlGroup layoutControlGroupKoordinaten;
        private LayoutControlItem layoutControlItemZ;
        private LayoutControlItem layoutControlItemY;
        private LayoutControlItem layoutControlItemX;
        private LayoutControlItem lc_CheckEditAbsolut;
        private LayoutControlItem lc_CheckEditRelativ;
        private LayoutControlItem lc_tb_X;
        private LayoutControlItem lc_tb_Y;
        private LayoutControlItem lc_tb_Z;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton but_BasispunktPicken;
        private LayoutControlItem layoutControlItem1;
        private SimpleButton simpleButton_NEUEN_PUNKT;
        private SimpleButton simpleButton_SETZE_BASISPUNKT_KOORD;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private CheckEdit checkEdit_HOEHE_TEXT;
        private LayoutControlItem layoutControlItem5;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private SimpleButton but_PickRechtswert;
        private LayoutControlItem lc_but_PickRechtswert;
        private SimpleButton but_PickHochwert;
        private LayoutControlItem lc_but_PickHochwert;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem4;
        private LabelControl lbl_Nummer;
        private LayoutControlItem lc_lbl_Nummer;
        private SimpleButton simpleButton_SETZE_BASISPUNKT_CODE;
        private LayoutControlItem layoutControlItem8;

        public enum Mode
        {
            absolut,
            relativ,
            auswahl,
        }


        public xctrlPunktkonstruktionRelativAbsolut()
        {
            InitializeComponent();
        }

        public xctrlPunktkonstruktionRelativAbsolut(IBaseModulePointEditInterface pointedit, Mode modus)
        {
            InitializeComponent();
            _Instance = this;
            SetData(pointedit, modus);
        }

        public xctrlPunktkonstruktionRelativAbsolut(IBaseModulePointEditInterface pointedit, Mode modus, InterfacePointBase basepoint)
        {
            InitializeComponent();
            _Instance = this;
            SetData(pointedit, modus);
            DisableBasePointNew();
            baseModulePointEdit.Instance.SetSelectedBasePoint(basepoint);

        }

        public static xctrlPunktkonstruktionRelativAbsolut _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionRelativAbsolut();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }


        public void SetSelectedBasePoint(InterfacePointBase basepoint)
        {
            baseModulePointEdit.Instance.SetSelectedBasePoint(basepoint);
        }

        public void DisableBasePointChange()
        {
            layoutControlItem2.Visibility = LayoutVisibility.Never;
        }

        public void DisableBasePointNew()
        {
            layoutControlItem3.Visibility = LayoutVisibility.Never;
        }

        public void SetData(IBaseModulePointEditInterface pointedit, Mode modus, bool registerKeys = true)
        {

            uiconnection = new localBaseModulePointEditUI();
            uiconnection.EstablishConnection();
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
            if (registerKeys)
            {
                IF_RegisterKeys();
            }

            lc_CheckEditAbsolut.Visibility = LayoutVisibility.Never;
            lc_CheckEditRelativ.Visibility = LayoutVisibility.Never;
            if (modus == Mode.absolut)
            {

                lc_but_PickRechtswert.Visibility = LayoutVisibility.Never;
                lc_but_PickHochwert.Visibility = LayoutVisibility.Never;

                lc_tb_X.Text = "Rechtswert";
                lc_tb_Y.Text = "Hochwert";
                lc_tb_Z.Text = "Höhe";
                uiconnection.SetModeAbsolute();

            }
            else if (modus == Mode.relativ)
            {

                lc_but_PickRechtswert.Visibility = LayoutVisibility.Always;
                lc_but_PickHochwert.Visibility = LayoutVisibility.Always;

                lc_tb_X.Text = "Rechtswert (∆)";
                lc_tb_Y.Text = "Hochwert (∆)";
                lc_tb_Z.Text = "Höhe (∆)";
                uiconnection.SetModeRelative();

            }
            else
            {
                lc_CheckEditAbsolut.Visibility = LayoutVisibility.Always;
                lc_CheckEditRelativ.Visibility = LayoutVisibility.Always;
            }
        }

        private void setIcons()
        {
            but_BasispunktPicken.ImageOptions.Image = Management._Instance.GetImage("Bilder.Punktbestimmen.Aufmass_finden_16x16.png", true, 16, 16);
            but_PickRechtswert.ImageOptions.Image = Management._Instance.GetImage("Bilder.Punktbestimmen.Aufmass_finden_16x16.png", true, 16, 16);
            but_PickHochwert.ImageOptions.Image = Management._Instance.GetImage("Bilder.Punktbestimmen.Aufmass_finden_16x16.png", true, 16, 16);
            simpleButton_SETZE_BASISPUNKT_KOORD.ImageOptions.Image = Management._Instance.GetImage("Bilder.Punktbestimmen.Basispunkte_16x16.png", true, 16, 16);
            simpleButton_NEUEN_PUNKT.ImageOptions.Image = Management._Instance.GetImage("Bilder.Vermessung.Traverse_16x16.png", true, 16, 16);
        }
        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            bool b = ghk.Register();
        }



        private void but_BasispunktPicken_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();

            SendChangedCoord();

            Type tpe = typeof(InterfacePointBase);
            baseModulePointEdit.Instance.SelectPoint(tpe, out bool success);
            simpleButton_SETZE_BASISPUNKT_KOORD.Enabled = success;
            simpleButton_SETZE_BASISPUNKT_CODE.Enabled = success;
            setButtonVisibility();
            ghk?.Register();
        }

        private void setButtonVisibility()
        {
            if (uiconnection.GetBasePoint() == null)
            {
                but_PickRechtswert.Enabled = false;
                but_PickHochwert.Enabled = false;
            }
            else
            {
                but_PickRechtswert.Enabled = true;
                but_PickHochwert.Enabled = true;
            }
        }


        private void xctrlPunktwerteAuswahl_RedrawTemp(object objSender, EventArgs e)
        {
            uiconnection.DrawCurrentData();
        }

        private void simpleButton_NEUEN_PUNKT_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            baseModulePointEdit.Instance.UseCustomPointNumber = true;
            SetCurrentPointcode();
            SendChangedCoord();
            baseModulePointEdit.Instance.PerformAddNewPoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            xctrlPunktwerteAuswahl.refreshData();
            ghk?.Register();
        }

        private void simpleButton_SETZE_BASISPUNKT_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            baseModulePointEdit.Instance.UseCustomPointNumber = false;
            SetCurrentPointcode();
            SendChangedCoord();
            uiconnection.ChangeBasePointCoord();
            xctrlPunktwerteAuswahl.refreshData();
            ghk?.Register();
        }

        private void simpleButton_SETZE_BASISPUNKT_CODE_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            baseModulePointEdit.Instance.UseCustomPointNumber = false;
            SetCurrentPointcode();
            uiconnection.ChangeBasePointCode();
            xctrlPunktwerteAuswahl.refreshData();
            ghk?.Register();
        }


        private void checkEditAbsolut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAbsolut.Checked)
            {
                checkEditRelativ.Checked = false;
                uiconnection.SetModeAbsolute();
            }
        }

        private void checkEditRelativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditRelativ.Checked)
            {
                checkEditAbsolut.Checked = false;
                uiconnection.SetModeRelative();
            }
        }

        private void textEdit_X_EditValueChanged(object sender, EventArgs e)
        {
            SendChangedCoord();
        }

        private void textEdit_Y_EditValueChanged(object sender, EventArgs e)
        {
            SendChangedCoord();
        }

        private void textEdit_Z_EditValueChanged(object sender, EventArgs e)
        {
            SendChangedCoord();
        }

        public void SendChangedCoord()
        {
            uiconnection.SetChangedCoord(formatTool.ParseValue(textEdit_X.Text),
                                         formatTool.ParseValue(textEdit_Y.Text),
                                         formatTool.ParseValue(textEdit_Z.Text));
        }




        public void DisplayBasePointData(string number, InterfacePointBase point)
        {
            lbl_Nummer.Text = number;
            lbl_X_Koordinate.Text = string.Format("{0}", point.X);
            lbl_Y_Koordinate.Text = string.Format("{0}", point.Y);
            lbl_Z_Koordinate.Text = string.Format("{0}", point.Z);
        }

        public void DisplayCurrentCoord(double xc, double yc, double zc)
        {
            textEdit_X.Text = string.Format("{0}", xc);
            textEdit_Y.Text = string.Format("{0}", yc);
            textEdit_Z.Text = string.Format("{0}", zc);

        }

        private void xctrlPunktkonstruktionRelativAbsolut_Load(object sender, EventArgs e)
        {
            xctrlPunktwerteAuswahl.RedrawTemp += xctrlPunktwerteAuswahl_RedrawTemp;
            setIcons();

            baseModulePointEdit.Instance.SelectTextForHeight = false;
            CommonDataNamedPointGroupInternal constructionpointgroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            if (constructionpointgroup != null)
            {
                if (constructionpointgroup.IsRestricted)
                {
                    layoutControlItem2.Visibility = LayoutVisibility.Never;
                }
            }
            setButtonVisibility();
        }

        private void SetConstructionData()
        {
        }

        public void SetCurrentPointcode()
        {
            baseModulePointEdit.Instance.PointCode = xctrlPunktwerteAuswahl.GetCurrentPointcode();
        }


        private void checkEdit_HOEHE_TEXT_CheckedChanged(object sender, EventArgs e)
        {
            baseModulePointEdit.Instance.SelectTextForHeight = checkEdit_HOEHE_TEXT.Checked;
        }

        private void lookUpEdit_PunktcodeAuswahl_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (e.DisplayValue == null || string.Empty.Equals(e.DisplayValue)) return;

            StringBuilder sb = new StringBuilder((string)e.DisplayValue);
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Add(sb.ToString());
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Sort();
            e.Handled = true;
        }

        private void comboBoxEdit_FREIE_ZHOEHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        private void but_PickRechtswert_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            double wert;
            if (baseModulePointEdit.Instance.MeasureX(out wert))
            {
                textEdit_X.Text = string.Format("{0}", wert);
            }
            ghk?.Register();
        }

        private void but_PickHochwert_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            double wert;
            if (baseModulePointEdit.Instance.MeasureY(out wert))
            {
                textEdit_Y.Text = string.Format("{0}", wert);
            }
            ghk?.Register();
        }


        public class localBaseModulePointEditUI : baseModulePointEditUI
        {
            public localBaseModulePointEditUI() : base() { }

            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionRelativAbsolut._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            public override void DisplayBasePointData(string number, InterfacePointBase point)
            {
                xctrlPunktkonstruktionRelativAbsolut._Instance.DisplayBasePointData(number, point);
            }


            public override void DisplayCurrentCoord(double xc, double yc, double zc)
            {
                xctrlPunktkonstruktionRelativAbsolut._Instance.DisplayCurrentCoord(xc, yc, zc);
            }
        }








        #region WndProc

        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY..
            if (m.Msg == 0x0312) HandleHotkey();
            base.WndProc(ref m);
        }

        #endregion WndProc

        public Boolean PreFilterMessage(ref Message m)
        {
            // WM_RBUTTONDOWN...
            if (m.Msg == 0x0204)
            {
                if (ghk != null)
                {
                    if (ghk._Registered)
                    {
                        HandleHotkey();
                        return true;

                    }
                }
            }
            return false;
        }



        private void xctrlPunktkonstruktionRelativAbsolut_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        public void IF_ClearKeyRegistration()
        {
            uiconnection.ClearDrawing();
            ghk?.Unregister();
            Application.RemoveMessageFilter(this);
        }


        public void IPrepareControlForDockPanel()
        {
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControlMain = new LayoutControl();
            this.simpleButton_SETZE_BASISPUNKT_CODE = new SimpleButton();
            this.lbl_Nummer = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.but_PickHochwert = new SimpleButton();
            this.but_PickRechtswert = new SimpleButton();
            this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
            this.checkEdit_HOEHE_TEXT = new CheckEdit();
            this.simpleButton_NEUEN_PUNKT = new SimpleButton();
            this.simpleButton_SETZE_BASISPUNKT_KOORD = new SimpleButton();
            this.but_BasispunktPicken = new SimpleButton();
            this.textEdit_Z = new TextEdit();
            this.textEdit_Y = new TextEdit();
            this.textEdit_X = new TextEdit();
            this.checkEditRelativ = new CheckEdit();
            this.checkEditAbsolut = new CheckEdit();
            this.lbl_Z_Koordinate = new LabelControl();
            this.lbl_Y_Koordinate = new LabelControl();
            this.lbl_X_Koordinate = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlGroupKoordinaten = new LayoutControlGroup();
            this.layoutControlItemZ = new LayoutControlItem();
            this.layoutControlItemY = new LayoutControlItem();
            this.layoutControlItemX = new LayoutControlItem();
            this.lc_lbl_Nummer = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.lc_CheckEditAbsolut = new LayoutControlItem();
            this.lc_CheckEditRelativ = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.lc_tb_X = new LayoutControlItem();
            this.lc_tb_Y = new LayoutControlItem();
            this.lc_tb_Z = new LayoutControlItem();
            this.lc_but_PickHochwert = new LayoutControlItem();
            this.lc_but_PickRechtswert = new LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((ISupportInitialize)(this.checkEdit_HOEHE_TEXT.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Z.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditRelativ.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditAbsolut.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroupKoordinaten)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemZ)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemY)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemX)).BeginInit();
            ((ISupportInitialize)(this.lc_lbl_Nummer)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.lc_CheckEditAbsolut)).BeginInit();
            ((ISupportInitialize)(this.lc_CheckEditRelativ)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.lc_tb_X)).BeginInit();
            ((ISupportInitialize)(this.lc_tb_Y)).BeginInit();
            ((ISupportInitialize)(this.lc_tb_Z)).BeginInit();
            ((ISupportInitialize)(this.lc_but_PickHochwert)).BeginInit();
            ((ISupportInitialize)(this.lc_but_PickRechtswert)).BeginInit();
            ((ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.simpleButton_SETZE_BASISPUNKT_CODE);
            this.layoutControlMain.Controls.Add(this.lbl_Nummer);
            this.layoutControlMain.Controls.Add(this.labelControl3);
            this.layoutControlMain.Controls.Add(this.labelControl2);
            this.layoutControlMain.Controls.Add(this.labelControl1);
            this.layoutControlMain.Controls.Add(this.but_PickHochwert);
            this.layoutControlMain.Controls.Add(this.but_PickRechtswert);
            this.layoutControlMain.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControlMain.Controls.Add(this.checkEdit_HOEHE_TEXT);
            this.layoutControlMain.Controls.Add(this.simpleButton_NEUEN_PUNKT);
            this.layoutControlMain.Controls.Add(this.simpleButton_SETZE_BASISPUNKT_KOORD);
            this.layoutControlMain.Controls.Add(this.but_BasispunktPicken);
            this.layoutControlMain.Controls.Add(this.textEdit_Z);
            this.layoutControlMain.Controls.Add(this.textEdit_Y);
            this.layoutControlMain.Controls.Add(this.textEdit_X);
            this.layoutControlMain.Controls.Add(this.checkEditRelativ);
            this.layoutControlMain.Controls.Add(this.checkEditAbsolut);
            this.layoutControlMain.Controls.Add(this.lbl_Z_Koordinate);
            this.layoutControlMain.Controls.Add(this.lbl_Y_Koordinate);
            this.layoutControlMain.Controls.Add(this.lbl_X_Koordinate);
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Location = new Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(-1264, 485, 627, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new Size(354, 674);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControlMain";
            // 
            // simpleButton_SETZE_BASISPUNKT_CODE
            // 
            this.simpleButton_SETZE_BASISPUNKT_CODE.Enabled = false;
            this.simpleButton_SETZE_BASISPUNKT_CODE.Location = new Point(16, 423);
            this.simpleButton_SETZE_BASISPUNKT_CODE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton_SETZE_BASISPUNKT_CODE.Name = "simpleButton_SETZE_BASISPUNKT_CODE";
            this.simpleButton_SETZE_BASISPUNKT_CODE.Size = new Size(322, 28);
            this.simpleButton_SETZE_BASISPUNKT_CODE.StyleController = this.layoutControlMain;
            this.simpleButton_SETZE_BASISPUNKT_CODE.TabIndex = 28;
            this.simpleButton_SETZE_BASISPUNKT_CODE.Text = "Code des Basispunkts setzen";
            this.simpleButton_SETZE_BASISPUNKT_CODE.Click += new EventHandler(this.simpleButton_SETZE_BASISPUNKT_CODE_Click);
            // 
            // lbl_Nummer
            // 
            this.lbl_Nummer.Appearance.Options.UseTextOptions = true;
            this.lbl_Nummer.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lbl_Nummer.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbl_Nummer.Location = new Point(112, 549);
            this.lbl_Nummer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Nummer.Name = "lbl_Nummer";
            this.lbl_Nummer.Size = new Size(213, 16);
            this.lbl_Nummer.StyleController = this.layoutControlMain;
            this.lbl_Nummer.TabIndex = 27;
            this.lbl_Nummer.Text = "-";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl3.Location = new Point(314, 202);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(24, 28);
            this.labelControl3.StyleController = this.layoutControlMain;
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "m";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl2.Location = new Point(314, 170);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(24, 28);
            this.labelControl2.StyleController = this.layoutControlMain;
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "m";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl1.Location = new Point(314, 138);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(24, 28);
            this.labelControl1.StyleController = this.layoutControlMain;
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "m";
            // 
            // but_PickHochwert
            // 
            this.but_PickHochwert.Location = new Point(281, 170);
            this.but_PickHochwert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PickHochwert.Name = "but_PickHochwert";
            this.but_PickHochwert.Size = new Size(29, 28);
            this.but_PickHochwert.StyleController = this.layoutControlMain;
            this.but_PickHochwert.TabIndex = 23;
            this.but_PickHochwert.Click += new EventHandler(this.but_PickHochwert_Click);
            // 
            // but_PickRechtswert
            // 
            this.but_PickRechtswert.Location = new Point(281, 138);
            this.but_PickRechtswert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PickRechtswert.Name = "but_PickRechtswert";
            this.but_PickRechtswert.Size = new Size(29, 28);
            this.but_PickRechtswert.StyleController = this.layoutControlMain;
            this.but_PickRechtswert.TabIndex = 22;
            this.but_PickRechtswert.Click += new EventHandler(this.but_PickRechtswert_Click);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new Point(14, 234);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new Size(326, 121);
            this.xctrlPunktwerteAuswahl.TabIndex = 21;
            // 
            // checkEdit_HOEHE_TEXT
            // 
            this.checkEdit_HOEHE_TEXT.Location = new Point(16, 106);
            this.checkEdit_HOEHE_TEXT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEdit_HOEHE_TEXT.Name = "checkEdit_HOEHE_TEXT";
            this.checkEdit_HOEHE_TEXT.Properties.Caption = "Höhe aus Text übernehmen";
            this.checkEdit_HOEHE_TEXT.Size = new Size(322, 24);
            this.checkEdit_HOEHE_TEXT.StyleController = this.layoutControlMain;
            this.checkEdit_HOEHE_TEXT.TabIndex = 20;
            this.checkEdit_HOEHE_TEXT.CheckedChanged += new EventHandler(this.checkEdit_HOEHE_TEXT_CheckedChanged);
            // 
            // simpleButton_NEUEN_PUNKT
            // 
            this.simpleButton_NEUEN_PUNKT.Location = new Point(16, 359);
            this.simpleButton_NEUEN_PUNKT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton_NEUEN_PUNKT.Name = "simpleButton_NEUEN_PUNKT";
            this.simpleButton_NEUEN_PUNKT.Size = new Size(322, 28);
            this.simpleButton_NEUEN_PUNKT.StyleController = this.layoutControlMain;
            this.simpleButton_NEUEN_PUNKT.TabIndex = 15;
            this.simpleButton_NEUEN_PUNKT.Text = "Neuen Punkt erzeugen";
            this.simpleButton_NEUEN_PUNKT.Click += new EventHandler(this.simpleButton_NEUEN_PUNKT_Click);
            // 
            // simpleButton_SETZE_BASISPUNKT_KOORD
            // 
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Enabled = false;
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Location = new Point(16, 391);
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Name = "simpleButton_SETZE_BASISPUNKT_KOORD";
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Size = new Size(322, 28);
            this.simpleButton_SETZE_BASISPUNKT_KOORD.StyleController = this.layoutControlMain;
            this.simpleButton_SETZE_BASISPUNKT_KOORD.TabIndex = 14;
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Text = "Koordinaten des Basispunkts setzen";
            this.simpleButton_SETZE_BASISPUNKT_KOORD.Click += new EventHandler(this.simpleButton_SETZE_BASISPUNKT_Click);
            // 
            // but_BasispunktPicken
            // 
            this.but_BasispunktPicken.Location = new Point(16, 43);
            this.but_BasispunktPicken.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_BasispunktPicken.Name = "but_BasispunktPicken";
            this.but_BasispunktPicken.Size = new Size(322, 27);
            this.but_BasispunktPicken.StyleController = this.layoutControlMain;
            this.but_BasispunktPicken.TabIndex = 7;
            this.but_BasispunktPicken.Text = "Basispunkt wählen";
            this.but_BasispunktPicken.Click += new EventHandler(this.but_BasispunktPicken_Click);
            // 
            // textEdit_Z
            // 
            this.textEdit_Z.EditValue = "";
            this.textEdit_Z.Location = new Point(159, 202);
            this.textEdit_Z.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEdit_Z.Name = "textEdit_Z";
            this.textEdit_Z.Properties.AutoHeight = false;
            this.textEdit_Z.Size = new Size(151, 28);
            this.textEdit_Z.StyleController = this.layoutControlMain;
            this.textEdit_Z.TabIndex = 11;
            this.textEdit_Z.EditValueChanged += new EventHandler(this.textEdit_Z_EditValueChanged);
            // 
            // textEdit_Y
            // 
            this.textEdit_Y.EditValue = "";
            this.textEdit_Y.Location = new Point(159, 170);
            this.textEdit_Y.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.AutoHeight = false;
            this.textEdit_Y.Size = new Size(118, 28);
            this.textEdit_Y.StyleController = this.layoutControlMain;
            this.textEdit_Y.TabIndex = 10;
            this.textEdit_Y.EditValueChanged += new EventHandler(this.textEdit_Y_EditValueChanged);
            // 
            // textEdit_X
            // 
            this.textEdit_X.EditValue = "";
            this.textEdit_X.Location = new Point(159, 138);
            this.textEdit_X.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.AutoHeight = false;
            this.textEdit_X.Size = new Size(118, 28);
            this.textEdit_X.StyleController = this.layoutControlMain;
            this.textEdit_X.TabIndex = 9;
            this.textEdit_X.EditValueChanged += new EventHandler(this.textEdit_X_EditValueChanged);
            // 
            // checkEditRelativ
            // 
            this.checkEditRelativ.Location = new Point(181, 74);
            this.checkEditRelativ.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditRelativ.Name = "checkEditRelativ";
            this.checkEditRelativ.Properties.Caption = "Relativ";
            this.checkEditRelativ.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEditRelativ.Size = new Size(157, 24);
            this.checkEditRelativ.StyleController = this.layoutControlMain;
            this.checkEditRelativ.TabIndex = 8;
            this.checkEditRelativ.CheckedChanged += new EventHandler(this.checkEditRelativ_CheckedChanged);
            // 
            // checkEditAbsolut
            // 
            this.checkEditAbsolut.EditValue = true;
            this.checkEditAbsolut.Location = new Point(16, 74);
            this.checkEditAbsolut.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditAbsolut.Name = "checkEditAbsolut";
            this.checkEditAbsolut.Properties.Caption = "Absolut";
            this.checkEditAbsolut.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEditAbsolut.Size = new Size(161, 24);
            this.checkEditAbsolut.StyleController = this.layoutControlMain;
            this.checkEditAbsolut.TabIndex = 7;
            this.checkEditAbsolut.CheckedChanged += new EventHandler(this.checkEditAbsolut_CheckedChanged);
            // 
            // lbl_Z_Koordinate
            // 
            this.lbl_Z_Koordinate.Appearance.Options.UseTextOptions = true;
            this.lbl_Z_Koordinate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lbl_Z_Koordinate.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbl_Z_Koordinate.Location = new Point(112, 609);
            this.lbl_Z_Koordinate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Z_Koordinate.Name = "lbl_Z_Koordinate";
            this.lbl_Z_Koordinate.Size = new Size(213, 16);
            this.lbl_Z_Koordinate.StyleController = this.layoutControlMain;
            this.lbl_Z_Koordinate.TabIndex = 6;
            this.lbl_Z_Koordinate.Text = "-";
            // 
            // lbl_Y_Koordinate
            // 
            this.lbl_Y_Koordinate.Appearance.Options.UseTextOptions = true;
            this.lbl_Y_Koordinate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lbl_Y_Koordinate.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbl_Y_Koordinate.Location = new Point(112, 589);
            this.lbl_Y_Koordinate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Y_Koordinate.Name = "lbl_Y_Koordinate";
            this.lbl_Y_Koordinate.Size = new Size(213, 16);
            this.lbl_Y_Koordinate.StyleController = this.layoutControlMain;
            this.lbl_Y_Koordinate.TabIndex = 5;
            this.lbl_Y_Koordinate.Text = "-";
            // 
            // lbl_X_Koordinate
            // 
            this.lbl_X_Koordinate.Appearance.Options.UseTextOptions = true;
            this.lbl_X_Koordinate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lbl_X_Koordinate.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbl_X_Koordinate.Location = new Point(112, 569);
            this.lbl_X_Koordinate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_X_Koordinate.Name = "lbl_X_Koordinate";
            this.lbl_X_Koordinate.Size = new Size(213, 16);
            this.lbl_X_Koordinate.StyleController = this.layoutControlMain;
            this.lbl_X_Koordinate.TabIndex = 4;
            this.lbl_X_Koordinate.Text = "-";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.emptySpaceItem2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new Size(354, 674);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Basispunkt";
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroupKoordinaten});
            this.layoutControlGroup2.Location = new Point(0, 466);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(352, 188);
            this.layoutControlGroup2.Text = "Basispunkt";
            // 
            // layoutControlGroupKoordinaten
            // 
            this.layoutControlGroupKoordinaten.CustomizationFormText = "layoutControlGroupKoordinaten";
            this.layoutControlGroupKoordinaten.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItemZ,
            this.layoutControlItemY,
            this.layoutControlItemX,
            this.lc_lbl_Nummer});
            this.layoutControlGroupKoordinaten.Location = new Point(0, 0);
            this.layoutControlGroupKoordinaten.Name = "layoutControlGroupKoordinaten";
            this.layoutControlGroupKoordinaten.Size = new Size(326, 134);
            this.layoutControlGroupKoordinaten.Text = "Koordinaten";
            // 
            // layoutControlItemZ
            // 
            this.layoutControlItemZ.Control = this.lbl_Z_Koordinate;
            this.layoutControlItemZ.CustomizationFormText = "Z";
            this.layoutControlItemZ.Location = new Point(0, 60);
            this.layoutControlItemZ.Name = "layoutControlItemZ";
            this.layoutControlItemZ.Size = new Size(300, 20);
            this.layoutControlItemZ.Text = "Höhe";
            this.layoutControlItemZ.TextSize = new Size(69, 16);
            // 
            // layoutControlItemY
            // 
            this.layoutControlItemY.Control = this.lbl_Y_Koordinate;
            this.layoutControlItemY.CustomizationFormText = "Y";
            this.layoutControlItemY.Location = new Point(0, 40);
            this.layoutControlItemY.Name = "layoutControlItemY";
            this.layoutControlItemY.Size = new Size(300, 20);
            this.layoutControlItemY.Text = "Hochwert";
            this.layoutControlItemY.TextSize = new Size(69, 16);
            // 
            // layoutControlItemX
            // 
            this.layoutControlItemX.Control = this.lbl_X_Koordinate;
            this.layoutControlItemX.CustomizationFormText = "X";
            this.layoutControlItemX.Location = new Point(0, 20);
            this.layoutControlItemX.Name = "layoutControlItemX";
            this.layoutControlItemX.Size = new Size(300, 20);
            this.layoutControlItemX.Text = "Rechtswert";
            this.layoutControlItemX.TextSize = new Size(69, 16);
            // 
            // lc_lbl_Nummer
            // 
            this.lc_lbl_Nummer.Control = this.lbl_Nummer;
            this.lc_lbl_Nummer.CustomizationFormText = "Nummer";
            this.lc_lbl_Nummer.Location = new Point(0, 0);
            this.lc_lbl_Nummer.Name = "lc_lbl_Nummer";
            this.lc_lbl_Nummer.Size = new Size(300, 20);
            this.lc_lbl_Nummer.Text = "Nummer";
            this.lc_lbl_Nummer.TextSize = new Size(69, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(0, 654);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(352, 18);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lc_CheckEditAbsolut,
            this.lc_CheckEditRelativ,
            this.layoutControlItem5,
            this.lc_tb_X,
            this.lc_tb_Y,
            this.lc_tb_Z,
            this.lc_but_PickHochwert,
            this.lc_but_PickRechtswert,
            this.lc_xctrlPunktwerteAuswahl1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(352, 466);
            this.layoutControlGroup3.Text = "Punktkonstruktion";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_BasispunktPicken;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(0, 31);
            this.layoutControlItem1.MinSize = new Size(115, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(326, 31);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_CheckEditAbsolut
            // 
            this.lc_CheckEditAbsolut.Control = this.checkEditAbsolut;
            this.lc_CheckEditAbsolut.CustomizationFormText = "layoutControlItem1";
            this.lc_CheckEditAbsolut.Location = new Point(0, 31);
            this.lc_CheckEditAbsolut.MaxSize = new Size(0, 32);
            this.lc_CheckEditAbsolut.MinSize = new Size(73, 32);
            this.lc_CheckEditAbsolut.Name = "lc_CheckEditAbsolut";
            this.lc_CheckEditAbsolut.Size = new Size(165, 32);
            this.lc_CheckEditAbsolut.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_CheckEditAbsolut.TextSize = new Size(0, 0);
            this.lc_CheckEditAbsolut.TextVisible = false;
            this.lc_CheckEditAbsolut.Visibility = LayoutVisibility.Never;
            // 
            // lc_CheckEditRelativ
            // 
            this.lc_CheckEditRelativ.Control = this.checkEditRelativ;
            this.lc_CheckEditRelativ.CustomizationFormText = "layoutControlItem2";
            this.lc_CheckEditRelativ.Location = new Point(165, 31);
            this.lc_CheckEditRelativ.MaxSize = new Size(0, 32);
            this.lc_CheckEditRelativ.MinSize = new Size(71, 32);
            this.lc_CheckEditRelativ.Name = "lc_CheckEditRelativ";
            this.lc_CheckEditRelativ.Size = new Size(161, 32);
            this.lc_CheckEditRelativ.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_CheckEditRelativ.TextSize = new Size(0, 0);
            this.lc_CheckEditRelativ.TextVisible = false;
            this.lc_CheckEditRelativ.Visibility = LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_HOEHE_TEXT;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(0, 63);
            this.layoutControlItem5.MaxSize = new Size(0, 32);
            this.layoutControlItem5.MinSize = new Size(148, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(326, 32);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = LayoutVisibility.Never;
            // 
            // lc_tb_X
            // 
            this.lc_tb_X.Control = this.textEdit_X;
            this.lc_tb_X.CustomizationFormText = "X";
            this.lc_tb_X.Location = new Point(0, 95);
            this.lc_tb_X.MaxSize = new Size(0, 32);
            this.lc_tb_X.MinSize = new Size(209, 32);
            this.lc_tb_X.Name = "lc_tb_X";
            this.lc_tb_X.Size = new Size(265, 32);
            this.lc_tb_X.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_tb_X.Text = "Rechtswert";
            this.lc_tb_X.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lc_tb_X.TextSize = new Size(127, 16);
            this.lc_tb_X.TextToControlDistance = 16;
            // 
            // lc_tb_Y
            // 
            this.lc_tb_Y.Control = this.textEdit_Y;
            this.lc_tb_Y.CustomizationFormText = "Y";
            this.lc_tb_Y.Location = new Point(0, 127);
            this.lc_tb_Y.MaxSize = new Size(0, 32);
            this.lc_tb_Y.MinSize = new Size(209, 32);
            this.lc_tb_Y.Name = "lc_tb_Y";
            this.lc_tb_Y.Size = new Size(265, 32);
            this.lc_tb_Y.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_tb_Y.Text = "Hochwert";
            this.lc_tb_Y.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lc_tb_Y.TextSize = new Size(127, 16);
            this.lc_tb_Y.TextToControlDistance = 16;
            // 
            // lc_tb_Z
            // 
            this.lc_tb_Z.Control = this.textEdit_Z;
            this.lc_tb_Z.CustomizationFormText = "Z";
            this.lc_tb_Z.Location = new Point(0, 159);
            this.lc_tb_Z.MaxSize = new Size(0, 32);
            this.lc_tb_Z.MinSize = new Size(209, 32);
            this.lc_tb_Z.Name = "lc_tb_Z";
            this.lc_tb_Z.Size = new Size(298, 32);
            this.lc_tb_Z.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_tb_Z.Text = "Höhe";
            this.lc_tb_Z.TextAlignMode = TextAlignModeItem.CustomSize;
            this.lc_tb_Z.TextSize = new Size(127, 16);
            this.lc_tb_Z.TextToControlDistance = 16;
            // 
            // lc_but_PickHochwert
            // 
            this.lc_but_PickHochwert.Control = this.but_PickHochwert;
            this.lc_but_PickHochwert.CustomizationFormText = "lc_but_PickHochwert";
            this.lc_but_PickHochwert.Location = new Point(265, 127);
            this.lc_but_PickHochwert.MaxSize = new Size(33, 32);
            this.lc_but_PickHochwert.MinSize = new Size(33, 32);
            this.lc_but_PickHochwert.Name = "lc_but_PickHochwert";
            this.lc_but_PickHochwert.Size = new Size(33, 32);
            this.lc_but_PickHochwert.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_but_PickHochwert.TextSize = new Size(0, 0);
            this.lc_but_PickHochwert.TextVisible = false;
            // 
            // lc_but_PickRechtswert
            // 
            this.lc_but_PickRechtswert.Control = this.but_PickRechtswert;
            this.lc_but_PickRechtswert.CustomizationFormText = "lc_but_PickRechtswert";
            this.lc_but_PickRechtswert.Location = new Point(265, 95);
            this.lc_but_PickRechtswert.MaxSize = new Size(33, 32);
            this.lc_but_PickRechtswert.MinSize = new Size(33, 32);
            this.lc_but_PickRechtswert.Name = "lc_but_PickRechtswert";
            this.lc_but_PickRechtswert.Size = new Size(33, 32);
            this.lc_but_PickRechtswert.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_but_PickRechtswert.TextSize = new Size(0, 0);
            this.lc_but_PickRechtswert.TextVisible = false;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "layoutControlItem7";
            this.lc_xctrlPunktwerteAuswahl1.Location = new Point(0, 191);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new Size(202, 97);
            this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lc_xctrlPunktwerteAuswahl1.Size = new Size(326, 125);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_NEUEN_PUNKT;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 316);
            this.layoutControlItem3.MaxSize = new Size(0, 32);
            this.layoutControlItem3.MinSize = new Size(136, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(326, 32);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_SETZE_BASISPUNKT_KOORD;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 348);
            this.layoutControlItem2.MaxSize = new Size(0, 32);
            this.layoutControlItem2.MinSize = new Size(260, 32);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(326, 32);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl3;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new Point(298, 159);
            this.layoutControlItem7.MaxSize = new Size(28, 32);
            this.layoutControlItem7.MinSize = new Size(28, 32);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(28, 32);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControl2;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new Point(298, 127);
            this.layoutControlItem6.MaxSize = new Size(28, 32);
            this.layoutControlItem6.MinSize = new Size(28, 32);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(28, 32);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(298, 95);
            this.layoutControlItem4.MaxSize = new Size(28, 32);
            this.layoutControlItem4.MinSize = new Size(28, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(28, 32);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_SETZE_BASISPUNKT_CODE;
            this.layoutControlItem8.Location = new Point(0, 380);
            this.layoutControlItem8.MaxSize = new Size(0, 32);
            this.layoutControlItem8.MinSize = new Size(220, 32);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(326, 32);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // xctrlPunktkonstruktionRelativAbsolut
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlPunktkonstruktionRelativAbsolut";
            this.Size = new Size(354, 674);
            this.Load += new EventHandler(this.xctrlPunktkonstruktionRelativAbsolut_Load);
            this.ParentChanged += new EventHandler(this.xctrlPunktkonstruktionRelativAbsolut_ParentChanged);
            ((ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)(this.checkEdit_HOEHE_TEXT.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Z.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditRelativ.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditAbsolut.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroupKoordinaten)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemZ)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemY)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemX)).EndInit();
            ((ISupportInitialize)(this.lc_lbl_Nummer)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.lc_CheckEditAbsolut)).EndInit();
            ((ISupportInitialize)(this.lc_CheckEditRelativ)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.lc_tb_X)).EndInit();
            ((ISupportInitialize)(this.lc_tb_Y)).EndInit();
            ((ISupportInitialize)(this.lc_tb_Z)).EndInit();
            ((ISupportInitialize)(this.lc_but_PickHochwert)).EndInit();
            ((ISupportInitialize)(this.lc_but_PickRechtswert)).EndInit();
            ((ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
