/*
 * Collects a site's settings (name, daily and weekly hours, start and end date, type, work start,
 * break start and break length) and copies them into public fields. setDataSource pre-fills the
 * editors, and FillVariableList registers them in the base list of input fields.
 * setValuesFromControls copies the editor values into the fields only after checkValues passes.
 * The two buttons hand control to base handlers. Every control is created in InitializeComponent,
 * so it must run before anything touches the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using calsaLix.UserControls;
using evlero;
using fennoNor;


namespace calsaLix
{
    public class xctrlDefineBaustelle : xctrlBase
    {
        /// <summary>
        /// Public results, read after a successful setValuesFromControls; until then they keep
        /// these defaults, and the two dates match what setDataSource writes into the date editors.
        /// </summary>
        public string _Name = "";
        public DateTime _Anfangsdatum = DateTime.Today;
        public DateTime _Enddatum = DateTime.Today.AddDays(30);
        public double _ArbeitsstundenTag;
        public double _ArbeitsstundenWoche;
        public TimeSpan _DailyworkBreak;
        public BaustellenType _BaustellenTyp;
        /// <summary>
        /// Only the time of day is used; the date part is the minimum date, as in the time editors'
        /// defaults, e.g. 07:00 for work start.
        /// </summary>
        public DateTime _Arbeitsbeginn = new DateTime(1,1,1);
        public DateTime _Pausenbeginn = new DateTime(1, 1, 1);

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Anlegen;
        private DateEdit dateEditEnddatum;
        private DateEdit dateEditAnfangsdatum;
        private TextEdit tb_Name;
        private LayoutControlItem lc_tb_Name;
        private LayoutControlItem lc_dateEditAnfangsdatum;
        private LayoutControlItem lc_dateEditEnddatum;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SpinEdit spinEditArbeitsstundenWoche;
        private SpinEdit spinEditArbeitsstundenTag;
        private LayoutControlItem lc_spinEditArbeitsstundenTag;
        private LayoutControlItem lc_spinEditArbeitsstundenWoche;
        private ComboBoxEdit cb_Baustellentyp;
        private LayoutControlItem lc_cb_BaustellenTyp;
        private SimpleButton but_Abbruch;
        private LayoutControlItem layoutControlItem1;
        private TimeEdit timeEdit_Arbeitsbeginn;
        private LayoutControlItem lc_TimeEditArbeitsbeginn;
        private TimeEdit timeEditPausenbeginn;
        private LayoutControlItem lc_TimeEditPausenbeginn;
        private TimeSpanEdit timeSpanEdit_DauerPause;
        private LayoutControlItem lc_TimespanDauerPause;

        public xctrlDefineBaustelle()
        {
            // setIcons uses but_Anlegen and but_Abbruch, which are assigned only in
            // InitializeComponent, so that must already have run when this body executes.
            setIcons();
        }

        private void setIcons()
        {
            but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save.png", true, 24, 24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("remove.png", true, 24, 24);
        }

        

        /// <summary>
        /// set datasource of controls
        /// </summary>
        protected override void setDataSource()
        {
            setDataSourceDerived();
            dateEditAnfangsdatum.DateTime = DateTime.Today;
            dateEditEnddatum.DateTime = DateTime.Today.AddDays(30);

            // One OwnEnumValue is added per BaustellenType member, in Enum.GetValues order;
            // setValuesFromControls relies on this order to turn the selected position back into
            // the enum value.
            List<OwnEnumValue> listOfEnums = new List<OwnEnumValue>();
            foreach (var EnumElement in Enum.GetValues(typeof(BaustellenType)))
            {
                OwnEnumValue NewValue = new OwnEnumValue((Enum)EnumElement);
                listOfEnums.Add(NewValue);
            }
            cb_Baustellentyp.Properties.Items.AddRange(listOfEnums);

            // The name starts from the project's stored site name, which the user may overwrite.
            tb_Name.Text = WelvaNix.Projekt._Instance._Projektinformationen._Baustelle;
        }

        /// <summary>
        /// get values from surface and write them to a global attribute
        /// </summary>
        /// <returns>false if values were not ok</returns>
        protected override bool setValuesFromControls()
        {
            bool Returnvalue = false;
            if(checkValues())
            {
                _Name = tb_Name.Text;
                
                // The decimal spin value is formatted as text and parsed back as a double under
                // the current culture, e.g. 7.75 becomes 7.75.
                bool result = double.TryParse($"{spinEditArbeitsstundenTag.Value}", out _ArbeitsstundenTag);
                bool result2 = double.TryParse($"{spinEditArbeitsstundenWoche.Value}", out _ArbeitsstundenWoche);
                _Anfangsdatum = dateEditAnfangsdatum.DateTime;
                _Enddatum = dateEditEnddatum.DateTime;
                // Position maps to value only while the items keep the order setDataSource added:
                // the third entry gives (BaustellenType)2.
                _BaustellenTyp = (BaustellenType) cb_Baustellentyp.SelectedIndex;
                _Arbeitsbeginn = timeEdit_Arbeitsbeginn.Time;
                _DailyworkBreak = timeSpanEdit_DauerPause.TimeSpan;
                _Pausenbeginn = timeEditPausenbeginn.Time;

                Returnvalue = true;
            }
            return Returnvalue;
        }

        protected override void FillVariableList()
        {
            // Registered in the same top-to-bottom order as the layout rows.
            ListOfInputFields.Add(tb_Name);
            ListOfInputFields.Add(spinEditArbeitsstundenTag);
            ListOfInputFields.Add(spinEditArbeitsstundenWoche);           
            ListOfInputFields.Add(dateEditAnfangsdatum);
            ListOfInputFields.Add(dateEditEnddatum);
            ListOfInputFields.Add(cb_Baustellentyp);
            ListOfInputFields.Add(timeEdit_Arbeitsbeginn);
            ListOfInputFields.Add(timeSpanEdit_DauerPause);
            ListOfInputFields.Add(timeEditPausenbeginn);
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            // Both buttons only delegate to base handlers and hold no logic of their own.
            anlegenButtonClick();
        }

        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            abbruchButtonClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each editor sits in a 250-wide row of height 24. The spin editors step by 0.25 and start
        /// at 8 and 40. The time defaults are work start 07:00, break start 12:00 and break length
        /// 2:15. Every BeginInit is paired with an EndInit before layout resumes.
        /// </summary>
        protected override void InitializeComponent()
        {
            layoutControl = new LayoutControl();
            timeSpanEdit_DauerPause = new TimeSpanEdit();
            timeEditPausenbeginn = new TimeEdit();
            timeEdit_Arbeitsbeginn = new TimeEdit();
            but_Abbruch = new SimpleButton();
            cb_Baustellentyp = new ComboBoxEdit();
            spinEditArbeitsstundenWoche = new SpinEdit();
            spinEditArbeitsstundenTag = new SpinEdit();
            but_Anlegen = new SimpleButton();
            dateEditEnddatum = new DateEdit();
            dateEditAnfangsdatum = new DateEdit();
            tb_Name = new TextEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            lc_tb_Name = new LayoutControlItem();
            lc_dateEditAnfangsdatum = new LayoutControlItem();
            lc_dateEditEnddatum = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            lc_spinEditArbeitsstundenTag = new LayoutControlItem();
            lc_spinEditArbeitsstundenWoche = new LayoutControlItem();
            lc_cb_BaustellenTyp = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            lc_TimeEditArbeitsbeginn = new LayoutControlItem();
            lc_TimeEditPausenbeginn = new LayoutControlItem();
            lc_TimespanDauerPause = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_DauerPause.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)timeEditPausenbeginn.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)timeEdit_Arbeitsbeginn.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_Baustellentyp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditArbeitsstundenWoche.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditArbeitsstundenTag.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnddatum.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnddatum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditEnddatum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditArbeitsstundenTag).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditArbeitsstundenWoche).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_BaustellenTyp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimeEditArbeitsbeginn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimeEditPausenbeginn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimespanDauerPause).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(timeSpanEdit_DauerPause);
            layoutControl.Controls.Add(timeEditPausenbeginn);
            layoutControl.Controls.Add(timeEdit_Arbeitsbeginn);
            layoutControl.Controls.Add(but_Abbruch);
            layoutControl.Controls.Add(cb_Baustellentyp);
            layoutControl.Controls.Add(spinEditArbeitsstundenWoche);
            layoutControl.Controls.Add(spinEditArbeitsstundenTag);
            layoutControl.Controls.Add(but_Anlegen);
            layoutControl.Controls.Add(dateEditEnddatum);
            layoutControl.Controls.Add(dateEditAnfangsdatum);
            layoutControl.Controls.Add(tb_Name);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(521, 139, 755, 536);
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new Size(270, 279);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // timeSpanEdit_DauerPause
            // 
            timeSpanEdit_DauerPause.EditValue = TimeSpan.Parse("02:15:00");
            timeSpanEdit_DauerPause.Location = new Point(133, 180);
            timeSpanEdit_DauerPause.Name = "timeSpanEdit_DauerPause";
            timeSpanEdit_DauerPause.Properties.AllowEditDays = false;
            timeSpanEdit_DauerPause.Properties.AllowEditSeconds = false;
            timeSpanEdit_DauerPause.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeSpanEdit_DauerPause.Properties.Mask.EditMask = "HH:mm";
            timeSpanEdit_DauerPause.RightToLeft = RightToLeft.No;
            timeSpanEdit_DauerPause.Size = new Size(125, 20);
            timeSpanEdit_DauerPause.StyleController = layoutControl;
            timeSpanEdit_DauerPause.TabIndex = 19;
            // 
            // timeEditPausenbeginn
            // 
            timeEditPausenbeginn.EditValue = new DateTime(1, 1, 1, 12, 0, 0, 0);
            timeEditPausenbeginn.Location = new Point(133, 204);
            timeEditPausenbeginn.Name = "timeEditPausenbeginn";
            timeEditPausenbeginn.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeEditPausenbeginn.Properties.Mask.EditMask = "HH:mm";
            timeEditPausenbeginn.Size = new Size(125, 20);
            timeEditPausenbeginn.StyleController = layoutControl;
            timeEditPausenbeginn.TabIndex = 18;
            // 
            // timeEdit_Arbeitsbeginn
            // 
            timeEdit_Arbeitsbeginn.EditValue = new DateTime(1, 1, 1, 7, 0, 0, 0);
            timeEdit_Arbeitsbeginn.Location = new Point(133, 156);
            timeEdit_Arbeitsbeginn.Name = "timeEdit_Arbeitsbeginn";
            timeEdit_Arbeitsbeginn.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeEdit_Arbeitsbeginn.Properties.Mask.EditMask = "HH:mm";
            timeEdit_Arbeitsbeginn.Size = new Size(125, 20);
            timeEdit_Arbeitsbeginn.StyleController = layoutControl;
            timeEdit_Arbeitsbeginn.TabIndex = 16;
            // 
            // but_Abbruch
            // 
            but_Abbruch.Location = new Point(136, 245);
            but_Abbruch.Name = "but_Abbruch";
            but_Abbruch.Size = new Size(122, 22);
            but_Abbruch.StyleController = layoutControl;
            but_Abbruch.TabIndex = 12;
            but_Abbruch.Text = "Abbruch";
            but_Abbruch.Click += but_Abbruch_Click;
            // 
            // cb_Baustellentyp
            // 
            cb_Baustellentyp.Location = new Point(133, 132);
            cb_Baustellentyp.Name = "cb_Baustellentyp";
            cb_Baustellentyp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Baustellentyp.Size = new Size(125, 20);
            cb_Baustellentyp.StyleController = layoutControl;
            cb_Baustellentyp.TabIndex = 11;
            // 
            // spinEditArbeitsstundenWoche
            // 
            spinEditArbeitsstundenWoche.EditValue = new decimal(new int[] { 40, 0, 0, 0 });
            spinEditArbeitsstundenWoche.Location = new Point(133, 60);
            spinEditArbeitsstundenWoche.Name = "spinEditArbeitsstundenWoche";
            spinEditArbeitsstundenWoche.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinEditArbeitsstundenWoche.Properties.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            spinEditArbeitsstundenWoche.Size = new Size(125, 20);
            spinEditArbeitsstundenWoche.StyleController = layoutControl;
            spinEditArbeitsstundenWoche.TabIndex = 10;
            // 
            // spinEditArbeitsstundenTag
            // 
            spinEditArbeitsstundenTag.EditValue = new decimal(new int[] { 8, 0, 0, 0 });
            spinEditArbeitsstundenTag.Location = new Point(133, 36);
            spinEditArbeitsstundenTag.Name = "spinEditArbeitsstundenTag";
            spinEditArbeitsstundenTag.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinEditArbeitsstundenTag.Properties.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            spinEditArbeitsstundenTag.Properties.NullText = "8:00";
            spinEditArbeitsstundenTag.Size = new Size(125, 20);
            spinEditArbeitsstundenTag.StyleController = layoutControl;
            spinEditArbeitsstundenTag.TabIndex = 9;
            // 
            // but_Anlegen
            // 
            but_Anlegen.Location = new Point(12, 245);
            but_Anlegen.Name = "but_Anlegen";
            but_Anlegen.Size = new Size(120, 22);
            but_Anlegen.StyleController = layoutControl;
            but_Anlegen.TabIndex = 8;
            but_Anlegen.Text = "Anlegen";
            but_Anlegen.Click += but_Anlegen_Click;
            // 
            // dateEditEnddatum
            // 
            dateEditEnddatum.EditValue = null;
            dateEditEnddatum.Location = new Point(133, 108);
            dateEditEnddatum.Name = "dateEditEnddatum";
            dateEditEnddatum.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditEnddatum.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dateEditEnddatum.Size = new Size(125, 20);
            dateEditEnddatum.StyleController = layoutControl;
            dateEditEnddatum.TabIndex = 6;
            // 
            // dateEditAnfangsdatum
            // 
            dateEditAnfangsdatum.EditValue = null;
            dateEditAnfangsdatum.Location = new Point(133, 84);
            dateEditAnfangsdatum.Name = "dateEditAnfangsdatum";
            dateEditAnfangsdatum.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditAnfangsdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dateEditAnfangsdatum.Size = new Size(125, 20);
            dateEditAnfangsdatum.StyleController = layoutControl;
            dateEditAnfangsdatum.TabIndex = 5;
            // 
            // tb_Name
            // 
            tb_Name.Location = new Point(133, 12);
            tb_Name.Name = "tb_Name";
            tb_Name.Size = new Size(125, 20);
            tb_Name.StyleController = layoutControl;
            tb_Name.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { lc_tb_Name, lc_dateEditAnfangsdatum, lc_dateEditEnddatum, layoutControlItem2, emptySpaceItem1, lc_spinEditArbeitsstundenTag, lc_spinEditArbeitsstundenWoche, lc_cb_BaustellenTyp, layoutControlItem1, lc_TimeEditArbeitsbeginn, lc_TimeEditPausenbeginn, lc_TimespanDauerPause });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(270, 279);
            layoutControlGroup1.Text = "Root";
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            lc_tb_Name.Control = tb_Name;
            lc_tb_Name.CustomizationFormText = "Name der Baustelle";
            lc_tb_Name.Location = new Point(0, 0);
            lc_tb_Name.Name = "lc_tb_Name";
            lc_tb_Name.Size = new Size(250, 24);
            lc_tb_Name.Text = "Name der Baustelle";
            lc_tb_Name.TextSize = new Size(118, 13);
            // 
            // lc_dateEditAnfangsdatum
            // 
            lc_dateEditAnfangsdatum.Control = dateEditAnfangsdatum;
            lc_dateEditAnfangsdatum.CustomizationFormText = "Anfangsdatum";
            lc_dateEditAnfangsdatum.Location = new Point(0, 72);
            lc_dateEditAnfangsdatum.Name = "lc_dateEditAnfangsdatum";
            lc_dateEditAnfangsdatum.Size = new Size(250, 24);
            lc_dateEditAnfangsdatum.Text = "Anfangsdatum";
            lc_dateEditAnfangsdatum.TextSize = new Size(118, 13);
            // 
            // lc_dateEditEnddatum
            // 
            lc_dateEditEnddatum.Control = dateEditEnddatum;
            lc_dateEditEnddatum.CustomizationFormText = "Enddatum";
            lc_dateEditEnddatum.Location = new Point(0, 96);
            lc_dateEditEnddatum.Name = "lc_dateEditEnddatum";
            lc_dateEditEnddatum.Size = new Size(250, 24);
            lc_dateEditEnddatum.Text = "Enddatum";
            lc_dateEditEnddatum.TextSize = new Size(118, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = but_Anlegen;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 233);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(124, 26);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(0, 216);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(250, 17);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // lc_spinEditArbeitsstundenTag
            // 
            lc_spinEditArbeitsstundenTag.Control = spinEditArbeitsstundenTag;
            lc_spinEditArbeitsstundenTag.CustomizationFormText = "Arbeitstag";
            lc_spinEditArbeitsstundenTag.Location = new Point(0, 24);
            lc_spinEditArbeitsstundenTag.Name = "lc_spinEditArbeitsstundenTag";
            lc_spinEditArbeitsstundenTag.Size = new Size(250, 24);
            lc_spinEditArbeitsstundenTag.Text = "Arbeitstag";
            lc_spinEditArbeitsstundenTag.TextSize = new Size(118, 13);
            // 
            // lc_spinEditArbeitsstundenWoche
            // 
            lc_spinEditArbeitsstundenWoche.Control = spinEditArbeitsstundenWoche;
            lc_spinEditArbeitsstundenWoche.CustomizationFormText = "Arbeitsstunden\r\nje Woche";
            lc_spinEditArbeitsstundenWoche.Location = new Point(0, 48);
            lc_spinEditArbeitsstundenWoche.Name = "lc_spinEditArbeitsstundenWoche";
            lc_spinEditArbeitsstundenWoche.Size = new Size(250, 24);
            lc_spinEditArbeitsstundenWoche.Text = "Arbeitsstunden je Woche";
            lc_spinEditArbeitsstundenWoche.TextSize = new Size(118, 13);
            // 
            // lc_cb_BaustellenTyp
            // 
            lc_cb_BaustellenTyp.Control = cb_Baustellentyp;
            lc_cb_BaustellenTyp.Location = new Point(0, 120);
            lc_cb_BaustellenTyp.Name = "lc_cb_BaustellenTyp";
            lc_cb_BaustellenTyp.Size = new Size(250, 24);
            lc_cb_BaustellenTyp.Text = "Einsatzbereich Projekt";
            lc_cb_BaustellenTyp.TextSize = new Size(118, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = but_Abbruch;
            layoutControlItem1.Location = new Point(124, 233);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(126, 26);
            layoutControlItem1.Text = "Abbruch";
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // lc_TimeEditArbeitsbeginn
            // 
            lc_TimeEditArbeitsbeginn.Control = timeEdit_Arbeitsbeginn;
            lc_TimeEditArbeitsbeginn.Location = new Point(0, 144);
            lc_TimeEditArbeitsbeginn.Name = "lc_TimeEditArbeitsbeginn";
            lc_TimeEditArbeitsbeginn.Size = new Size(250, 24);
            lc_TimeEditArbeitsbeginn.Text = "Arbeitsbeginn";
            lc_TimeEditArbeitsbeginn.TextSize = new Size(118, 13);
            // 
            // lc_TimeEditPausenbeginn
            // 
            lc_TimeEditPausenbeginn.Control = timeEditPausenbeginn;
            lc_TimeEditPausenbeginn.Location = new Point(0, 192);
            lc_TimeEditPausenbeginn.Name = "lc_TimeEditPausenbeginn";
            lc_TimeEditPausenbeginn.Size = new Size(250, 24);
            lc_TimeEditPausenbeginn.Text = "Pausenbeginn ";
            lc_TimeEditPausenbeginn.TextSize = new Size(118, 13);
            // 
            // lc_TimespanDauerPause
            // 
            lc_TimespanDauerPause.Control = timeSpanEdit_DauerPause;
            lc_TimespanDauerPause.Location = new Point(0, 168);
            lc_TimespanDauerPause.Name = "lc_TimespanDauerPause";
            lc_TimespanDauerPause.Size = new Size(250, 24);
            lc_TimespanDauerPause.Text = "Dauer der Pause";
            lc_TimespanDauerPause.TextSize = new Size(118, 13);
            // 
            // xctrlDefineBaustelle
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "xctrlDefineBaustelle";
            Size = new Size(270, 279);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_DauerPause.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)timeEditPausenbeginn.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)timeEdit_Arbeitsbeginn.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_Baustellentyp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditArbeitsstundenWoche.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditArbeitsstundenTag.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnddatum.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditEnddatum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditEnddatum).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditArbeitsstundenTag).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditArbeitsstundenWoche).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_BaustellenTyp).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimeEditArbeitsbeginn).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimeEditPausenbeginn).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_TimespanDauerPause).EndInit();
            ResumeLayout(false);

        }
    }
}
