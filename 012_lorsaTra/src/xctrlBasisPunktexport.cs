/*
 * Lets the user export one point group of the current master project to a text point list. On load
 * the control fills three combo boxes: the output format, the project's point groups with the
 * current group preselected, and five column orders. Pressing Exportieren builds a
 * PunktExportOption from the chosen order, asks for a target file, writes one line per point and
 * closes the parent form; Abbrechen only closes the form. The format and the point group are read
 * straight from their combo boxes while the file is written, so both must be set before the export
 * runs.
 */
using DevExpress.XtraEditors;
using torvaRel;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static lorsaTra.SurfaceManagement;

namespace lorsaTra
{
    /// <summary>
    /// Layout des Benutzer-Steuerelements.
    /// </summary>
    public class xctrlBasisPunktexport : XtraUserControl
    {
        // required designer variable
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraEditors.SimpleButton but_Exportieren;
        /// <summary>
        /// Items are CommonDataPointGroupBase objects added in the Load handler;
        /// PerformExportPointsTextfile casts SelectedItem back to that type.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPunktauswahl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormatierung;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFormatierung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditPunktauswahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Exportieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbruch;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Items wrap sortModus values in DisplayComboBoxItem; SetExportOptions reads the Value of
        /// the selected one into PunktExportOption.Mode.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSortierung;
        private DevExpress.XtraLayout.LayoutControlItem lci_SortierungAusgabe;

