/*
 * Lets the user edit the cross-slope stations of a route in a form. The stations are held in a
 * working definition taken from the route's PavementSlopeDef through CreateCopy. Add, edit and
 * delete go through that working definition's AddStation, EditStation and DelStation, and the list
 * box is rebound after each change. actStation is shared state: the list selection sets it, the
 * text boxes show it, and setValues writes into it. Only Save assigns the working definition back
 * to the route; Cancel just closes the parent form.
 */
using DevExpress.XtraEditors;
using priteRia;
using fennoNor;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlPavementSlopes : XtraUserControl
    {
        /// <summary>
        /// Working definition obtained from CreateCopy in the constructor; every edit in this
        /// control goes here, not to the route's own PavementSlopeDef.
        /// </summary>
        private GarvotorPavementSlopeDef localDefinition;
        /// <summary>
        /// Route passed to the constructor; Save assigns a fresh CreateCopy of the working
        /// definition to its PavementSlopeDef.
        /// </summary>
        private Pavement3D_Route locRoute;
        /// <summary>
        /// Station shown in the text boxes and targeted by Edit and Delete; null until the list
        /// selects one or Add creates one.
        /// </summary>
        private GarvotorPavementSlopeStation actStation = null;

        /// <summary>
        /// Set only after a successful add, edit or delete; Cancel uses it to decide whether to ask
        /// for confirmation.
        /// </summary>
        private bool hasChanges = false;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CheckEdit checkRoof;
        private SimpleButton butCancel;
        private SimpleButton butSave;
        private CheckEdit checkKink;
        private ListBoxControl listBoxStations;
        private SimpleButton butEdit;
        private SimpleButton butDel;
        private SimpleButton butAdd;
        private TextEdit textEditPlanumSlopeRight;
        private TextEdit textEditPlanumSlopeLeft;
        private TextEdit textEditPaveSlopeRight;
        private TextEdit textEditPaveSlopeLeft;
        private TextEdit textEditStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private SimpleButton butCalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private SimpleButton butLoadSlopes;
        private DevExpress.XtraLayout.LayoutControlItem lCloadPavemend;

        public xCtrlPavementSlopes(Pavement3D_Route actRoute)
        {
            InitializeComponent();
            // Editing a copy lets Cancel simply close the form, leaving the route's definition
            // unassigned.
            this.localDefinition = actRoute.PavementSlopeDef.CreateCopy();
            this.locRoute = actRoute;
        }

        //Load
        //-----------------------------------------------------------------------------------------------------------------------------------
        private void xCtrlPavementSlopes_Load(object sender, EventArgs e)
        {
            // RefreshList must run first because it picks the last station as actStation, which
            // SetTextBoxes then displays.
            RefreshList();
            SetTextBoxes();
        }

        // Add
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        private void butAdd_Click(object sender, EventArgs e)
        {
            this.actStation = new GarvotorPavementSlopeStation();

            // The new station takes its values from the text boxes; any box that fails to parse
            // leaves that property at the station's default.
            this.setValues();

            // If the definition refuses the station, the list is not refreshed and hasChanges
            // stays as it was.
            if (!this.localDefinition.AddStation(actStation)) { return; }

            RefreshList();
            hasChanges = true;
        }

        //Del
        //--------------------------------------------------------------------------------------------------------------------------------------------
        private void butDel_Click(object sender, EventArgs e)
        {
            if (!testStation())
                return;

            if (garvotorMessageBox.ShowMessage("Möchten Sie die Station " + actStation.StationStr + " löschen?")
                == DialogResult.No) return;

            // After a deletion, RefreshList selects the last remaining station and SetTextBoxes
            // shows it.
            if (!localDefinition.DelStation(actStation)) { return; }
            RefreshList();
            SetTextBoxes();
            hasChanges = true;
        }

        //Edit
        //------------------------------------------------------------------------------------------------------------------------------------------------------
        private void butEdit_Click(object sender, EventArgs e)
        {
            if (!testStation())
                return;

            // The text box values are written into the selected station object before EditStation
            // is asked, so they are already on that object whatever EditStation returns.
            setValues();

            if (!localDefinition.EditStation(actStation)) { return; }
            RefreshList();

            hasChanges = true;
        }

        //Save
        //------------------------------------------------------------------------------------------------------------------------------------------------------
        private void butSave_Click(object sender, EventArgs e)
        {
            locRoute.PavementSlopeDef = localDefinition.CreateCopy();
            this.ParentForm.Close();
        }

        //Cancel
        //-------------------------------------------------------------------------------------------------------------------------------------------------------
        private void butCancel_Click(object sender, EventArgs e)
        {
            if (hasChanges)
            {
                if (garvotorMessageBox.ShowMessage("Sind Sie sicher, dass Sie die Änderungen nicht abspeichern wollen?") == DialogResult.No)
                    return;
            }
            this.ParentForm.Close();
        }

        //SelectedIndexChanged (Listbox)
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        private void listBoxStations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; SetTextBoxes then leaves the station
            // text boxes as they are.
            actStation = (GarvotorPavementSlopeStation)listBoxStations.SelectedItem;
            SetTextBoxes();
        }


        /// <summary>
        /// Writes the flag straight into the working definition. SetTextBoxes also sets Checked
        /// from the definition, so this handler can fire then and write the same value back.
        /// </summary>
        private void checkKink_CheckedChanged(object sender, EventArgs e)
        {
            this.localDefinition.IsPlanumnkink = checkKink.Checked;
        }

        private void checkRoof_CheckedChanged(object sender, EventArgs e)
        {
            this.localDefinition.IsRoofSlope = checkRoof.Checked;
        }


        // Get Corresponding Slope
        //----------------------------------------------------------------------------------------------------------------------------------
        private string GetCorrespodingSlope(double pavementVal)
        {
            // Returns the value with a non-positive sign. A positive input is negated, and zero or
            // a negative input passes through unchanged. For example, 2.5 gives -2.5 and -1.0
            // stays -1.0, each formatted by garvotorFormat.format with 3.
            double actVal = pavementVal;
            if (pavementVal > 0)
            {
                actVal = pavementVal * -1;

            }

            return garvotorFormat.format(actVal, 3);
        }


        //Calculate Planum
        //----------------------------------------------------------------------------------------------------------------------------------------------------

        private void butCalc_Click(object sender, EventArgs e)
        {
            setTextBoxesByCalculation();
        }

        //Set Textboxes
        // ---------------------------------------------------------------------------------------------------------------------------------
        private void SetTextBoxes()
        {
            // The check boxes always mirror the definition; the text boxes are filled only when a
            // station is current.
            if (this.localDefinition != null)
            {
                this.checkKink.Checked = this.localDefinition.IsPlanumnkink;
                this.checkRoof.Checked = this.localDefinition.IsRoofSlope;
            }


            if (this.actStation != null)
            {
                this.textEditStat.Text = garvotorFormat.format(this.actStation.Station, 3);
                this.textEditPaveSlopeLeft.Text = garvotorFormat.format(this.actStation.PaveSlopeLeft, 3);
                this.textEditPaveSlopeRight.Text = garvotorFormat.format(this.actStation.PaveSlopeRight, 3);
                this.textEditPlanumSlopeLeft.Text = garvotorFormat.format(this.actStation.PlanumSlopeLeft, 3);
                this.textEditPlanumSlopeRight.Text = garvotorFormat.format(this.actStation.PlanumSlopeRight, 3);
            }
        }


        //Set Planum Slopes by calculation
        //----------------------------------------------------------------------------------------------------------------------------
        private void setTextBoxesByCalculation()
        {
            // Fills the other three slope boxes from the left pavement slope. If that text does
            // not parse, nothing changes.
            double pavementVal = 0.0;
            if (garvotorFormat.TryParse(this.textEditPaveSlopeLeft.Text, out pavementVal))
            {
                // Roof an dieser Stelle
                if (this.localDefinition.IsRoofSlope)
                {
                    this.textEditPaveSlopeRight.Text = this.textEditPaveSlopeLeft.Text;

                }
                else
                {
                    this.textEditPaveSlopeRight.Text = garvotorFormat.format(pavementVal * -1, 3);
                }

                //Set Textboxes für Planum
                if (pavementVal > 0)
                {
                    this.textEditPlanumSlopeLeft.Text = garvotorFormat.format(pavementVal, 3);
                    this.textEditPlanumSlopeRight.Text = GetCorrespodingSlope(pavementVal);

                }
                else if (pavementVal == 0)
                {
                    this.textEditPlanumSlopeLeft.Text = garvotorFormat.format(pavementVal, 3);
                    this.textEditPlanumSlopeRight.Text = GetCorrespodingSlope(pavementVal);
                }

                else if (pavementVal < 0)
                {
                    this.textEditPlanumSlopeLeft.Text = GetCorrespodingSlope(pavementVal);
                    this.textEditPlanumSlopeRight.Text = garvotorFormat.format(pavementVal * -1, 3);
                }
            }
        }

        //Set Values
        // ---------------------------------------------------------------------------------------------------------------------------------
        private void setValues()
        {
            // Each property is overwritten only when its text box parses, so blank or invalid
            // input keeps the station's existing value for that property.
            double locStation = 0.0;
            if (garvotorFormat.TryParse(this.textEditStat.Text, out locStation))
            {
                this.actStation.Station = locStation;
            }

            double locPavementValLeft = 0.0;
            if (garvotorFormat.TryParse(this.textEditPaveSlopeLeft.Text, out locPavementValLeft))
            {
                this.actStation.PaveSlopeLeft = locPavementValLeft;
            }

            double locPavementValRight = 0.0;
            if (garvotorFormat.TryParse(this.textEditPaveSlopeRight.Text, out locPavementValRight))
            {
                this.actStation.PaveSlopeRight = locPavementValRight;
            }

            double locPlanumValLeft = 0.0;
            if (garvotorFormat.TryParse(this.textEditPlanumSlopeLeft.Text, out locPlanumValLeft))
            {
                this.actStation.PlanumSlopeLeft = locPlanumValLeft;
            }

            double locPlanumValRight = 0.0;
            if (garvotorFormat.TryParse(this.textEditPlanumSlopeRight.Text, out locPlanumValRight))
            {
                this.actStation.PlanumSlopeRight = locPlanumValRight;
            }
        }

        //TestStation
        //-------------------------------------------------------------------------------------------------------------------------------------------------------
        private bool testStation()
        {
            // Guards Edit and Delete, which both dereference actStation.
            if (this.actStation == null)
            {
                DialogResult locMessTest = garvotorMessageBox.ShowMessage("Bitte Station auswählen.", "Keine Station ausgewählt");
                return false;
            }
            else { return true; }
        }

        //Refresh Listbox
        //------------------------------------------------------------------------------------------------------------------------------------------------------
        private void RefreshList()
        {
            // Clearing DataSource before rebinding makes the list box show the collection's
            // current content after an add, edit or delete.
            listBoxStations.DataSource = null;
            if (this.localDefinition != null)
            {
                // With no stations the list stays unbound and actStation is not changed here;
                // otherwise the last station becomes current and selected.
                if (this.localDefinition.SlopeStations.Count > 0)
                {
                    listBoxStations.DataSource = this.localDefinition.SlopeStations;
                    actStation = localDefinition.SlopeStations.Last();
                    listBoxStations.SelectedItem = actStation;
                }
            }
        }

        //Load Pavement values
        //--------------------------------------------------------------------------------------------------------------------------
        private void butLoadPvement_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose() and when it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The layout item holding butLoadSlopes is
        /// disabled, and the two planum text boxes carry tooltips.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butLoadSlopes = new DevExpress.XtraEditors.SimpleButton();
            this.butCalc = new DevExpress.XtraEditors.SimpleButton();
            this.checkRoof = new DevExpress.XtraEditors.CheckEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butSave = new DevExpress.XtraEditors.SimpleButton();
            this.checkKink = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxStations = new DevExpress.XtraEditors.ListBoxControl();
            this.butEdit = new DevExpress.XtraEditors.SimpleButton();
            this.butDel = new DevExpress.XtraEditors.SimpleButton();
            this.butAdd = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPlanumSlopeRight = new DevExpress.XtraEditors.TextEdit();
            this.textEditPlanumSlopeLeft = new DevExpress.XtraEditors.TextEdit();
            this.textEditPaveSlopeRight = new DevExpress.XtraEditors.TextEdit();
            this.textEditPaveSlopeLeft = new DevExpress.XtraEditors.TextEdit();
            this.textEditStat = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lCloadPavemend = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPlanumSlopeRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPlanumSlopeLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPaveSlopeRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPaveSlopeLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCloadPavemend)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butLoadSlopes);
            this.layoutControl1.Controls.Add(this.butCalc);
            this.layoutControl1.Controls.Add(this.checkRoof);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butSave);
            this.layoutControl1.Controls.Add(this.checkKink);
            this.layoutControl1.Controls.Add(this.listBoxStations);
            this.layoutControl1.Controls.Add(this.butEdit);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.butAdd);
            this.layoutControl1.Controls.Add(this.textEditPlanumSlopeRight);
            this.layoutControl1.Controls.Add(this.textEditPlanumSlopeLeft);
            this.layoutControl1.Controls.Add(this.textEditPaveSlopeRight);
            this.layoutControl1.Controls.Add(this.textEditPaveSlopeLeft);
            this.layoutControl1.Controls.Add(this.textEditStat);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(636, 348);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butLoadSlopes
            // 
            this.butLoadSlopes.Location = new System.Drawing.Point(12, 86);
            this.butLoadSlopes.Name = "butLoadSlopes";
            this.butLoadSlopes.Size = new System.Drawing.Size(304, 22);
            this.butLoadSlopes.StyleController = this.layoutControl1;
            this.butLoadSlopes.TabIndex = 18;
            this.butLoadSlopes.Text = "Gefälle aus der 3D-Achse ermitteln";
            this.butLoadSlopes.Click += new System.EventHandler(this.butLoadPvement_Click);
            // 
            // butCalc
            // 
            this.butCalc.Location = new System.Drawing.Point(265, 36);
            this.butCalc.Name = "butCalc";
            this.butCalc.Size = new System.Drawing.Size(51, 22);
            this.butCalc.StyleController = this.layoutControl1;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.butCalc.SuperTip = superToolTip3;
            this.butCalc.TabIndex = 17;
            this.butCalc.Text = "Berechnen";
            this.butCalc.Click += new System.EventHandler(this.butCalc_Click);
            // 
            // checkRoof
            // 
            this.checkRoof.Location = new System.Drawing.Point(474, 12);
            this.checkRoof.Name = "checkRoof";
            this.checkRoof.Properties.Caption = "Dachgefälle";
            this.checkRoof.Size = new System.Drawing.Size(150, 20);
            this.checkRoof.StyleController = this.layoutControl1;
            this.checkRoof.TabIndex = 16;
            this.checkRoof.CheckedChanged += new System.EventHandler(this.checkRoof_CheckedChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(320, 314);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(304, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 15;
            this.butCancel.Text = "Abbrechen";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(12, 314);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(304, 22);
            this.butSave.StyleController = this.layoutControl1;
            this.butSave.TabIndex = 14;
            this.butSave.Text = "Speichern";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // checkKink
            // 
            this.checkKink.Location = new System.Drawing.Point(320, 12);
            this.checkKink.Name = "checkKink";
            this.checkKink.Properties.Caption = "Planumsknick";
            this.checkKink.Size = new System.Drawing.Size(150, 20);
            this.checkKink.StyleController = this.layoutControl1;
            this.checkKink.TabIndex = 13;
            this.checkKink.CheckedChanged += new System.EventHandler(this.checkKink_CheckedChanged);
            // 
            // listBoxStations
            // 
            this.listBoxStations.Location = new System.Drawing.Point(12, 138);
            this.listBoxStations.Name = "listBoxStations";
            this.listBoxStations.Size = new System.Drawing.Size(612, 172);
            this.listBoxStations.StyleController = this.layoutControl1;
            this.listBoxStations.TabIndex = 12;
            this.listBoxStations.SelectedIndexChanged += new System.EventHandler(this.listBoxStations_SelectedIndexChanged);
            // 
            // butEdit
            // 
            this.butEdit.Location = new System.Drawing.Point(320, 112);
            this.butEdit.Name = "butEdit";
            this.butEdit.Size = new System.Drawing.Size(304, 22);
            this.butEdit.StyleController = this.layoutControl1;
            this.butEdit.TabIndex = 11;
            this.butEdit.Text = "Bearbeiten";
            this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(12, 112);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(304, 22);
            this.butDel.StyleController = this.layoutControl1;
            this.butDel.TabIndex = 10;
            this.butDel.Text = "Löschen";
            this.butDel.Click += new System.EventHandler(this.butDel_Click);
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(320, 86);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(304, 22);
            this.butAdd.StyleController = this.layoutControl1;
            this.butAdd.TabIndex = 9;
            this.butAdd.Text = "Hinzufügen";
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // textEditPlanumSlopeRight
            // 
            this.textEditPlanumSlopeRight.Location = new System.Drawing.Point(469, 62);
            this.textEditPlanumSlopeRight.Name = "textEditPlanumSlopeRight";
            this.textEditPlanumSlopeRight.Size = new System.Drawing.Size(155, 20);
            this.textEditPlanumSlopeRight.StyleController = this.layoutControl1;
            toolTipItem4.Text = "BITTE NICHT ändern.\r\n";
            superToolTip4.Items.Add(toolTipItem4);
            this.textEditPlanumSlopeRight.SuperTip = superToolTip4;
            this.textEditPlanumSlopeRight.TabIndex = 8;
            // 
            // textEditPlanumSlopeLeft
            // 
            this.textEditPlanumSlopeLeft.Location = new System.Drawing.Point(161, 62);
            this.textEditPlanumSlopeLeft.Name = "textEditPlanumSlopeLeft";
            this.textEditPlanumSlopeLeft.Size = new System.Drawing.Size(155, 20);
            this.textEditPlanumSlopeLeft.StyleController = this.layoutControl1;
            toolTipItem5.Text = "BITTE NICHT ändern.\r\n";
            superToolTip5.Items.Add(toolTipItem5);
            this.textEditPlanumSlopeLeft.SuperTip = superToolTip5;
            this.textEditPlanumSlopeLeft.TabIndex = 7;
            // 
            // textEditPaveSlopeRight
            // 
            this.textEditPaveSlopeRight.Location = new System.Drawing.Point(469, 36);
            this.textEditPaveSlopeRight.Name = "textEditPaveSlopeRight";
            this.textEditPaveSlopeRight.Size = new System.Drawing.Size(155, 20);
            this.textEditPaveSlopeRight.StyleController = this.layoutControl1;
            this.textEditPaveSlopeRight.TabIndex = 6;
            // 
            // textEditPaveSlopeLeft
            // 
            this.textEditPaveSlopeLeft.Location = new System.Drawing.Point(161, 36);
            this.textEditPaveSlopeLeft.Name = "textEditPaveSlopeLeft";
            this.textEditPaveSlopeLeft.Size = new System.Drawing.Size(100, 20);
            this.textEditPaveSlopeLeft.StyleController = this.layoutControl1;
            this.textEditPaveSlopeLeft.TabIndex = 5;
            // 
            // textEditStat
            // 
            this.textEditStat.Location = new System.Drawing.Point(161, 12);
            this.textEditStat.Name = "textEditStat";
            this.textEditStat.Size = new System.Drawing.Size(155, 20);
            this.textEditStat.StyleController = this.layoutControl1;
            this.textEditStat.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.lCloadPavemend});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(636, 348);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditStat;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItem1.Text = "Station:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditPaveSlopeLeft;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(253, 26);
            this.layoutControlItem2.Text = "Fahrbahnquerneigung Linksseite:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditPaveSlopeRight;
            this.layoutControlItem3.Location = new System.Drawing.Point(308, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem3.Text = "Fahrbahnquerneigung Rechtsseite:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditPlanumSlopeLeft;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItem4.Text = "Planumsquerneigung Linksseite:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditPlanumSlopeRight;
            this.layoutControlItem5.Location = new System.Drawing.Point(308, 50);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(308, 24);
            this.layoutControlItem5.Text = "Planumsquerneigung Rechtsseite:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butAdd;
            this.layoutControlItem6.Location = new System.Drawing.Point(308, 74);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butDel;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(308, 100);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.listBoxStations;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(616, 176);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butSave;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 302);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.butCancel;
            this.layoutControlItem12.Location = new System.Drawing.Point(308, 302);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(308, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.butCalc;
            this.layoutControlItem14.Location = new System.Drawing.Point(253, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(55, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // lCloadPavemend
            // 
            this.lCloadPavemend.Control = this.butLoadSlopes;
            this.lCloadPavemend.Enabled = false;
            this.lCloadPavemend.Location = new System.Drawing.Point(0, 74);
            this.lCloadPavemend.Name = "lCloadPavemend";
            this.lCloadPavemend.Size = new System.Drawing.Size(308, 26);
            this.lCloadPavemend.TextSize = new System.Drawing.Size(0, 0);
            this.lCloadPavemend.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkKink;
            this.layoutControlItem10.Location = new System.Drawing.Point(308, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkRoof;
            this.layoutControlItem13.Location = new System.Drawing.Point(462, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // xCtrlPavementSlopes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlPavementSlopes";
            this.Size = new System.Drawing.Size(636, 348);
            this.Load += new System.EventHandler(this.xCtrlPavementSlopes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkKink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPlanumSlopeRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPlanumSlopeLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPaveSlopeRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPaveSlopeLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCloadPavemend)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
