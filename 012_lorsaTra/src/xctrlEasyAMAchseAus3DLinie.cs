/*
 * Docked panel that turns a picked 3D line into an axis. The "..." button asks Fachkonzept for a
 * line and keeps it in currentLine. The bar button checks the line, ID and start station, then
 * passes them with the name and gradient texts to CreateAxisBy3DLine. The new axis goes to the
 * axis list's refreshTreeView, and the module graphic is redrawn. Any invalid input only moves the
 * focus to the field concerned and shows no message.
 */
using System;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Creates an axis from an open 3D line picked in the graphic (Fachkonzept.Select3DLine):
    /// its stations at the line's vertices from the entered start station, and a gradient of the
    /// line's heights (Fachkonzept.CreateAxisBy3DLine), under a new ID and name.
    /// </summary>
    public class xctrlEasyAMAchseAus3DLinie : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by a successful pick and null until then, which blocks creation. It is not
        /// cleared after an axis is made, so one line can yield several axes.
        /// </summary>
        private CommonDataNamedLine currentLine;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControlAchseAus3DLinie;
        private LayoutControlGroup layoutControlGroupAchseAus3DLinie;
        private TextEdit textEdit3DLinie;
        private SimpleButton simpleButton3DLinie;
        private TextEdit textEditAchseID;
        private TextEdit textEditAchsename;
        private TextEdit textEditStartStation;
        private TextEdit textEditGradientenname;
        private TextEdit textEditGradientenbeschreibung;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonItemAchseErstellen;
        private BarButtonItem barButtonItemCloseDialog;
        private BarDockControl barDockControlTop;

        public xctrlEasyAMAchseAus3DLinie()
        {
            InitializeComponent();
            _instance = this;
        }

        private static xctrlEasyAMAchseAus3DLinie _instance;
        /// <summary>
        /// A disposed cached panel is replaced by a new one, and the constructor itself stores each
        /// new instance.
        /// </summary>
        public static xctrlEasyAMAchseAus3DLinie _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMAchseAus3DLinie(); return _instance; } }

        private void simpleButton3DLinie_Click(object sender, EventArgs e)
        {
            CommonDataNamedLine line = Fachkonzept._Instance.Select3DLine();
            // A cancelled pick keeps the previous line and its name in the field.
            if (line == null) return;
            currentLine = line;
            textEdit3DLinie.Text = line.Name;
        }

        private void barButtonItemAchseErstellen_ItemClick(object sender, ItemClickEventArgs e)
        {
            int id;
            double startStation;
            string idText = textEditAchseID.Text.Trim();
            if (currentLine == null)
            {
                // Without a line, focus goes to the pick button, because the line field is
                // disabled and cannot be edited.
                _ = simpleButton3DLinie.Focus();
                return;
            }
            // The ID is parsed as a whole number by the axis, and must not be in use yet.
            if (!int.TryParse(idText, out id) || id < 1 || !Data._Instance.checkForValidAxisID(idText))
            {
                _ = textEditAchseID.Focus();
                return;
            }
            // An empty start station is written back as "0", so the field shows the station that
            // is actually used.
            if (textEditStartStation.Text.Trim() == "") textEditStartStation.Text = "0";
            if (!double.TryParse(textEditStartStation.Text.Trim(), out startStation))
            {
                _ = textEditStartStation.Focus();
                return;
            }
            // The trimmed ID text, not the parsed int, is passed on. For example, "007" passes the
            // check as 7, but the axis gets "007".
            Data.AxisObject axis = Fachkonzept._Instance.CreateAxisBy3DLine(currentLine, idText, textEditAchsename.Text.Trim(), startStation,
                textEditGradientenname.Text.Trim(), textEditGradientenbeschreibung.Text.Trim());
            xctrlEasyAMAchsen._Instance.refreshTreeView(axis);
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        private void barButtonItemCloseDialog_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.clearControlsDockPanel(false);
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
        /// The line field is disabled, so currentLine can only change through the pick button. The
        /// bar holds Create (Id 0) and Close (Id 1), and MaxItemId 2 is one past the highest item
        /// id.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlAchseAus3DLinie = new LayoutControl();
            layoutControlGroupAchseAus3DLinie = new LayoutControlGroup();
            textEdit3DLinie = new TextEdit();
            simpleButton3DLinie = new SimpleButton();
            textEditAchseID = new TextEdit();
            textEditAchsename = new TextEdit();
            textEditStartStation = new TextEdit();
            textEditGradientenname = new TextEdit();
            textEditGradientenbeschreibung = new TextEdit();
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            barButtonItemAchseErstellen = new BarButtonItem();
            barButtonItemCloseDialog = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            layoutControlAchseAus3DLinie.BeginInit();
            layoutControlAchseAus3DLinie.SuspendLayout();
            SuspendLayout();

            layoutControlAchseAus3DLinie.Dock = DockStyle.Fill;
            layoutControlAchseAus3DLinie.Name = "layoutControlAchseAus3DLinie";
            layoutControlAchseAus3DLinie.Root = layoutControlGroupAchseAus3DLinie;
            layoutControlGroupAchseAus3DLinie.GroupBordersVisible = false;
            layoutControlGroupAchseAus3DLinie.Name = "layoutControlGroupAchseAus3DLinie";
            layoutControlGroupAchseAus3DLinie.TextVisible = false;
            textEdit3DLinie.Enabled = false;
            textEdit3DLinie.Name = "textEdit3DLinie";
            simpleButton3DLinie.Name = "simpleButton3DLinie";
            simpleButton3DLinie.Text = "...";
            simpleButton3DLinie.Click += simpleButton3DLinie_Click;
            textEditAchseID.Name = "textEditAchseID";
            textEditAchsename.Name = "textEditAchsename";
            textEditStartStation.Name = "textEditStartStation";
            textEditGradientenname.Name = "textEditGradientenname";
            textEditGradientenbeschreibung.Name = "textEditGradientenbeschreibung";
            layoutControlGroupAchseAus3DLinie.AddItem("3D Linie:", textEdit3DLinie).Name = "layoutControlItem3dLinie";
            LayoutControlItem itemPick = layoutControlGroupAchseAus3DLinie.AddItem("", simpleButton3DLinie);
            itemPick.Name = "layoutControlItemPick3dLinie";
            itemPick.TextVisible = false;
            layoutControlGroupAchseAus3DLinie.AddItem(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667), textEditAchseID).Name = "layoutControlItemAchseID";
            layoutControlGroupAchseAus3DLinie.AddItem(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896), textEditAchsename).Name = "layoutControlItemAchsename";
            layoutControlGroupAchseAus3DLinie.AddItem("Von - Station:", textEditStartStation).Name = "layoutControlItemStartStation";
            layoutControlGroupAchseAus3DLinie.AddItem("Gradiente:", textEditGradientenname).Name = "layoutControlItemGradientenname";
            layoutControlGroupAchseAus3DLinie.AddItem("", textEditGradientenbeschreibung).Name = "layoutControlItemGradientenbeschreibung";

            barManager1.Bars.AddRange(new Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemAchseErstellen, barButtonItemCloseDialog });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 2;
            bar2.BarName = "Main menu";
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemAchseErstellen), new LinkPersistInfo(barButtonItemCloseDialog) });
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            barButtonItemAchseErstellen.Caption = "Achse aus 3D-Linie";
            barButtonItemAchseErstellen.Id = 0;
            barButtonItemAchseErstellen.Name = "barButtonItemAchseErstellen";
            barButtonItemAchseErstellen.ItemClick += barButtonItemAchseErstellen_ItemClick;
            barButtonItemCloseDialog.Caption = "Schließen";
            barButtonItemCloseDialog.Id = 1;
            barButtonItemCloseDialog.Name = "barButtonItemCloseDialog";
            barButtonItemCloseDialog.ItemClick += barButtonItemCloseDialog_ItemClick;
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;

            Controls.Add(layoutControlAchseAus3DLinie);
            Controls.Add(barDockControlTop);
            Name = "xctrlEasyAMAchseAus3DLinie";
            Size = new System.Drawing.Size(333, 260);
            layoutControlAchseAus3DLinie.EndInit();
            layoutControlAchseAus3DLinie.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
