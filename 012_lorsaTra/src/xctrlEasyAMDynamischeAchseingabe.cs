/*
 * Docked panel that starts drawing a new axis in the graphic and keeps the drawing options in step
 * with its controls. btnStart checks ID and start station, creates a new draggingClass, copies the
 * current options into it, and hands it a new AxisObject with the start station.
 * setDraggingOptions runs again whenever element kind, radius, tangency or the over-180 check
 * changes. The dragging side reports back through setValuesWhileDragging.
 */
using System;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra
{
    /// <summary>
    /// Dynamic axis input: a new axis (ID, name, start station) drawn element by element in the
    /// graphic (draggingClass.InputDraggingSample) as straights or arcs of the entered radius,
    /// tangent to the element before when asked; the station reached is shown while drawing.
    /// </summary>
    public class xctrlEasyAMDynamischeAchseingabe : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControlDynamischeAchse;
        private LayoutControlGroup layoutControlGroupDynamischeAchse;
        private TextEdit textEditAchseID;
        private TextEdit textEditAchsename;
        private TextEdit textEditStartStation;
        private CheckEdit checkEditLinie;
        private CheckEdit checkEditBogen;
        private TextEdit textEditRadius;
        private CheckEdit checkEditTangential;
        private CheckEdit checkEditGroesser180;
        private SimpleButton btnStart;
        private SimpleButton btnClose;

        public xctrlEasyAMDynamischeAchseingabe()
        {
            InitializeComponent();
            _instance = this;
        }

        private static xctrlEasyAMDynamischeAchseingabe _instance;
        public static xctrlEasyAMDynamischeAchseingabe _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMDynamischeAchseingabe(); return _instance; } }

        /// <summary>
        /// Shows a value reached while drawing: for "btnStart" the station at the end of the
        /// drawn elements.
        /// </summary>
        public void setValuesWhileDragging(string buttonName, string value, bool isStart)
        {
            // Only btnStart's name is handled; any other name leaves the fields unchanged.
            if (buttonName == btnStart.Name)
            {
                // This overwrites the entered start station, so the next btnStart click reads the
                // station reached as its start.
                textEditStartStation.Text = value;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int id;
            double startStation;
            string idText = textEditAchseID.Text.Trim();
            // A click while a drawing is running is ignored, so that drawing keeps its axis.
            if (draggingClass._Instance.isInActiveFunction) return;
            // The ID is parsed as a whole number by the axis, and must not be in use yet.
            if (!int.TryParse(idText, out id) || id < 1 || !Data._Instance.checkForValidAxisID(idText))
            {
                _ = textEditAchseID.Focus();
                return;
            }
            // An empty start station becomes "0" and is shown in the field.
            if (textEditStartStation.Text.Trim() == "") textEditStartStation.Text = "0";
            if (!double.TryParse(textEditStartStation.Text.Trim(), out startStation))
            {
                _ = textEditStartStation.Focus();
                return;
            }
            // Each axis is drawn by a new dragging instance, so no element of the last one is
            // carried over.
            new draggingClass();
            // A null sender matches neither check box, so nothing is flipped and only the current
            // control states are copied into the new instance.
            setDraggingOptions(null, EventArgs.Empty);
            // The aid name joins ID and name with a space; for example, ID "3" and name "Nord"
            // give "3 Nord". IntAxisID keeps the parsed number.
            Data.AxisObject axis = new Data.AxisObject(idText, textEditAchsename.Text.Trim(), idText + " " + textEditAchsename.Text.Trim());
            axis.IntAxisID = id;
            draggingClass._Instance.InputDraggingSample(axis, startStation);
        }

        /// <summary>
        /// Element kind, radius and tangency may be changed while drawing.
        /// </summary>
        private void setDraggingOptions(object sender, EventArgs e)
        {
            double radius;
            // The two boxes act as a pair. Checking Kreisbogen sets Gerade to false, which reruns
            // this method with Gerade as sender. That run sets Kreisbogen to true, which it
            // already is, so no further event fires and the recursion stops.
            if (sender == checkEditLinie) checkEditBogen.Checked = !checkEditLinie.Checked;
            if (sender == checkEditBogen) checkEditLinie.Checked = !checkEditBogen.Checked;
            draggingClass._Instance.CurrentMode = checkEditBogen.Checked ? draggingClass.GeomMode.ArcMode : draggingClass.GeomMode.LineMode;
            // Unparsable, zero or negative text leaves the last valid radius in place. For
            // example, clearing the field keeps 10 until a new value is typed.
            if (double.TryParse(textEditRadius.Text.Trim(), out radius) && radius > 0.0)
            {
                draggingClass._Instance.CurrentRadius = radius;
            }
            draggingClass._Instance.isConnectedMode = checkEditTangential.Checked;
            draggingClass._Instance.isBigger180Degress = checkEditGroesser180.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Gerade's check and the radius "10" are set before their handlers are attached, so
        /// building the panel never calls setDraggingOptions.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlDynamischeAchse = new LayoutControl();
            layoutControlGroupDynamischeAchse = new LayoutControlGroup();
            textEditAchseID = new TextEdit();
            textEditAchsename = new TextEdit();
            textEditStartStation = new TextEdit();
            checkEditLinie = new CheckEdit();
            checkEditBogen = new CheckEdit();
            textEditRadius = new TextEdit();
            checkEditTangential = new CheckEdit();
            checkEditGroesser180 = new CheckEdit();
            btnStart = new SimpleButton();
            btnClose = new SimpleButton();
            layoutControlDynamischeAchse.BeginInit();
            layoutControlDynamischeAchse.SuspendLayout();
            SuspendLayout();
            layoutControlDynamischeAchse.Dock = DockStyle.Fill;
            layoutControlDynamischeAchse.Name = "layoutControlDynamischeAchse";
            layoutControlDynamischeAchse.Root = layoutControlGroupDynamischeAchse;
            layoutControlGroupDynamischeAchse.GroupBordersVisible = false;
            layoutControlGroupDynamischeAchse.Name = "layoutControlGroupDynamischeAchse";
            layoutControlGroupDynamischeAchse.TextVisible = false;
            textEditAchseID.Name = "textEditAchseID";
            textEditAchsename.Name = "textEditAchsename";
            textEditStartStation.Name = "textEditStartStation";
            checkEditLinie.Name = "checkEditLinie";
            checkEditLinie.Properties.Caption = "Gerade";
            checkEditLinie.Checked = true;
            checkEditLinie.CheckedChanged += setDraggingOptions;
            checkEditBogen.Name = "checkEditBogen";
            checkEditBogen.Properties.Caption = "Kreisbogen";
            checkEditBogen.CheckedChanged += setDraggingOptions;
            textEditRadius.Name = "textEditRadius";
            textEditRadius.Text = "10";
            textEditRadius.EditValueChanged += setDraggingOptions;
            checkEditTangential.Name = "checkEditTangential";
            checkEditTangential.Properties.Caption = "Tangential";
            checkEditTangential.CheckedChanged += setDraggingOptions;
            checkEditGroesser180.Name = "checkEditGroesser180";
            checkEditGroesser180.Properties.Caption = "> 180°";
            checkEditGroesser180.CheckedChanged += setDraggingOptions;
            btnStart.Name = "btnStart";
            btnStart.Text = "Startpunkt wählen:";
            btnStart.Click += btnStart_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Schließen";
            btnClose.Click += btnClose_Click;
            layoutControlGroupDynamischeAchse.AddItem(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667), textEditAchseID).Name = "layoutControlItemAchseID";
            layoutControlGroupDynamischeAchse.AddItem(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896), textEditAchsename).Name = "layoutControlItemAchsename";
            layoutControlGroupDynamischeAchse.AddItem("Von - Station:", textEditStartStation).Name = "layoutControlItemStartStation";
            foreach (Control control in new Control[] { checkEditLinie, checkEditBogen })
            {
                LayoutControlItem item = layoutControlGroupDynamischeAchse.AddItem("", control);
                item.Name = "layoutControlItem" + control.Name;
                item.TextVisible = false;
            }
            layoutControlGroupDynamischeAchse.AddItem("Radius", textEditRadius).Name = "layoutControlItemRadius";
            foreach (Control control in new Control[] { checkEditTangential, checkEditGroesser180, btnStart, btnClose })
            {
                LayoutControlItem item = layoutControlGroupDynamischeAchse.AddItem("", control);
                item.Name = "layoutControlItem" + control.Name;
                item.TextVisible = false;
            }
            Controls.Add(layoutControlDynamischeAchse);
            Name = "xctrlEasyAMDynamischeAchseingabe";
            Size = new System.Drawing.Size(333, 330);
            layoutControlDynamischeAchse.EndInit();
            layoutControlDynamischeAchse.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
