/*
 * Docked panel that builds a parallel to the axis selected in the axis list. setWorkObjects takes
 * that axis and shows its AidName. The create button checks the new ID and a non-zero distance
 * before asking Fachkonzept.calculateAxisParallel for the new axis. A non-null result is added to
 * Data's list of axes, handed to the axis list's tree refresh, and drawn by a module graphic
 * refresh. Because setWorkObjects is public, the followed axis can change without building a new
 * panel.
 */
using System;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra
{
    /// <summary>
    /// Creates an axis parallel to the axis selected in the axis list, at the entered distance
    /// (negative on the left), under a new ID and name.
    /// </summary>
    public class xctrlEasyAMCreateAchsParallele : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null when no axis is selected, and creation is then refused without a message.
        /// </summary>
        private Data.AxisObject currentAxisObject;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControlAchsParallele;
        private LayoutControlGroup layoutControlGroupAchsParallele;
        private TextEdit textEditActualAxis;
        private TextEdit textEditAchseID;
        private TextEdit textEditAchsename;
        private TextEdit textEditAbstand;
        private LayoutControlItem layoutControlItemActualAxisName;
        private LayoutControlItem layoutControlItemAchseID;
        private LayoutControlItem layoutControlItemAchsename;
        private LayoutControlItem layoutControlItemAbstand;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonItemParalleleErstellen;
        private BarButtonItem barButtonItemCloseDialog;
        private BarDockControl barDockControlTop;

        public xctrlEasyAMCreateAchsParallele()
        {
            InitializeComponent();
            // Every construction replaces the panel that _Instance returns, so the axis list's
            // notifySubModules reaches the docked panel.
            _instance = this;
            setWorkObjects();
        }

        private static xctrlEasyAMCreateAchsParallele _instance;
        public static xctrlEasyAMCreateAchsParallele _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMCreateAchsParallele(); return _instance; } }

        /// <summary>
        /// Takes the axis selected in the axis list as the axis the parallel follows.
        /// </summary>
        public void setWorkObjects()
        {
            currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            // With no axis the field is cleared, so the name of a former axis does not remain.
            textEditActualAxis.Text = currentAxisObject?.AidName ?? "";
        }

        private void barButtonItemParalleleErstellen_ItemClick(object sender, ItemClickEventArgs e)
        {
            int id;
            double distance;
            string idText = textEditAchseID.Text.Trim();
            if (currentAxisObject == null) return;
            // The ID is parsed as a whole number by the axis, and must not be in use yet.
            if (!int.TryParse(idText, out id) || id < 1 || !Data._Instance.checkForValidAxisID(idText))
            {
                _ = textEditAchseID.Focus();
                return;
            }
            // A distance of 0 would place the parallel on the axis itself, so it is refused like
            // unparsable text. double.TryParse uses the current culture, so "2,5" or "2.5" is read
            // according to the system's decimal separator.
            if (!double.TryParse(textEditAbstand.Text.Trim(), out distance) || distance == 0.0)
            {
                _ = textEditAbstand.Focus();
                return;
            }

            Data.AxisObject parallel = Fachkonzept._Instance.calculateAxisParallel(currentAxisObject, idText, textEditAchsename.Text.Trim(), distance);
            // No parallel exists on the inner side of a curve farther away than its radius.
            if (parallel == null)
            {
                _ = textEditAbstand.Focus();
                return;
            }
            // Only a non-null result reaches the list, so a failed calculation leaves the axes
            // unchanged.
            Data._Instance.listOfAxes.Add(parallel);
            xctrlEasyAMAchsen._Instance.refreshTreeView(parallel);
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
        /// The current-axis field is disabled, so it only shows what setWorkObjects writes. All
        /// four editors take their look from the layout control through StyleController.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlAchsParallele = new LayoutControl();
            textEditActualAxis = new TextEdit();
            textEditAchseID = new TextEdit();
            textEditAchsename = new TextEdit();
            textEditAbstand = new TextEdit();
            layoutControlGroupAchsParallele = new LayoutControlGroup();
            layoutControlItemActualAxisName = new LayoutControlItem();
            layoutControlItemAchseID = new LayoutControlItem();
            layoutControlItemAchsename = new LayoutControlItem();
            layoutControlItemAbstand = new LayoutControlItem();
            barManager1 = new BarManager(components);
            bar2 = new Bar();
            barButtonItemParalleleErstellen = new BarButtonItem();
            barButtonItemCloseDialog = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            layoutControlAchsParallele.BeginInit();
            layoutControlAchsParallele.SuspendLayout();
            SuspendLayout();

            layoutControlAchsParallele.Controls.Add(textEditActualAxis);
            layoutControlAchsParallele.Controls.Add(textEditAchseID);
            layoutControlAchsParallele.Controls.Add(textEditAchsename);
            layoutControlAchsParallele.Controls.Add(textEditAbstand);
            layoutControlAchsParallele.Dock = DockStyle.Fill;
            layoutControlAchsParallele.Name = "layoutControlAchsParallele";
            layoutControlAchsParallele.Root = layoutControlGroupAchsParallele;
            textEditActualAxis.Enabled = false;
            textEditActualAxis.Name = "textEditActualAxis";
            textEditActualAxis.StyleController = layoutControlAchsParallele;
            textEditAchseID.Name = "textEditAchseID";
            textEditAchseID.StyleController = layoutControlAchsParallele;
            textEditAchsename.Name = "textEditAchsename";
            textEditAchsename.StyleController = layoutControlAchsParallele;
            textEditAbstand.Name = "textEditAbstand";
            textEditAbstand.StyleController = layoutControlAchsParallele;
            layoutControlGroupAchsParallele.GroupBordersVisible = false;
            layoutControlGroupAchsParallele.Items.AddRange(new BaseLayoutItem[] { layoutControlItemActualAxisName, layoutControlItemAchseID, layoutControlItemAchsename, layoutControlItemAbstand });
            layoutControlGroupAchsParallele.Name = "layoutControlGroupAchsParallele";
            layoutControlGroupAchsParallele.TextVisible = false;
            layoutControlItemActualAxisName.Control = textEditActualAxis;
            layoutControlItemActualAxisName.Name = "layoutControlItemActualAxisName";
            layoutControlItemActualAxisName.Text = "Aktuelle Achse";
            layoutControlItemAchseID.Control = textEditAchseID;
            layoutControlItemAchseID.Name = "layoutControlItemAchseID";
            layoutControlItemAchseID.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667);
            layoutControlItemAchsename.Control = textEditAchsename;
            layoutControlItemAchsename.Name = "layoutControlItemAchsename";
            layoutControlItemAchsename.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896);
            layoutControlItemAbstand.Control = textEditAbstand;
            layoutControlItemAbstand.Name = "layoutControlItemAbstand";
            layoutControlItemAbstand.Text = "Abstand";

            barManager1.Bars.AddRange(new Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemParalleleErstellen, barButtonItemCloseDialog });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 2;
            bar2.BarName = "Main menu";
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemParalleleErstellen), new LinkPersistInfo(barButtonItemCloseDialog) });
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            barButtonItemParalleleErstellen.Caption = "Achse parallel erstellen";
            barButtonItemParalleleErstellen.Id = 0;
            barButtonItemParalleleErstellen.Name = "barButtonItemParalleleErstellen";
            barButtonItemParalleleErstellen.ItemClick += barButtonItemParalleleErstellen_ItemClick;
            barButtonItemCloseDialog.Caption = "Schließen";
            barButtonItemCloseDialog.Id = 1;
            barButtonItemCloseDialog.Name = "barButtonItemCloseDialog";
            barButtonItemCloseDialog.ItemClick += barButtonItemCloseDialog_ItemClick;
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;

            Controls.Add(layoutControlAchsParallele);
            Controls.Add(barDockControlTop);
            Name = "xctrlEasyAMCreateAchsParallele";
            Size = new System.Drawing.Size(333, 200);
            layoutControlAchsParallele.EndInit();
            layoutControlAchsParallele.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