        //--------------------------------------------------------------------------
        /// <summary>
        /// Default ctor.
        /// </summary>
        public xctrlBasisPunktexport()
        {
            // layoutControl1 and its items exist only after this call, so BestFit has to come
            // after it.
            InitializeComponent();

            // start raster
            layoutControl1.BestFit();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Icons der Buttons setzen.
        /// </summary>
        private void setIcons()
        {
            // Both button icons are requested at 24 by 24 pixels from the shared image management
            // instance.
            but_Exportieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("DevExpressDarkGray.assets.images.export.export_16x16.png", true, 24, 24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("isl_icons.user_trash.png", true, 24, 24);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Load-Event der UserControl.
        /// </summary>
        private void xctrlBasisPunktexport_Load(object sender, EventArgs e)
        {
            // Icons für Buttons setzen
            setIcons();

            //
            // Ausgabeformat vorbelegen
            //
            comboBoxEditFormatierung.SelectedIndex = 0;

            //
            // Punktauswahl vorbelegen
            //
            comboBoxEditPunktauswahl.Properties.Items.Clear();
            // Clearing first and then adding every group of the current master project's point
            // source fills the list with exactly the project's groups each time the control loads.
            foreach (CommonDataPointGroupBase punktgruppe in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                // The group object itself is stored as the item, not its text, so the export can
                // use SelectedItem directly.
                int n = comboBoxEditPunktauswahl.Properties.Items.Add(punktgruppe);
            }
            // Preselects the project's current group, so an export that leaves this box untouched
            // uses that group.
            comboBoxEditPunktauswahl.SelectedItem = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;


            //
            // Sortierung vorbelegen
            //
            int nProfil = comboBoxEditSortierung.Properties.Items.Add(new DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>(ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PRHZC));
            int nBoeschung = comboBoxEditSortierung.Properties.Items.Add(new DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>(ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PHRZC));
            int nProfilGrabenbasis = comboBoxEditSortierung.Properties.Items.Add(new DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>(ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PCRHZ));
            int nVermarkung = comboBoxEditSortierung.Properties.Items.Add(new DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>(ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.RHZ));
            int nLangprofil = comboBoxEditSortierung.Properties.Items.Add(new DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>(ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PZHRC));
            // Index 0 is PRHZC, the first entry added, which is also the mode that the export
            // switch shares with its default branch.
            comboBoxEditSortierung.SelectedIndex = 0;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Abbrechen.
        /// </summary>
        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            // form schließen
            Functions.CloseParentForm(this, true);
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// Export ausführen.
        /// </summary>
        private void but_Exportieren_Click(object sender, EventArgs e)
        {
            // fill options class with stuff
            PunktExportOption option = SetExportOptions();

            // perform export
            PerformExport(option);

            // form schließen
            Functions.CloseParentForm(this, false);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Behandlung der Optionen für die Punktexporte.
        /// </summary>
        /// <returns></returns>
        private PunktExportOption SetExportOptions()
        {
            // fill options class with stuff
            PunktExportOption result = new PunktExportOption
            {
                Mode = ((comboBoxEditSortierung.SelectedItem as DisplayComboBoxItem<ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus>).Value)
            };
            // Only Mode is set here; the separator and decimal character come later from
            // comboBoxEditFormatierung, not from this object.
            return result;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Verzweigung der Exportvariationen.
        /// </summary>
        /// <param name="option"></param>
        private void PerformExport(PunktExportOption option)
        {
            // Abfrage des Dateipfads
            using (SaveFileDialog DLG = new SaveFileDialog())
            {
                DLG.Title = "ss-251 Export";
                DLG.Filter = "Punktliste|*.pkt";

                // If the dialog is cancelled nothing is written, yet but_Exportieren_Click still
                // closes the parent form afterwards.
                if (DLG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PerformExportPointsTextfile(DLG.FileName, option);
                }
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Export ausführen.
        /// </summary>
        private void PerformExportPointsTextfile(string filename, PunktExportOption option)
        {
            // counter rises once per written line and ends equal to the group's point count, which
            // the closing message reports.
            int counter = 0;
            // These defaults belong to format index 0, tab separated with decimal point.
            string sep = "\t";
            char dotC = '\x002e';
            // Index 1 is the second format entry, semicolon separated with decimal comma; any
            // other index keeps the tab defaults.
            if (comboBoxEditFormatierung.SelectedIndex == 1)
            {
                sep = ";";
                dotC = '\x002c';
            }

            // Betrachten Punktgruppe wird aus der Auswahlbox geholt
            CommonDataPointGroupBase itemimport = (CommonDataPointGroupBase)(comboBoxEditPunktauswahl.SelectedItem);
            // With no group selected no file is created, no message appears and the form is still
            // closed by the caller.
            if (itemimport != null)
            {
                // The file is opened for overwrite, since append is false, and written with code
                // page 850 encoding.
                System.IO.StreamWriter inFile = new System.IO.StreamWriter(filename, false, Encoding.GetEncoding(850));
                // Points are written in the group's own index order; the mode changes only which
                // columns appear and in what order, never the row order.
                for (int i = 0; i < itemimport.GetPointCount(); i++)
                {
                    counter++;
                    CommonDataNamedPoint act = itemimport.GetPointAt(i);
                    // Each coordinate is rounded to three places, turned into text with the
                    // current culture and any comma replaced by dotC. Example: X 1234.56789 rounds
                    // to 1234.568; a culture that prints 1234,568 gives 1234.568 under format 0
                    // and stays 1234,568 under format 1.
                    switch (option.Mode)
                    {
                        // PHRZC writes Y before X, so the first two coordinate columns are swapped
                        // compared with the default order.
                        case ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PHRZC:
                            inFile.WriteLine(act.Name + sep +
                                Math.Round(act.Y, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.X, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Z, 3).ToString().Trim().Replace(',', dotC) + sep +
                                act.Code);
                            break;
                        // PCRHZ puts the code right after the name, followed by X, Y and Z.
                        case ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PCRHZ:
                            inFile.WriteLine(act.Name + sep +
                                act.Code + sep +
                                Math.Round(act.X, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Y, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Z, 3).ToString().Trim().Replace(',', dotC));
                            break;
                        // RHZ writes only the three coordinates, with no name and no code.
                        case ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.RHZ:
                            inFile.WriteLine(Math.Round(act.X, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Y, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Z, 3).ToString().Trim().Replace(',', dotC));
                            break;
                        // PZHRC writes the coordinates in reverse order, Z Y X, between name and
                        // code.
                        case ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PZHRC:
                            inFile.WriteLine(act.Name + sep +
                                Math.Round(act.Z, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Y, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.X, 3).ToString().Trim().Replace(',', dotC) + sep +
                                act.Code);
                            break;
                        case ixderen.PointDataFunctions.baseModulePointImportAssistent.sortModus.PRHZC:
                        // PRHZC, and any mode without its own case, writes name, X, Y, Z, code.
                        default:
                            inFile.WriteLine(act.Name + sep +
                                Math.Round(act.X, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Y, 3).ToString().Trim().Replace(',', dotC) + sep +
                                Math.Round(act.Z, 3).ToString().Trim().Replace(',', dotC) + sep +
                                act.Code);
                            break;
                    }
                }
                // Closing flushes the buffered lines to disk before the user sees the count.
                inFile.Close();
                // The message states counter, the number of lines just written to the file.
                var result = garvotorMessageBox.ShowMessage(string.Format("Es wurden {0} Punkte nach WinKalk exportiert.", counter), "Export", null);
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; base.Dispose then
            // releases the child controls such as layoutControl1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Layout der Steuerelemente aufbauen.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditSortierung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            this.but_Exportieren = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPunktauswahl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFormatierung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditFormatierung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditPunktauswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Exportieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbruch = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_SortierungAusgabe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSortierung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktauswahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatierung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFormatierung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktauswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Exportieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbruch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SortierungAusgabe)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditSortierung);
            this.layoutControl1.Controls.Add(this.but_Abbruch);
            this.layoutControl1.Controls.Add(this.but_Exportieren);
            this.layoutControl1.Controls.Add(this.comboBoxEditPunktauswahl);
            this.layoutControl1.Controls.Add(this.comboBoxEditFormatierung);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1460, 279, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(572, 157);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditSortierung
            // 
            this.comboBoxEditSortierung.Location = new System.Drawing.Point(98, 55);
            this.comboBoxEditSortierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditSortierung.Name = "comboBoxEditSortierung";
            this.comboBoxEditSortierung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSortierung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSortierung.Size = new System.Drawing.Size(471, 22);
            this.comboBoxEditSortierung.StyleController = this.layoutControl1;
            this.comboBoxEditSortierung.TabIndex = 8;
            // 
            // but_Abbruch
            // 
            this.but_Abbruch.Location = new System.Drawing.Point(287, 127);
            this.but_Abbruch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Abbruch.Name = "but_Abbruch";
            this.but_Abbruch.Size = new System.Drawing.Size(282, 27);
            this.but_Abbruch.StyleController = this.layoutControl1;
            this.but_Abbruch.TabIndex = 7;
            this.but_Abbruch.Text = "Abbrechen";
            this.but_Abbruch.Click += new System.EventHandler(this.but_Abbruch_Click);
            // 
            // but_Exportieren
            // 
            this.but_Exportieren.Location = new System.Drawing.Point(3, 127);
            this.but_Exportieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Exportieren.Name = "but_Exportieren";
            this.but_Exportieren.Size = new System.Drawing.Size(280, 27);
            this.but_Exportieren.StyleController = this.layoutControl1;
            this.but_Exportieren.TabIndex = 6;
            this.but_Exportieren.Text = "Exportieren";
            this.but_Exportieren.Click += new System.EventHandler(this.but_Exportieren_Click);
            // 
            // comboBoxEditPunktauswahl
            // 
            this.comboBoxEditPunktauswahl.Location = new System.Drawing.Point(98, 29);
            this.comboBoxEditPunktauswahl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditPunktauswahl.Name = "comboBoxEditPunktauswahl";
            this.comboBoxEditPunktauswahl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPunktauswahl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPunktauswahl.Size = new System.Drawing.Size(471, 22);
            this.comboBoxEditPunktauswahl.StyleController = this.layoutControl1;
            this.comboBoxEditPunktauswahl.TabIndex = 5;
            // 
            // comboBoxEditFormatierung
            // 
            this.comboBoxEditFormatierung.Location = new System.Drawing.Point(98, 3);
            this.comboBoxEditFormatierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditFormatierung.Name = "comboBoxEditFormatierung";
            this.comboBoxEditFormatierung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFormatierung.Properties.Items.AddRange(new object[] {
            "Tabulator getrennt, Dezimalpunkt",
            "Semikolon getrennt, Dezimalkomma"});
            this.comboBoxEditFormatierung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFormatierung.Size = new System.Drawing.Size(471, 22);
            this.comboBoxEditFormatierung.StyleController = this.layoutControl1;
            this.comboBoxEditFormatierung.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditFormatierung,
            this.lc_comboBoxEditPunktauswahl,
            this.lc_but_Exportieren,
            this.lc_but_Abbruch,
            this.emptySpaceItem1,
            this.lci_SortierungAusgabe});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(572, 157);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditFormatierung
            // 
            this.lc_comboBoxEditFormatierung.Control = this.comboBoxEditFormatierung;
            this.lc_comboBoxEditFormatierung.CustomizationFormText = "Formatierung";
            this.lc_comboBoxEditFormatierung.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditFormatierung.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxEditFormatierung.MinSize = new System.Drawing.Size(161, 26);
            this.lc_comboBoxEditFormatierung.Name = "lc_comboBoxEditFormatierung";
            this.lc_comboBoxEditFormatierung.Size = new System.Drawing.Size(570, 26);
            this.lc_comboBoxEditFormatierung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditFormatierung.Text = "Formatierung";
            this.lc_comboBoxEditFormatierung.TextSize = new System.Drawing.Size(83, 16);
            // 
            // lc_comboBoxEditPunktauswahl
            // 
            this.lc_comboBoxEditPunktauswahl.Control = this.comboBoxEditPunktauswahl;
            this.lc_comboBoxEditPunktauswahl.CustomizationFormText = "Punktauswahl";
            this.lc_comboBoxEditPunktauswahl.Location = new System.Drawing.Point(0, 26);
            this.lc_comboBoxEditPunktauswahl.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxEditPunktauswahl.MinSize = new System.Drawing.Size(161, 26);
            this.lc_comboBoxEditPunktauswahl.Name = "lc_comboBoxEditPunktauswahl";
            this.lc_comboBoxEditPunktauswahl.Size = new System.Drawing.Size(570, 26);
            this.lc_comboBoxEditPunktauswahl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditPunktauswahl.Text = "Punktauswahl";
            this.lc_comboBoxEditPunktauswahl.TextSize = new System.Drawing.Size(83, 16);
            // 
            // lc_but_Exportieren
            // 
            this.lc_but_Exportieren.Control = this.but_Exportieren;
            this.lc_but_Exportieren.CustomizationFormText = "lc_but_Exportieren";
            this.lc_but_Exportieren.Location = new System.Drawing.Point(0, 124);
            this.lc_but_Exportieren.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_Exportieren.MinSize = new System.Drawing.Size(76, 31);
            this.lc_but_Exportieren.Name = "lc_but_Exportieren";
            this.lc_but_Exportieren.Size = new System.Drawing.Size(284, 31);
            this.lc_but_Exportieren.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Exportieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Exportieren.TextVisible = false;
            // 
            // lc_but_Abbruch
            // 
            this.lc_but_Abbruch.Control = this.but_Abbruch;
            this.lc_but_Abbruch.CustomizationFormText = "lc_but_Abbruch";
            this.lc_but_Abbruch.Location = new System.Drawing.Point(284, 124);
            this.lc_but_Abbruch.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_but_Abbruch.MinSize = new System.Drawing.Size(72, 31);
            this.lc_but_Abbruch.Name = "lc_but_Abbruch";
            this.lc_but_Abbruch.Size = new System.Drawing.Size(286, 31);
            this.lc_but_Abbruch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Abbruch.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbruch.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 78);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(570, 46);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_SortierungAusgabe
            // 
            this.lci_SortierungAusgabe.Control = this.comboBoxEditSortierung;
            this.lci_SortierungAusgabe.Location = new System.Drawing.Point(0, 52);
            this.lci_SortierungAusgabe.MaxSize = new System.Drawing.Size(0, 26);
            this.lci_SortierungAusgabe.MinSize = new System.Drawing.Size(161, 26);
            this.lci_SortierungAusgabe.Name = "lci_SortierungAusgabe";
            this.lci_SortierungAusgabe.Size = new System.Drawing.Size(570, 26);
            this.lci_SortierungAusgabe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SortierungAusgabe.Text = "Sortierung";
            this.lci_SortierungAusgabe.TextSize = new System.Drawing.Size(83, 16);
            // 
            // xctrlBasisPunktexport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlBasisPunktexport";
            this.Size = new System.Drawing.Size(572, 157);
            this.Load += new System.EventHandler(this.xctrlBasisPunktexport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSortierung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktauswahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatierung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFormatierung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktauswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Exportieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbruch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SortierungAusgabe)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
