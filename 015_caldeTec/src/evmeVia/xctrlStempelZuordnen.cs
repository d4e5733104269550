/*
 * Dialog control that lets the user pick a stamp from a configured list, choose its alignment and
 * a scale factor, edit the stamp's variable values in a grid, and see a preview in an embedded 2D
 * graphic control. Construction builds the controls, appends the configured stamp names after the
 * fixed "Stempel : keine" entry and creates the local graphic module used for every preview.
 * Choosing a stamp makes the shared Fachkonzept instance load it from file along with its variable
 * table, which the grid then shows; each cell edit saves that table back and redraws the preview.
 * The caller reads the public properties and _IsCanceled after the form closes; this control sets
 * _IsCanceled to false only when OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using lorlaZa;
using teldeLin;
using DevExpress.XtraGrid.Columns;

namespace evmeVia
{
    /// <summary>
    ///  Stempel einem Dialog zuweisen
    /// </summary>
    public class xctrlStempelZuordnen : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;

        #region Stempel
        /// <summary>
        /// Name des Stempels
        /// </summary>
        public string _SelectedStempelName
        {
            get
            {
                // Index 0 is the fixed "Stempel : keine" entry, so "no stamp" is reported as an
                // empty string rather than as its display text.
                if (comboBoxEditStempelfeld.SelectedIndex == 0)
                    return "";

                return comboBoxEditStempelfeld.SelectedItem.ToString();
            }
            set
            {
                // An empty name selects the "keine" entry, and any other name must match a string
                // item exactly; if none matches, the current selection is left unchanged.
                if (value =="")
                {
                    comboBoxEditStempelfeld.SelectedIndex = 0;
                    return;
                }
                for (int i = 0; i < comboBoxEditStempelfeld.Properties.Items.Count; i++)
                {
                    if (comboBoxEditStempelfeld.Properties.Items[i] is string)
                    {
                        if (comboBoxEditStempelfeld.Properties.Items[i].ToString().Equals(value))
                        {
                            comboBoxEditStempelfeld.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lage des Stempels
        /// </summary>
        public int _StempelLocation
        {
            // Returns the raw combo index, which follows the designer's item order: 0 for
            // "rechtsbündig :", 1 for "linksbündig :".
            get { return comboBoxEditLage.SelectedIndex; }
            set 
            {
                // Only 0 maps to index 0, and every other value selects index 1, so for example 2
                // or -1 both select "linksbündig :".
                if (value == 0)
                {
                    comboBoxEditLage.SelectedIndex = 0;
                    return;
                }
                comboBoxEditLage.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Faktor des Stempels
        /// </summary>
        public double _StempelScale
        {
            // The getter parses the editor text with the current culture, and the setter writes it
            // with the current culture, so both sides use the same decimal separator.
            get { return Double.Parse(spinEditFaktor.Text); }
            set { spinEditFaktor.Text = value.ToString(); }
        }
        #endregion

        #region LocalGraphic
        /// <summary>
        /// lokales Graphicmodul
        /// </summary>
        public graphicDataSourceModule LocalGI = null;
        #endregion

        /// <summary>
        /// Dialog abgebrochen
        /// </summary>
        public bool _IsCanceled = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public xctrlStempelZuordnen()
        {
            // The controls must exist before icons and values are assigned to them.
            InitializeComponent();
            setIcons();
            // Passing true also creates the local graphic module that DrawCurrentField draws into.
            setValues(true);
        }

        #region set

        /// <summary>
        /// Icons laden
        /// </summary>
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_checkYes_24x24.png", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_checkNo_24x24.png", true, 24, 24);
        }

        /// <summary>
        /// Werte initialisieren
        /// </summary>
        /// <param name="initializeGraphic"></param>
        private void setValues(bool initializeGraphic)
        {
            if (initializeGraphic)
            {
                try
                {
                    // If creating the module throws, the exception is swallowed and LocalGI stays
                    // null; DrawCurrentField then fails inside its own try block and draws
                    // nothing.
                    LocalGI = graphicControl2DStempelfeld.InitLocalGraphicModule();
                }
                catch
                {
                }
            }

            // Shows the name of the currently selected plot frame in the disabled text field.
            textEditPlanausschnitt.Text = jalraLia.PlotFrames._Instance._SelectedPlotframe._Name;

            List<string> stList = Fachkonzept._Instance._ConfigStempelNameList;
            // Names are appended after the designer's "Stempel : keine" item, so the name at list
            // position n lands at combo index n+1.
            comboBoxEditStempelfeld.Properties.Items.AddRange(stList);

            // Numeric mask with "n2" format, also used for display, so the factor is entered and
            // shown as a number with two decimals.
            spinEditFaktor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            spinEditFaktor.Properties.Mask.EditMask = "n2";
            spinEditFaktor.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Dialog bestätigt => canceled = false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Only this path clears the flag; Cancel leaves the initial true.
            _IsCanceled = false;
            garvotorForm.CloseForm(this);
            return;
        }

        /// <summary>
        /// Dialog abbrechen => canceled = true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
            return;
        }


        /// <summary>
        /// Daten laden beim Laden des Dialogs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xctrlStempelZuordnen_Load(object sender, EventArgs e)
        {
            // Draws the preview once the control is loaded; with no stamp chosen, this only clears
            // and refreshes the empty view.
            DrawCurrentField();
        }
     

        /// <summary>
        /// Stempelfeld aus Datei laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditStempelfeld_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFieldFromFile();
        }


        /// <summary>
        /// Stempelinhalte in den Dataset laden
        /// </summary>
        private void LoadFieldFromFile()
        {
            // The guard skips the -1 state of an empty selection; index 0 still passes, so
            // choosing "keine" calls the loader with an empty name.
            if (comboBoxEditStempelfeld.SelectedIndex >= 0)
            {
                // Order matters: the stamp must be loaded before its variable table is read and
                // bound, and both before the preview draws it.
                Fachkonzept._Instance.LoadStempelFromFile(_SelectedStempelName);
                LoadVardataFromField();
                DrawCurrentField();
            }
        }

        /// <summary>
        /// Stempelinhalte Laden
        /// </summary>
        private void LoadVardataFromField()
        {
            Fachkonzept._Instance.LoadVarData();
            // Binds the grid to the table held by the shared Fachkonzept instance, which
            // SaveVardataToField later persists.
            gridControlStempelfeld.DataSource = Fachkonzept._Instance._VarDT;
        }

        /// <summary>
        /// Stempelinhalte Sichern
        /// </summary>
        private void SaveVardataToField()
        {
            // Saves the edited variable table first, then redraws so the preview shows the new
            // values.
            Fachkonzept._Instance.SaveVarData();
            DrawCurrentField();
        }


        /// <summary>
        /// aktuellen Stempel Zeichnen
        /// </summary>
        private void DrawCurrentField()
        {
            try
            {
                // Clearing first keeps a previously drawn stamp from staying visible after
                // switching to "keine".
                LocalGI.GL.Clear();

                // Index 0 means no stamp, so only a real stamp is drawn into the display list.
                if (comboBoxEditStempelfeld.SelectedIndex > 0)
                {//Stempel
                    solsaBex.InterfaceModuleStempelfeld._Instance.IF_DrawToDisplayList(
                        LocalGI.GL, false);
                }

                LocalGI.RedrawNew();
                // ZoomAll fits the view to whatever was drawn; DoEvents lets the control repaint
                // before the method returns.
                LocalGI.ZoomAll();
                Application.DoEvents();
            }
            catch { }
        }

        /// <summary>
        /// Zelle geändert => Sichern notwendig
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewStempelfeld_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Every single cell change triggers a save and a full redraw.
            SaveVardataToField();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// When disposing explicitly, releases the designer's component container, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            spinEditFaktor = new DevExpress.XtraEditors.SpinEdit();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            gridControlStempelfeld = new DevExpress.XtraGrid.GridControl();
            gridViewStempelfeld = new DevExpress.XtraGrid.Views.Grid.GridView();
            graphicControl2DStempelfeld = new lorlaZa.graphicControl2D();
            comboBoxEditLage = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditStempelfeld = new DevExpress.XtraEditors.ComboBoxEdit();
            textEditPlanausschnitt = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_textEditPlanausschnitt = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditStempelfeld = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditLage = new DevExpress.XtraLayout.LayoutControlItem();
            lc_graphicControl2DStempelfeld = new DevExpress.XtraLayout.LayoutControlItem();
            lc_gridControlStempelfeld = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            lc_spinEditFaktor = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditFaktor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStempelfeld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStempelfeld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditLage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditStempelfeld.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPlanausschnitt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditPlanausschnitt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditStempelfeld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditLage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_graphicControl2DStempelfeld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_gridControlStempelfeld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditFaktor).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(spinEditFaktor);
            layoutControl1.Controls.Add(simpleButtonCancel);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(gridControlStempelfeld);
            layoutControl1.Controls.Add(graphicControl2DStempelfeld);
            layoutControl1.Controls.Add(comboBoxEditLage);
            layoutControl1.Controls.Add(comboBoxEditStempelfeld);
            layoutControl1.Controls.Add(textEditPlanausschnitt);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(887, 432);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // spinEditFaktor
            // 
            spinEditFaktor.EditValue = new decimal(new int[] { 100, 0, 0, 131072 });
            spinEditFaktor.Location = new System.Drawing.Point(676, 40);
            spinEditFaktor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            spinEditFaktor.Name = "spinEditFaktor";
            spinEditFaktor.Properties.AutoHeight = false;
            spinEditFaktor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditFaktor.Size = new System.Drawing.Size(197, 24);
            spinEditFaktor.StyleController = layoutControl1;
            spinEditFaktor.TabIndex = 12;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(455, 391);
            simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(418, 27);
            simpleButtonCancel.StyleController = layoutControl1;
            simpleButtonCancel.TabIndex = 11;
            simpleButtonCancel.Text = "Stempel nicht ändern";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(14, 391);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(437, 27);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 10;
            simpleButtonOK.Text = "Stempel ändern";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // gridControlStempelfeld
            // 
            gridControlStempelfeld.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            gridControlStempelfeld.Location = new System.Drawing.Point(455, 68);
            gridControlStempelfeld.MainView = gridViewStempelfeld;
            gridControlStempelfeld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            gridControlStempelfeld.Name = "gridControlStempelfeld";
            gridControlStempelfeld.Size = new System.Drawing.Size(418, 319);
            gridControlStempelfeld.TabIndex = 9;
            gridControlStempelfeld.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewStempelfeld });
            // 
            // gridViewStempelfeld
            // 
            gridViewStempelfeld.DetailHeight = 431;
            gridViewStempelfeld.GridControl = gridControlStempelfeld;
            gridViewStempelfeld.Name = "gridViewStempelfeld";
            gridViewStempelfeld.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridViewStempelfeld.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gridViewStempelfeld.OptionsCustomization.AllowColumnMoving = false;
            gridViewStempelfeld.OptionsCustomization.AllowFilter = false;
            gridViewStempelfeld.OptionsCustomization.AllowSort = false;
            gridViewStempelfeld.OptionsView.ShowGroupPanel = false;
            gridViewStempelfeld.CellValueChanged += gridViewStempelfeld_CellValueChanged;
            // 
            // graphicControl2DStempelfeld
            // 
            graphicControl2DStempelfeld.Location = new System.Drawing.Point(14, 68);
            graphicControl2DStempelfeld.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            graphicControl2DStempelfeld.Name = "graphicControl2DStempelfeld";
            graphicControl2DStempelfeld.Size = new System.Drawing.Size(437, 319);
            graphicControl2DStempelfeld.TabIndex = 8;
            // 
            // comboBoxEditLage
            // 
            comboBoxEditLage.EditValue = "linksbündig :";
            comboBoxEditLage.Location = new System.Drawing.Point(492, 40);
            comboBoxEditLage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditLage.Name = "comboBoxEditLage";
            comboBoxEditLage.Properties.AutoHeight = false;
            comboBoxEditLage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditLage.Properties.Items.AddRange(new object[] { "rechtsbündig :", "linksbündig :" });
            comboBoxEditLage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditLage.Size = new System.Drawing.Size(134, 24);
            comboBoxEditLage.StyleController = layoutControl1;
            comboBoxEditLage.TabIndex = 6;
            // 
            // comboBoxEditStempelfeld
            // 
            comboBoxEditStempelfeld.EditValue = "Stempel : keine";
            comboBoxEditStempelfeld.Location = new System.Drawing.Point(103, 40);
            comboBoxEditStempelfeld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditStempelfeld.Name = "comboBoxEditStempelfeld";
            comboBoxEditStempelfeld.Properties.AutoHeight = false;
            comboBoxEditStempelfeld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditStempelfeld.Properties.Items.AddRange(new object[] { "Stempel : keine" });
            comboBoxEditStempelfeld.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditStempelfeld.Size = new System.Drawing.Size(348, 24);
            comboBoxEditStempelfeld.StyleController = layoutControl1;
            comboBoxEditStempelfeld.TabIndex = 5;
            comboBoxEditStempelfeld.SelectedIndexChanged += comboBoxEditStempelfeld_SelectedIndexChanged;
            // 
            // textEditPlanausschnitt
            // 
            textEditPlanausschnitt.Enabled = false;
            textEditPlanausschnitt.Location = new System.Drawing.Point(103, 14);
            textEditPlanausschnitt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditPlanausschnitt.Name = "textEditPlanausschnitt";
            textEditPlanausschnitt.Size = new System.Drawing.Size(770, 22);
            textEditPlanausschnitt.StyleController = layoutControl1;
            textEditPlanausschnitt.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_textEditPlanausschnitt, lc_comboBoxEditStempelfeld, lc_comboBoxEditLage, lc_graphicControl2DStempelfeld, lc_gridControlStempelfeld, lc_simpleButtonOK, lc_simpleButtonCancel, lc_spinEditFaktor });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(887, 432);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditPlanausschnitt
            // 
            lc_textEditPlanausschnitt.Control = textEditPlanausschnitt;
            lc_textEditPlanausschnitt.Location = new System.Drawing.Point(0, 0);
            lc_textEditPlanausschnitt.Name = "lc_textEditPlanausschnitt";
            lc_textEditPlanausschnitt.Size = new System.Drawing.Size(863, 26);
            lc_textEditPlanausschnitt.Text = "Planausschnitt :";
            lc_textEditPlanausschnitt.TextSize = new System.Drawing.Size(86, 16);
            // 
            // lc_comboBoxEditStempelfeld
            // 
            lc_comboBoxEditStempelfeld.Control = comboBoxEditStempelfeld;
            lc_comboBoxEditStempelfeld.Location = new System.Drawing.Point(0, 26);
            lc_comboBoxEditStempelfeld.Name = "lc_comboBoxEditStempelfeld";
            lc_comboBoxEditStempelfeld.Size = new System.Drawing.Size(441, 28);
            lc_comboBoxEditStempelfeld.Text = "Stempel :";
            lc_comboBoxEditStempelfeld.TextSize = new System.Drawing.Size(86, 16);
            // 
            // lc_comboBoxEditLage
            // 
            lc_comboBoxEditLage.Control = comboBoxEditLage;
            lc_comboBoxEditLage.Location = new System.Drawing.Point(441, 26);
            lc_comboBoxEditLage.Name = "lc_comboBoxEditLage";
            lc_comboBoxEditLage.Size = new System.Drawing.Size(175, 28);
            lc_comboBoxEditLage.Text = "Lage :";
            lc_comboBoxEditLage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithTextControlOnly;
            lc_comboBoxEditLage.TextSize = new System.Drawing.Size(32, 16);
            lc_comboBoxEditLage.TextToControlDistance = 5;
            // 
            // lc_graphicControl2DStempelfeld
            // 
            lc_graphicControl2DStempelfeld.Control = graphicControl2DStempelfeld;
            lc_graphicControl2DStempelfeld.Location = new System.Drawing.Point(0, 54);
            lc_graphicControl2DStempelfeld.Name = "lc_graphicControl2DStempelfeld";
            lc_graphicControl2DStempelfeld.Size = new System.Drawing.Size(441, 323);
            lc_graphicControl2DStempelfeld.TextSize = new System.Drawing.Size(0, 0);
            lc_graphicControl2DStempelfeld.TextVisible = false;
            // 
            // lc_gridControlStempelfeld
            // 
            lc_gridControlStempelfeld.Control = gridControlStempelfeld;
            lc_gridControlStempelfeld.Location = new System.Drawing.Point(441, 54);
            lc_gridControlStempelfeld.Name = "lc_gridControlStempelfeld";
            lc_gridControlStempelfeld.Size = new System.Drawing.Size(422, 323);
            lc_gridControlStempelfeld.TextSize = new System.Drawing.Size(0, 0);
            lc_gridControlStempelfeld.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 377);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(441, 31);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            lc_simpleButtonCancel.Control = simpleButtonCancel;
            lc_simpleButtonCancel.Location = new System.Drawing.Point(441, 377);
            lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            lc_simpleButtonCancel.Size = new System.Drawing.Size(422, 31);
            lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonCancel.TextVisible = false;
            // 
            // lc_spinEditFaktor
            // 
            lc_spinEditFaktor.Control = spinEditFaktor;
            lc_spinEditFaktor.Location = new System.Drawing.Point(616, 26);
            lc_spinEditFaktor.Name = "lc_spinEditFaktor";
            lc_spinEditFaktor.Size = new System.Drawing.Size(247, 28);
            lc_spinEditFaktor.Text = "Faktor :";
            lc_spinEditFaktor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignWithTextControlOnly;
            lc_spinEditFaktor.TextSize = new System.Drawing.Size(41, 16);
            lc_spinEditFaktor.TextToControlDistance = 5;
            // 
            // xctrlStempelZuordnen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "xctrlStempelZuordnen";
            Size = new System.Drawing.Size(887, 432);
            Load += xctrlStempelZuordnen_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spinEditFaktor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStempelfeld).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStempelfeld).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditLage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditStempelfeld.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPlanausschnitt.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditPlanausschnitt).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditStempelfeld).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditLage).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_graphicControl2DStempelfeld).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_gridControlStempelfeld).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditFaktor).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Item 0 is the designer's "Stempel : keine" and configured stamp names follow; typing is
        /// disabled, so only list entries can be chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStempelfeld;
        private DevExpress.XtraEditors.TextEdit textEditPlanausschnitt;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPlanausschnitt;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditStempelfeld;
        /// <summary>
        /// Holds two fixed items, "rechtsbündig :" at index 0 and "linksbündig :" at index 1, with
        /// typing disabled; _StempelLocation reads and writes this index.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLage;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        /// <summary>
        /// Shows the stamp's variable table; its view allows adding and deleting rows but not
        /// sorting, filtering or moving columns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlStempelfeld;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStempelfeld;
        /// <summary>
        /// Hosts the preview; setValues takes LocalGI from this control.
        /// </summary>
        private graphicControl2D graphicControl2DStempelfeld;
        private DevExpress.XtraLayout.LayoutControlItem lc_graphicControl2DStempelfeld;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlStempelfeld;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        /// <summary>
        /// Holds the scale factor that _StempelScale reads and writes as text.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditFaktor;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEditFaktor;
    }
}
