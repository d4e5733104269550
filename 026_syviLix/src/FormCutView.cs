/*
 * Hosts an AxisLineCut control in a ribbon form and passes the ribbon's commands and display
 * options on to it. Callers choose a display mode and a source (an axis, a line or a stored
 * control cut) and then call ShowForm. ShowForm shows the form, pushes the stored source into the
 * control through UpdateData and initializes the control. Each setter clears the other source
 * field, so at most one is set, and the save command builds a new control cut from whichever one
 * is present.
 */
using DevExpress.XtraBars.Ribbon;
using GeometrieManager;
using renreTra;
using fenreNo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace syviLix
{
    public partial class FormCutView : RibbonForm
    {
        /// <summary>
        /// Only one of AxisDefinition and ControlCutLine is non-null after any setter has run,
        /// because each setter nulls the other one.
        /// </summary>
        private renreTra.DataStructures.ICloudAxis AxisDefinition;
        private renreTra.DataStructures.ICloudLine ControlCutLine;
        private AxisLineCut.DisplayMode DisplayMode;
        /// <summary>
        /// Created together with the form, so SetControlCut can hand it a measure container before
        /// the form has loaded.
        /// </summary>
        private AxisLineCut CutControl = new AxisLineCut();

        public FormCutView()
        {
            InitializeComponent();
        }

        public void SetDisplayMode(AxisLineCut.DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void SetAxis(renreTra.DataStructures.ICloudAxis axis)
        {
            AxisDefinition = axis;
            ControlCutLine = null;
        }

        public void SetControlCutLine(renreTra.DataStructures.ICloudLine line)
        {
            ControlCutLine = line;
            AxisDefinition = null;
        }

        /// <summary>
        /// Turns the stored cut's endpoints into a line and reuses its measure container, so saving
        /// again passes that same container to the new cut.
        /// </summary>
        public void SetControlCut(renreTra.DataStructures.ICloudControlCut cut)
        {
            ControlCutLine = new renreTra.DataStructures.CloudLine(cut.StartPoint, cut.EndPoint);
            CutControl.MeasureContainer = cut.MeasureViewContainer;
            AxisDefinition = null;
        }

        public void DisplayCompletePointCount(long counter)
        {
            // The format adds the culture's group separators, for example 1234567 becomes
            // "1,234,567" under en-US.
            this.Text = "Anzahl Punkte in Ebene: " + string.Format("{0:0,0}", counter);
        }

        /// <summary>
        /// Empties the layout root and adds a single item that holds CutControl, and passes this
        /// form to the control.
        /// </summary>
        private void FormCutView_Load(object sender, EventArgs e)
        {
            TopMost = true;
            CutControl.SetMainForm(this);
            SuspendLayout();
            layoutControl1.Root.Clear();
            var grp = layoutControl1.Root.AddItem();
            grp.Control = CutControl;
            grp.TextVisible = false;
            ResumeLayout();

            // BeginInit and EndInit group the clearing and adding of the point-style choices into
            // one update.
            repositoryItemComboBox1.BeginInit();

            repositoryItemComboBox1.Items.Clear();
            repositoryItemComboBox1.Items.Add("einfacher Kreis");
            repositoryItemComboBox1.Items.Add("schattiert");

            repositoryItemComboBox1.EndInit();

            // Setting these values raises their EditValueChanged handlers, which give the control
            // its first point style (single circle) and a black connection line.
            barEditItem_ANZEIGE_PUNKTE_PW.EditValue = repositoryItemComboBox1.Items[0];
            barEditItem_VERBINDUNGSLINIE_COLOR.EditValue = Color.Black;
        }

        private void barButtonItem_BK_FREI_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.ConstructBreaklineFree();
        }

        private void barButtonItem_GRIP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.GripFunction();
        }

        private void barButtonItem_MESSFUNKTION_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.InteractiveMeasure(this);
        }

        private void barEditItem_ANZEIGE_PUNKTE_PW_EditValueChanged(object sender, EventArgs e)
        {
            // Only index 0 selects the single circle; every other result, including -1 for a value
            // not in the list, selects the shaded point.
            if (repositoryItemComboBox1.Items.IndexOf(barEditItem_ANZEIGE_PUNKTE_PW.EditValue) == 0) //first item
                CutControl.SetPointDrawModeSingleCircle();
            else
                CutControl.SetPointDrawModeShadowedPoint();
        }

        private void barButtonItem_ANZEIGE_EBENE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.SetPlaneToView3D();
        }

        private void barButtonItem_BK_MAGNETISCH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.ConstructNewMagneticLine();
        }

        private void barButtonItem_ZOOM_EBENE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.ZoomToPlaneView3D();
        }

        private void barCheckItem_VERBINDUNGSLINIE_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.SetDrawConnectionLine(barCheckItem_VERBINDUNGSLINIE.Checked);
        }

        private void barCheckItem_PUNKTE_ADAPTIV_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.SetDrawPointSizeAdaptive(barCheckItem_PUNKTE_ADAPTIV.Checked);
        }

        private void barEditItem_VERBINDUNGSLINIE_COLOR_EditValueChanged(object sender, EventArgs e)
        {
            // The cast expects the editor to hold a Color; Load sets it to Color.Black.
            CutControl.SetConnectionLineColor((Color)barEditItem_VERBINDUNGSLINIE_COLOR.EditValue);
        }

        private void barCheckItem_EBENE_3D_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CutControl.SetDrawPlane3D(barCheckItem_EBENE_3D.Checked);
        }

        private void FormCutView_FormClosing(object sender, FormClosingEventArgs e)
        {
            CutControl.PerformAtFormClosing();
        }

        /// <summary>
        /// The mode is passed first so the control knows which kind of source follows. An axis
        /// starts at its first station cut, and a control-cut line has its cut computed along it.
        /// Any other mode only refreshes the point count.
        /// </summary>
        public void UpdateData()
        {
            CutControl.SetDisplayMode(DisplayMode);

            if (DisplayMode == AxisLineCut.DisplayMode.AxisStationCut)
            {
                CutControl.SetCloudAxis(AxisDefinition);
                CutControl.SetFirstStationCut();
            }
            else if (DisplayMode == AxisLineCut.DisplayMode.ControlCut)
            {
                CutControl.SetControlCutLine(ControlCutLine);
                CutControl.CalculateCutAtLine();
            }
            CutControl.DisplayPointCount();
        }

        public void ShowForm(System.Windows.Forms.Form OwnerForm)
        {
            // Show comes first because it raises Load, which places CutControl in the layout
            // before any data is pushed into it.
            Show(OwnerForm);
            UpdateData();
            CutControl.InitControl();
        }

        private void barButtonItem_SAVECUT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a line or an axis there is nothing to build a cut from.
            if (ControlCutLine == null && AxisDefinition == null)
                return;

            if (!InputInterface.Instance.InputName("Bitte den Namen des Kontrollschnitts eingeben!",
                out string Text))
                return;

            renreTra.DataStructures.ICloudControlCut cut = null;
            // A stored line takes precedence; in axis mode the cut is taken from the line of the
            // station currently shown in the control.
            if (ControlCutLine != null)
            {
                cut = new renreTra.DataStructures.Cloud_ControlCut(Text,
                    ControlCutLine.GetFirstVertex(), ControlCutLine.GetLastVertex(), CutControl.MeasureContainer);
            }
            else if (AxisDefinition != null)
            {
                GeoLine line = CutControl.GetCurrentStationLine();
                cut = new renreTra.DataStructures.Cloud_ControlCut(Text,
                    line.GetStartpoint(), line.GetEndpoint(), CutControl.MeasureContainer);
            }
            renreTra.DataStructures.PointCloudApplication.Instance.Project.AddControlCut(cut);

            // After the cut is added to the project, the control-cut combobox is filled again.
            renreTra.UserInterface.InputHandlerInteractive.ConnectionUI.ControlCutFillCombobox();
        }
    }
}
