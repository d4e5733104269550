/*
 * A DevExpress user control that previews a point file before import and lets the user pick a
 * column separator, a sort order and east, north and height additive constants. DisplayData binds
 * the raw line list and the result table of a localModulePointImportUI, then calls getResult.
 * getResult reads the constants, asks the import object for a preview that matches its data type,
 * and writes point counts and the 3D state into the statistics label. The separator radios, the
 * sort combo and the refresh button all feed back into getResult. The import button closes the
 * parent form and runs the import under a progress overlay.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using ixderen;
using ixderen.PointDataFunctions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    public sealed class xctrlBasisPunktimportAssistent : XtraUserControl
    {
        #region Properties

        /// <summary>
        /// Assigned in the constructor, so it holds the most recently constructed instance and
        /// stays null until one exists.
        /// </summary>
        private static xctrlBasisPunktimportAssistent _instance;

        public static xctrlBasisPunktimportAssistent _Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Set only by DisplayData. Every handler that dereferences it, including the sort combo
        /// handler, needs DisplayData to have run first.
        /// </summary>
        private localModulePointImportUI DataSource;
        /// <summary>
        /// Both counts come from getStatistics and are overwritten on each getResult call.
        /// </summary>
        private int pointCount;
        private int point3DCount;
        /// <summary>
        /// Additive constants parsed by testTextBoxes. They are reset to 0 before each preview, so
        /// an empty or invalid box contributes nothing.
        /// </summary>
        private double dx;
        private double dy;
        private double dz;
        /// <summary>
        /// Passed to PerformPointImport. It is true except after the user selects the "X, Y" sort
        /// order.
        /// </summary>
        private bool checkPointNumber = true;
        public PointState pointState3D;
        /// <summary>
        /// Defaults to a comma to match the comma radio, which InitializeComponent checks
        /// initially.
        /// </summary>
        private char colSeparator = ',';


        public enum PointState
        {
            is2D = 0,
            ispartly3D = 1,
            is3D = 2
        }

        #endregion

        #region initComponent

        /// <summary>
        /// BestFit must follow InitializeComponent because the layout control does not exist before
        /// that call.
        /// </summary>
        public xctrlBasisPunktimportAssistent()
        {
            InitializeComponent();
            layoutControlMain.BestFit();
            _instance = this;
        }

        #endregion

        /// <summary>
        /// Runs from the Load handler, so the images come from the shared image manager only once
        /// the control is loaded.
        /// </summary>
        private void setIcons()
        {
            but_Importieren_refresh.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(icons.refresh, true, 24, 24);
            but_Importieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(icons.check_all, true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(icons.action_cancel, true, 24, 24);
        }

        #region Button Events

        /// <summary>
        /// The parent form is closed with false before the import starts. PerformPointImport then
        /// runs between the start and stop of the progress overlay.
        /// </summary>
        private void but_Importieren_Click(object sender, EventArgs e)
        {
            SurfaceManagement.Functions.CloseParentForm(this, false);
            var overlayContainer = baseModuleInterface._Instance.graphicConnection.StartProgressOverlay(icons.importieren, null, null);
            DataSource.ImportData.PerformPointImport(checkPointNumber);
            baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
        }

        /// <summary>
        /// Passes true where the import button passes false, and runs no import.
        /// </summary>
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            lorsaTra.SurfaceManagement.Functions.CloseParentForm(this, true);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds both views directly to the import object's collections, so later previews refresh
        /// the grid without rebinding. The first preview is then built immediately.
        /// </summary>
        public void DisplayData(localModulePointImportUI source)
        {
            DataSource = source;
            listBoxControlZeilen.DataSource = DataSource.ImportData.importRowList;
            gridControl_result.DataSource = DataSource.ImportData.DtResult;
            getResult();
        }

        private void xctrlBasisPunktimportAssistent_Load(object sender, EventArgs e)
        {
            setIcons();
        }

        /// <summary>
        /// The three separator radios act as one group. Checking one unchecks the other two, which
        /// fires their handlers; those do nothing beyond calling testRadioButton because they are
        /// now unchecked.
        /// </summary>
        private void checkEdit_SpaltentrennerSemikolon_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_SpaltentrennerSemikolon.Checked == true)
            {
                checkEdit_SpaltentrennerKommata.Checked = false;
                checkEdit_SpaltentrennerLeerzeichen.Checked = false;
            }
            testRadioButton();
        }

        private void checkEdit_SpaltentrennerKommata_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_SpaltentrennerKommata.Checked == true)
            {
                checkEdit_SpaltentrennerSemikolon.Checked = false;
                checkEdit_SpaltentrennerLeerzeichen.Checked = false;
            }
            testRadioButton();
        }

        private void checkEdit_SpaltentrennerLeerzeichen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_SpaltentrennerLeerzeichen.Checked == true)
            {
                checkEdit_SpaltentrennerSemikolon.Checked = false;
                checkEdit_SpaltentrennerKommata.Checked = false;
            }
            testRadioButton();
        }

        private void spinEdit_Dezimalstellen_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxEdit_Sortierung_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void but_Importieren_refresh_Click(object sender, EventArgs e)
        {
            getResult();
        }

        /// <summary>
        /// The preview uses the current constants and separator. It then rebuilds the statistics
        /// text and the pointState3D value from the counts the import object reports.
        /// </summary>
        private void getResult()
        {
            testTextBoxes();
            Cursor = Cursors.WaitCursor;
            // Cleared first so that a previous refresh cannot leave the no-separator flag set. It
            // is re-derived at the end of this method.
            DataSource.ImportData.IsNoSeparator = false;
            String type = DataSource.ImportData.getDataType();
            if (type == "CSV")
            {
                // If the first CSV preview fails, comma and semicolon are swapped and the preview
                // is retried with true. A checked space separator matches neither branch, so the
                // retry then uses the same separator.
                if (DataSource.ImportData.getCSVPreview(colSeparator, dx, dy, dz, false) == false)
                {
                    if (checkEdit_SpaltentrennerKommata.Checked == true)
                    {
                        checkEdit_SpaltentrennerKommata.Checked = false;
                        checkEdit_SpaltentrennerSemikolon.Checked = true;
                    }
                    else if (checkEdit_SpaltentrennerSemikolon.Checked == true)
                    {
                        checkEdit_SpaltentrennerKommata.Checked = true;
                        checkEdit_SpaltentrennerSemikolon.Checked = false;
                    }
                    // Re-derives colSeparator from the swapped radios before the second preview
                    // call.
                    testRadioButton();
                    Boolean done = DataSource.ImportData.getCSVPreview(colSeparator, dx, dy, dz, true);
                }
            }
            else if (type == "PKTE" || type == "RAW" || type == "IP2000" || type == "IP22S")
            {
                DataSource.ImportData.getDAPreview(type, dx, dy, dz);
            }
            else if (type == "ASC")
            {
                DataSource.ImportData.getASCPreview(dx, dy, dz);
            }
            Cursor = Cursors.Default;
            // Example: 10 points with 10 in 3D gives is3D, 4 in 3D gives ispartly3D, 0 in 3D gives
            // is2D. With 0 points and 0 in 3D the counts are equal, so the first branch reports
            // all points as 3D.
            DataSource.ImportData.getStatistics(out pointCount, out point3DCount);
            String statistics = "Anzahl Datenpunkte: " + pointCount.ToString() + " Stk";
            if (point3DCount == pointCount)
            {
                statistics += Environment.NewLine + "Alle Datenpunkte sind 3D.";
                pointState3D = PointState.is3D;
            }
            else if ((point3DCount > 0) && (point3DCount != pointCount))
            {
                statistics += Environment.NewLine + "Es sind " + point3DCount.ToString() + " Punkte 3D.";
                pointState3D = PointState.ispartly3D;
            }
            else if (point3DCount == 0)
            {
                statistics += Environment.NewLine + "Alle Punkte sind 2D.";
                pointState3D = PointState.is2D;
            }

            // Only PKTE, RAW and IP2000 add a data type line. CSV, ASC and IP22S add none.
            if (type == "PKTE")
            {
                statistics += Environment.NewLine + "Datenart: PKTE";
            }
            else if (type == "RAW")
            {
                statistics += Environment.NewLine + "Datenart: RAW";
            }
            else if (type == "IP2000")
            {
                statistics += Environment.NewLine + "Datenart: IP2000";
            }
            lc_label_statistik.Text = statistics;

            // The flag is set only when every result row was counted as having no separator. For
            // example, 5 rows with a counter of 5 sets it, while a counter of 4 leaves it false.
            if (DataSource.ImportData.DtResult.Rows.Count > 0)
            {
                if (DataSource.ImportData.NoSeparatorCounter == DataSource.ImportData.DtResult.Rows.Count)
                {
                    DataSource.ImportData.IsNoSeparator = true;
                }
            }
        }

        /// <summary>
        /// The radios are checked in order, so a later match overrides an earlier one. If none is
        /// checked, colSeparator keeps its previous value.
        /// </summary>
        private void testRadioButton()
        {
            if (checkEdit_SpaltentrennerSemikolon.Checked == true)
            {
                colSeparator = ';';
            }

            if (checkEdit_SpaltentrennerKommata.Checked == true)
            {
                colSeparator = ',';
            }

            if (checkEdit_SpaltentrennerLeerzeichen.Checked == true)
            {
                colSeparator = ' ';
            }
        }

        /// <summary>
        /// double.TryParse uses the current culture, so the accepted decimal separator depends on
        /// system settings. A failed parse shows a message box and falls back to 0 for that axis
        /// only.
        /// </summary>
        private void testTextBoxes()
        {
            dx = 0;
            dy = 0;
            dz = 0;
            if (tb_Rechts.Text != "")
            {
                if (double.TryParse(tb_Rechts.Text, out dx) == false)
                {
                    MessageBox.Show("East additive constant is not a valid double");
                    dx = 0;
                }
            }

            if (tb_Hoch.Text != "")
            {
                if (double.TryParse(tb_Hoch.Text, out dy) == false)
                {
                    DialogResult result = MessageBox.Show("North additive constant is not a valid double");
                    dy = 0;
                }
            }

            if (tb_Hoehe.Text != "")
            {
                if (double.TryParse(tb_Hoehe.Text, out dz) == false)
                {
                    DialogResult result = MessageBox.Show("Height additive constant is not a valid double");
                    dz = 0;
                }
            }
        }

        /// <summary>
        /// Each combo text maps to a sort mode on the import object, and the preview is rebuilt
        /// afterwards. checkPointNumber is reset to true first so that it becomes false only while
        /// "X, Y" is selected. The texts compared here must match the combo items added in
        /// InitializeComponent.
        /// </summary>
        private void comboBoxEdit_Sortierung_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkPointNumber = true;
            if (comboBoxEdit_Sortierung.Text == "nach Punktnr.")
            {
                DataSource.ImportData.SortMode = baseModulePointImportAssistent.sortModus.PRHZC;
            }
            else if (comboBoxEdit_Sortierung.Text == "Nord, Ost")
            {
                DataSource.ImportData.SortMode = baseModulePointImportAssistent.sortModus.PHRZC;
            }
            else if (comboBoxEdit_Sortierung.Text == "Ost, Nord")
            {
                DataSource.ImportData.SortMode = baseModulePointImportAssistent.sortModus.PCRHZ;
            }
            else if (comboBoxEdit_Sortierung.Text == "X, Y")
            {
                DataSource.ImportData.SortMode = baseModulePointImportAssistent.sortModus.RHZ;
                checkPointNumber = false;
            }
            else if (comboBoxEdit_Sortierung.Text == "Y, X")
            {
                DataSource.ImportData.SortMode = baseModulePointImportAssistent.sortModus.PZHRC;
            }
            getResult();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing is true, then defers to the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Designer

        private IContainer components;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Cancel;
        private SimpleButton but_Importieren;
        private TextEdit tb_Hoehe;
        private TextEdit tb_Hoch;
        private TextEdit tb_Rechts;
        private LabelControl label_Punkte2D;
        private ComboBoxEdit comboBoxEdit_Sortierung;
        private SpinEdit spinEdit_Dezimalstellen;
        private CheckEdit checkEdit_SpaltentrennerKommata;
        private CheckEdit checkEdit_SpaltentrennerSemikolon;
        private LayoutControlGroup layoutControlGroupSpaltentrenner;
        private LayoutControlItem lc_checkEdit_SpaltentrennerSemikolon;
        private LayoutControlItem lc_checkEdit_SpaltentrennerKommata;
        private LayoutControlGroup layoutControlGroupSpalten;
        private LayoutControlItem lc_comboBox_Sortierung;
        private LayoutControlItem lc_spinEdit_Dezimalstellen;
        private LayoutControlGroup layoutControlGroupAdditionskonstanten;
        private LayoutControlItem lc_tb_Hoehe;
        private LayoutControlItem lc_tb_Hoch;
        private LayoutControlItem lc_tb_Rechts;
        private LayoutControlGroup layoutControlGroupStatistik;
        private LayoutControlItem lc_label_statistik;
        private LayoutControlGroup layoutControlGroupZeilen;
        private LayoutControlGroup layoutControlGroupVorschau;
        private LayoutControlItem lc_but_Importieren;
        private LayoutControlItem lc_but_Cancel;
        private LayoutControlGroup layoutControlGroup7;
        private ListBoxControl listBoxControlZeilen;
        private LayoutControlItem lc_listBoxControlZeilen;
        private SimpleButton but_Importieren_refresh;
        private LayoutControlItem layoutControlItem1;
        private GridControl gridControl_result;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem2;
        private CheckEdit checkEdit_SpaltentrennerLeerzeichen;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Creates, positions and wires all controls. The comma radio's checked state and the
        /// combo's default text are assigned before their change handlers are attached, so
        /// initialisation triggers no preview while DataSource is still null.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlMain = new LayoutControl();
            checkEdit_SpaltentrennerLeerzeichen = new CheckEdit();
            gridControl_result = new GridControl();
            gridView1 = new GridView();
            but_Importieren_refresh = new SimpleButton();
            listBoxControlZeilen = new ListBoxControl();
            but_Cancel = new SimpleButton();
            but_Importieren = new SimpleButton();
            tb_Hoehe = new TextEdit();
            tb_Hoch = new TextEdit();
            tb_Rechts = new TextEdit();
            label_Punkte2D = new LabelControl();
            comboBoxEdit_Sortierung = new ComboBoxEdit();
            spinEdit_Dezimalstellen = new SpinEdit();
            checkEdit_SpaltentrennerKommata = new CheckEdit();
            checkEdit_SpaltentrennerSemikolon = new CheckEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroupSpaltentrenner = new LayoutControlGroup();
            lc_checkEdit_SpaltentrennerSemikolon = new LayoutControlItem();
            lc_checkEdit_SpaltentrennerKommata = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlGroupSpalten = new LayoutControlGroup();
            lc_comboBox_Sortierung = new LayoutControlItem();
            lc_spinEdit_Dezimalstellen = new LayoutControlItem();
            layoutControlGroupAdditionskonstanten = new LayoutControlGroup();
            lc_tb_Hoehe = new LayoutControlItem();
            lc_tb_Hoch = new LayoutControlItem();
            lc_tb_Rechts = new LayoutControlItem();
            layoutControlGroupStatistik = new LayoutControlGroup();
            lc_label_statistik = new LayoutControlItem();
            layoutControlGroupZeilen = new LayoutControlGroup();
            lc_listBoxControlZeilen = new LayoutControlItem();
            layoutControlGroupVorschau = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            lc_but_Importieren = new LayoutControlItem();
            lc_but_Cancel = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup7 = new LayoutControlGroup();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)checkEdit_SpaltentrennerLeerzeichen.Properties).BeginInit();
            ((ISupportInitialize)gridControl_result).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)listBoxControlZeilen).BeginInit();
            ((ISupportInitialize)tb_Hoehe.Properties).BeginInit();
            ((ISupportInitialize)tb_Hoch.Properties).BeginInit();
            ((ISupportInitialize)tb_Rechts.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Sortierung.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Dezimalstellen.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_SpaltentrennerKommata.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_SpaltentrennerSemikolon.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroupSpaltentrenner).BeginInit();
            ((ISupportInitialize)lc_checkEdit_SpaltentrennerSemikolon).BeginInit();
            ((ISupportInitialize)lc_checkEdit_SpaltentrennerKommata).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlGroupSpalten).BeginInit();
            ((ISupportInitialize)lc_comboBox_Sortierung).BeginInit();
            ((ISupportInitialize)lc_spinEdit_Dezimalstellen).BeginInit();
            ((ISupportInitialize)layoutControlGroupAdditionskonstanten).BeginInit();
            ((ISupportInitialize)lc_tb_Hoehe).BeginInit();
            ((ISupportInitialize)lc_tb_Hoch).BeginInit();
            ((ISupportInitialize)lc_tb_Rechts).BeginInit();
            ((ISupportInitialize)layoutControlGroupStatistik).BeginInit();
            ((ISupportInitialize)lc_label_statistik).BeginInit();
            ((ISupportInitialize)layoutControlGroupZeilen).BeginInit();
            ((ISupportInitialize)lc_listBoxControlZeilen).BeginInit();
            ((ISupportInitialize)layoutControlGroupVorschau).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)lc_but_Importieren).BeginInit();
            ((ISupportInitialize)lc_but_Cancel).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroup7).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.AllowCustomization = false;
            layoutControlMain.Controls.Add(checkEdit_SpaltentrennerLeerzeichen);
            layoutControlMain.Controls.Add(gridControl_result);
            layoutControlMain.Controls.Add(but_Importieren_refresh);
            layoutControlMain.Controls.Add(listBoxControlZeilen);
            layoutControlMain.Controls.Add(but_Cancel);
            layoutControlMain.Controls.Add(but_Importieren);
            layoutControlMain.Controls.Add(tb_Hoehe);
            layoutControlMain.Controls.Add(tb_Hoch);
            layoutControlMain.Controls.Add(tb_Rechts);
            layoutControlMain.Controls.Add(label_Punkte2D);
            layoutControlMain.Controls.Add(comboBoxEdit_Sortierung);
            layoutControlMain.Controls.Add(spinEdit_Dezimalstellen);
            layoutControlMain.Controls.Add(checkEdit_SpaltentrennerKommata);
            layoutControlMain.Controls.Add(checkEdit_SpaltentrennerSemikolon);
            layoutControlMain.Dock = DockStyle.Fill;
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Margin = new Padding(4, 4, 4, 4);
            layoutControlMain.Name = "";
            layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(-1412, 665, 812, 500);
            layoutControlMain.Root = layoutControlGroup1;
            layoutControlMain.Size = new Size(620, 777);
            layoutControlMain.TabIndex = 0;
            layoutControlMain.Text = "";
            // 
            // checkEdit_SpaltentrennerLeerzeichen
            // 
            checkEdit_SpaltentrennerLeerzeichen.Location = new Point(408, 43);
            checkEdit_SpaltentrennerLeerzeichen.Margin = new Padding(4, 4, 4, 4);
            checkEdit_SpaltentrennerLeerzeichen.Name = "";
            checkEdit_SpaltentrennerLeerzeichen.Properties.Caption = "";
            checkEdit_SpaltentrennerLeerzeichen.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_SpaltentrennerLeerzeichen.Size = new Size(196, 24);
            checkEdit_SpaltentrennerLeerzeichen.StyleController = layoutControlMain;
            checkEdit_SpaltentrennerLeerzeichen.TabIndex = 20;
            checkEdit_SpaltentrennerLeerzeichen.CheckedChanged += new EventHandler(checkEdit_SpaltentrennerLeerzeichen_CheckedChanged);
            // 
            // gridControl_result
            // 
            gridControl_result.EmbeddedNavigator.Margin = new Padding(5, 5, 5, 5);
            gridControl_result.Location = new Point(6, 496);
            gridControl_result.MainView = gridView1;
            gridControl_result.Margin = new Padding(4, 4, 4, 4);
            gridControl_result.Name = "";
            gridControl_result.Size = new Size(608, 244);
            gridControl_result.TabIndex = 19;
            gridControl_result.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.DetailHeight = 431;
            gridView1.GridControl = gridControl_result;
            gridView1.Name = "";
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsEditForm.PopupEditFormWidth = 933;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // but_Importieren_refresh
            // 
            but_Importieren_refresh.Location = new Point(3, 307);
            but_Importieren_refresh.Margin = new Padding(4, 4, 4, 4);
            but_Importieren_refresh.Name = "";
            but_Importieren_refresh.Size = new Size(614, 27);
            but_Importieren_refresh.StyleController = layoutControlMain;
            but_Importieren_refresh.TabIndex = 18;
            but_Importieren_refresh.Text = "";
            but_Importieren_refresh.Click += new EventHandler(but_Importieren_refresh_Click);
            // 
            // listBoxControlZeilen
            // 
            listBoxControlZeilen.Cursor = Cursors.Default;
            listBoxControlZeilen.Location = new Point(6, 367);
            listBoxControlZeilen.Margin = new Padding(4, 4, 4, 4);
            listBoxControlZeilen.Name = "";
            listBoxControlZeilen.Size = new Size(608, 93);
            listBoxControlZeilen.StyleController = layoutControlMain;
            listBoxControlZeilen.TabIndex = 17;
            // 
            // but_Cancel
            // 
            but_Cancel.Location = new Point(313, 747);
            but_Cancel.Margin = new Padding(4, 4, 4, 4);
            but_Cancel.Name = "";
            but_Cancel.Size = new Size(304, 27);
            but_Cancel.StyleController = layoutControlMain;
            but_Cancel.TabIndex = 16;
            but_Cancel.Text = "";
            but_Cancel.Click += new EventHandler(but_Cancel_Click);
            // 
            // but_Importieren
            // 
            but_Importieren.Location = new Point(3, 747);
            but_Importieren.Margin = new Padding(4, 4, 4, 4);
            but_Importieren.Name = "";
            but_Importieren.Size = new Size(306, 27);
            but_Importieren.StyleController = layoutControlMain;
            but_Importieren.TabIndex = 15;
            but_Importieren.Text = "";
            but_Importieren.Click += new EventHandler(but_Importieren_Click);
            // 
            // tb_Hoehe
            // 
            tb_Hoehe.Location = new Point(117, 263);
            tb_Hoehe.Margin = new Padding(4, 4, 4, 4);
            tb_Hoehe.Name = "";
            tb_Hoehe.Size = new Size(174, 22);
            tb_Hoehe.StyleController = layoutControlMain;
            tb_Hoehe.TabIndex = 10;
            // 
            // tb_Hoch
            // 
            tb_Hoch.Location = new Point(117, 235);
            tb_Hoch.Margin = new Padding(4, 4, 4, 4);
            tb_Hoch.Name = "";
            tb_Hoch.Size = new Size(174, 22);
            tb_Hoch.StyleController = layoutControlMain;
            tb_Hoch.TabIndex = 9;
            // 
            // tb_Rechts
            // 
            tb_Rechts.Location = new Point(117, 207);
            tb_Rechts.Margin = new Padding(4, 4, 4, 4);
            tb_Rechts.Name = "";
            tb_Rechts.Size = new Size(174, 22);
            tb_Rechts.StyleController = layoutControlMain;
            tb_Rechts.TabIndex = 8;
            // 
            // label_Punkte2D
            // 
            label_Punkte2D.Location = new Point(422, 207);
            label_Punkte2D.Margin = new Padding(4, 4, 4, 4);
            label_Punkte2D.Name = "";
            label_Punkte2D.Size = new Size(182, 82);
            label_Punkte2D.StyleController = layoutControlMain;
            label_Punkte2D.TabIndex = 12;
            label_Punkte2D.Text = "";
            // 
            // comboBoxEdit_Sortierung
            // 
            comboBoxEdit_Sortierung.EditValue = "nach Punktnr.";
            comboBoxEdit_Sortierung.Location = new Point(413, 125);
            comboBoxEdit_Sortierung.Margin = new Padding(4, 4, 4, 4);
            comboBoxEdit_Sortierung.Name = "";
            comboBoxEdit_Sortierung.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit_Sortierung.Properties.Items.AddRange(new object[] { "nach Punktnr.", "Nord, Ost", "Ost, Nord", "X, Y", "Y, X" });
            comboBoxEdit_Sortierung.Size = new Size(191, 22);
            comboBoxEdit_Sortierung.StyleController = layoutControlMain;
            comboBoxEdit_Sortierung.TabIndex = 7;
            comboBoxEdit_Sortierung.SelectedIndexChanged += new EventHandler(comboBoxEdit_Sortierung_SelectedIndexChanged);
            comboBoxEdit_Sortierung.EditValueChanged += new EventHandler(comboBoxEdit_Sortierung_EditValueChanged);
            // 
            // spinEdit_Dezimalstellen
            // 
            spinEdit_Dezimalstellen.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            spinEdit_Dezimalstellen.Location = new Point(117, 125);
            spinEdit_Dezimalstellen.Margin = new Padding(4, 4, 4, 4);
            spinEdit_Dezimalstellen.Name = "";
            spinEdit_Dezimalstellen.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinEdit_Dezimalstellen.Properties.IsFloatValue = false;
            spinEdit_Dezimalstellen.Properties.Mask.EditMask = "";
            spinEdit_Dezimalstellen.Size = new Size(191, 24);
            spinEdit_Dezimalstellen.StyleController = layoutControlMain;
            spinEdit_Dezimalstellen.TabIndex = 6;
            spinEdit_Dezimalstellen.EditValueChanged += new EventHandler(spinEdit_Dezimalstellen_EditValueChanged);
            // 
            // checkEdit_SpaltentrennerKommata
            // 
            checkEdit_SpaltentrennerKommata.EditValue = true;
            checkEdit_SpaltentrennerKommata.Location = new Point(213, 43);
            checkEdit_SpaltentrennerKommata.Margin = new Padding(4, 4, 4, 4);
            checkEdit_SpaltentrennerKommata.Name = "";
            checkEdit_SpaltentrennerKommata.Properties.Caption = "";
            checkEdit_SpaltentrennerKommata.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_SpaltentrennerKommata.Size = new Size(191, 24);
            checkEdit_SpaltentrennerKommata.StyleController = layoutControlMain;
            checkEdit_SpaltentrennerKommata.TabIndex = 5;
            checkEdit_SpaltentrennerKommata.CheckedChanged += new EventHandler(checkEdit_SpaltentrennerKommata_CheckedChanged);
            // 
            // checkEdit_SpaltentrennerSemikolon
            // 
            checkEdit_SpaltentrennerSemikolon.Location = new Point(16, 43);
            checkEdit_SpaltentrennerSemikolon.Margin = new Padding(4, 4, 4, 4);
            checkEdit_SpaltentrennerSemikolon.Name = "";
            checkEdit_SpaltentrennerSemikolon.Properties.Caption = "";
            checkEdit_SpaltentrennerSemikolon.Properties.CheckStyle = CheckStyles.Radio;
            checkEdit_SpaltentrennerSemikolon.Size = new Size(193, 24);
            checkEdit_SpaltentrennerSemikolon.StyleController = layoutControlMain;
            checkEdit_SpaltentrennerSemikolon.TabIndex = 4;
            checkEdit_SpaltentrennerSemikolon.CheckedChanged += new EventHandler(checkEdit_SpaltentrennerSemikolon_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlGroupSpaltentrenner, layoutControlGroupSpalten, layoutControlGroupAdditionskonstanten, layoutControlGroupStatistik, layoutControlGroupZeilen, layoutControlGroupVorschau, lc_but_Importieren, lc_but_Cancel, layoutControlItem1 });
            layoutControlGroup1.Name = "";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup1.Size = new Size(620, 777);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupSpaltentrenner
            // 
            layoutControlGroupSpaltentrenner.CustomizationFormText = "";
            layoutControlGroupSpaltentrenner.ExpandButtonVisible = true;
            layoutControlGroupSpaltentrenner.Items.AddRange(new BaseLayoutItem[] { lc_checkEdit_SpaltentrennerSemikolon, lc_checkEdit_SpaltentrennerKommata, layoutControlItem3 });
            layoutControlGroupSpaltentrenner.Location = new Point(0, 0);
            layoutControlGroupSpaltentrenner.Name = "";
            layoutControlGroupSpaltentrenner.Size = new Size(618, 82);
            layoutControlGroupSpaltentrenner.Text = "";
            // 
            // lc_checkEdit_SpaltentrennerSemikolon
            // 
            lc_checkEdit_SpaltentrennerSemikolon.Control = checkEdit_SpaltentrennerSemikolon;
            lc_checkEdit_SpaltentrennerSemikolon.CustomizationFormText = "";
            lc_checkEdit_SpaltentrennerSemikolon.Location = new Point(0, 0);
            lc_checkEdit_SpaltentrennerSemikolon.Name = "";
            lc_checkEdit_SpaltentrennerSemikolon.Size = new Size(197, 28);
            lc_checkEdit_SpaltentrennerSemikolon.TextSize = new Size(0, 0);
            lc_checkEdit_SpaltentrennerSemikolon.TextVisible = false;
            // 
            // lc_checkEdit_SpaltentrennerKommata
            // 
            lc_checkEdit_SpaltentrennerKommata.Control = checkEdit_SpaltentrennerKommata;
            lc_checkEdit_SpaltentrennerKommata.CustomizationFormText = "";
            lc_checkEdit_SpaltentrennerKommata.Location = new Point(197, 0);
            lc_checkEdit_SpaltentrennerKommata.Name = "";
            lc_checkEdit_SpaltentrennerKommata.Size = new Size(195, 28);
            lc_checkEdit_SpaltentrennerKommata.TextSize = new Size(0, 0);
            lc_checkEdit_SpaltentrennerKommata.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_SpaltentrennerLeerzeichen;
            layoutControlItem3.Location = new Point(392, 0);
            layoutControlItem3.Name = "";
            layoutControlItem3.Size = new Size(200, 28);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupSpalten
            // 
            layoutControlGroupSpalten.CustomizationFormText = "";
            layoutControlGroupSpalten.ExpandButtonVisible = true;
            layoutControlGroupSpalten.Items.AddRange(new BaseLayoutItem[] { lc_comboBox_Sortierung, lc_spinEdit_Dezimalstellen });
            layoutControlGroupSpalten.Location = new Point(0, 82);
            layoutControlGroupSpalten.Name = "";
            layoutControlGroupSpalten.Size = new Size(618, 82);
            layoutControlGroupSpalten.Text = "";
            // 
            // lc_comboBox_Sortierung
            // 
            lc_comboBox_Sortierung.Control = comboBoxEdit_Sortierung;
            lc_comboBox_Sortierung.CustomizationFormText = "";
            lc_comboBox_Sortierung.Location = new Point(296, 0);
            lc_comboBox_Sortierung.Name = "";
            lc_comboBox_Sortierung.Size = new Size(296, 28);
            lc_comboBox_Sortierung.Text = "";
            lc_comboBox_Sortierung.TextSize = new Size(87, 16);
            // 
            // lc_spinEdit_Dezimalstellen
            // 
            lc_spinEdit_Dezimalstellen.Control = spinEdit_Dezimalstellen;
            lc_spinEdit_Dezimalstellen.CustomizationFormText = "";
            lc_spinEdit_Dezimalstellen.Location = new Point(0, 0);
            lc_spinEdit_Dezimalstellen.Name = "";
            lc_spinEdit_Dezimalstellen.Size = new Size(296, 28);
            lc_spinEdit_Dezimalstellen.Text = "";
            lc_spinEdit_Dezimalstellen.TextSize = new Size(87, 16);
            // 
            // layoutControlGroupAdditionskonstanten
            // 
            layoutControlGroupAdditionskonstanten.CustomizationFormText = "";
            layoutControlGroupAdditionskonstanten.ExpandButtonVisible = true;
            layoutControlGroupAdditionskonstanten.Items.AddRange(new BaseLayoutItem[] { lc_tb_Hoehe, lc_tb_Hoch, lc_tb_Rechts });
            layoutControlGroupAdditionskonstanten.Location = new Point(0, 164);
            layoutControlGroupAdditionskonstanten.Name = "";
            layoutControlGroupAdditionskonstanten.Size = new Size(305, 140);
            layoutControlGroupAdditionskonstanten.Text = "";
            // 
            // lc_tb_Hoehe
            // 
            lc_tb_Hoehe.Control = tb_Hoehe;
            lc_tb_Hoehe.CustomizationFormText = "";
            lc_tb_Hoehe.Location = new Point(0, 56);
            lc_tb_Hoehe.MaxSize = new Size(0, 30);
            lc_tb_Hoehe.MinSize = new Size(167, 30);
            lc_tb_Hoehe.Name = "";
            lc_tb_Hoehe.Size = new Size(279, 30);
            lc_tb_Hoehe.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_tb_Hoehe.Text = "";
            lc_tb_Hoehe.TextSize = new Size(87, 16);
            // 
            // lc_tb_Hoch
            // 
            lc_tb_Hoch.Control = tb_Hoch;
            lc_tb_Hoch.CustomizationFormText = "";
            lc_tb_Hoch.Location = new Point(0, 28);
            lc_tb_Hoch.MaxSize = new Size(0, 28);
            lc_tb_Hoch.MinSize = new Size(167, 28);
            lc_tb_Hoch.Name = "";
            lc_tb_Hoch.Size = new Size(279, 28);
            lc_tb_Hoch.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_tb_Hoch.Text = "";
            lc_tb_Hoch.TextSize = new Size(87, 16);
            // 
            // lc_tb_Rechts
            // 
            lc_tb_Rechts.Control = tb_Rechts;
            lc_tb_Rechts.CustomizationFormText = "";
            lc_tb_Rechts.Location = new Point(0, 0);
            lc_tb_Rechts.MaxSize = new Size(0, 28);
            lc_tb_Rechts.MinSize = new Size(167, 28);
            lc_tb_Rechts.Name = "";
            lc_tb_Rechts.Size = new Size(279, 28);
            lc_tb_Rechts.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_tb_Rechts.Text = "";
            lc_tb_Rechts.TextSize = new Size(87, 16);
            // 
            // layoutControlGroupStatistik
            // 
            layoutControlGroupStatistik.CustomizationFormText = "";
            layoutControlGroupStatistik.ExpandButtonVisible = true;
            layoutControlGroupStatistik.Items.AddRange(new BaseLayoutItem[] { lc_label_statistik });
            layoutControlGroupStatistik.Location = new Point(305, 164);
            layoutControlGroupStatistik.Name = "";
            layoutControlGroupStatistik.Size = new Size(313, 140);
            layoutControlGroupStatistik.Text = "";
            // 
            // lc_label_statistik
            // 
            lc_label_statistik.Control = label_Punkte2D;
            lc_label_statistik.CustomizationFormText = "";
            lc_label_statistik.Location = new Point(0, 0);
            lc_label_statistik.MinSize = new Size(110, 20);
            lc_label_statistik.Name = "";
            lc_label_statistik.Size = new Size(287, 86);
            lc_label_statistik.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_label_statistik.Text = "";
            lc_label_statistik.TextSize = new Size(87, 16);
            // 
            // layoutControlGroupZeilen
            // 
            layoutControlGroupZeilen.CustomizationFormText = "";
            layoutControlGroupZeilen.ExpandButtonVisible = true;
            layoutControlGroupZeilen.Items.AddRange(new BaseLayoutItem[] { lc_listBoxControlZeilen });
            layoutControlGroupZeilen.Location = new Point(0, 335);
            layoutControlGroupZeilen.Name = "";
            layoutControlGroupZeilen.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupZeilen.Size = new Size(618, 129);
            layoutControlGroupZeilen.Text = "";
            // 
            // lc_listBoxControlZeilen
            // 
            lc_listBoxControlZeilen.Control = listBoxControlZeilen;
            lc_listBoxControlZeilen.CustomizationFormText = "";
            lc_listBoxControlZeilen.Location = new Point(0, 0);
            lc_listBoxControlZeilen.Name = "";
            lc_listBoxControlZeilen.Size = new Size(612, 97);
            lc_listBoxControlZeilen.TextSize = new Size(0, 0);
            lc_listBoxControlZeilen.TextVisible = false;
            // 
            // layoutControlGroupVorschau
            // 
            layoutControlGroupVorschau.CustomizationFormText = "";
            layoutControlGroupVorschau.ExpandButtonVisible = true;
            layoutControlGroupVorschau.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroupVorschau.Location = new Point(0, 464);
            layoutControlGroupVorschau.Name = "";
            layoutControlGroupVorschau.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupVorschau.Size = new Size(618, 280);
            layoutControlGroupVorschau.Text = "";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl_result;
            layoutControlItem2.CustomizationFormText = "";
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "";
            layoutControlItem2.Size = new Size(612, 248);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // lc_but_Importieren
            // 
            lc_but_Importieren.Control = but_Importieren;
            lc_but_Importieren.CustomizationFormText = "";
            lc_but_Importieren.Location = new Point(0, 744);
            lc_but_Importieren.Name = "";
            lc_but_Importieren.Size = new Size(310, 31);
            lc_but_Importieren.TextSize = new Size(0, 0);
            lc_but_Importieren.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            lc_but_Cancel.Control = but_Cancel;
            lc_but_Cancel.CustomizationFormText = "";
            lc_but_Cancel.Location = new Point(310, 744);
            lc_but_Cancel.Name = "";
            lc_but_Cancel.Size = new Size(308, 31);
            lc_but_Cancel.TextSize = new Size(0, 0);
            lc_but_Cancel.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = but_Importieren_refresh;
            layoutControlItem1.CustomizationFormText = "";
            layoutControlItem1.Location = new Point(0, 304);
            layoutControlItem1.Name = "";
            layoutControlItem1.Size = new Size(618, 31);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.CustomizationFormText = "";
            layoutControlGroup7.ExpandButtonVisible = true;
            layoutControlGroup7.Location = new Point(0, 248);
            layoutControlGroup7.Name = "";
            layoutControlGroup7.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup7.Size = new Size(364, 105);
            layoutControlGroup7.Text = "";
            // 
            // xctrlBasisPunktimportAssistent
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControlMain);
            Margin = new Padding(4, 4, 4, 4);
            Name = "";
            Size = new Size(620, 777);
            Load += new EventHandler(xctrlBasisPunktimportAssistent_Load);
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)checkEdit_SpaltentrennerLeerzeichen.Properties).EndInit();
            ((ISupportInitialize)gridControl_result).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)listBoxControlZeilen).EndInit();
            ((ISupportInitialize)tb_Hoehe.Properties).EndInit();
            ((ISupportInitialize)tb_Hoch.Properties).EndInit();
            ((ISupportInitialize)tb_Rechts.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Sortierung.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Dezimalstellen.Properties).EndInit();
            ((ISupportInitialize)checkEdit_SpaltentrennerKommata.Properties).EndInit();
            ((ISupportInitialize)checkEdit_SpaltentrennerSemikolon.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroupSpaltentrenner).EndInit();
            ((ISupportInitialize)lc_checkEdit_SpaltentrennerSemikolon).EndInit();
            ((ISupportInitialize)lc_checkEdit_SpaltentrennerKommata).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlGroupSpalten).EndInit();
            ((ISupportInitialize)lc_comboBox_Sortierung).EndInit();
            ((ISupportInitialize)lc_spinEdit_Dezimalstellen).EndInit();
            ((ISupportInitialize)layoutControlGroupAdditionskonstanten).EndInit();
            ((ISupportInitialize)lc_tb_Hoehe).EndInit();
            ((ISupportInitialize)lc_tb_Hoch).EndInit();
            ((ISupportInitialize)lc_tb_Rechts).EndInit();
            ((ISupportInitialize)layoutControlGroupStatistik).EndInit();
            ((ISupportInitialize)lc_label_statistik).EndInit();
            ((ISupportInitialize)layoutControlGroupZeilen).EndInit();
            ((ISupportInitialize)lc_listBoxControlZeilen).EndInit();
            ((ISupportInitialize)layoutControlGroupVorschau).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)lc_but_Importieren).EndInit();
            ((ISupportInitialize)lc_but_Cancel).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroup7).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
