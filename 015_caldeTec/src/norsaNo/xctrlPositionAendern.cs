/*
 * Lets the user choose which positions belong to the active position list of the active layer,
 * using an embedded position tree. On Load it reads the layer and list from the Fachkonzept
 * singleton, sets the group header for the list type, loads the tree and pre-checks the positions
 * already in the list. On OK, testData checks every checked position against the unit rule for the
 * list type. If that passes, positions in unit t with a specific weight of 0 are sent to a
 * weight-entry prompt, the checked positions are written to the layer through EditPosition, and
 * the control removes itself from the dock panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using pelveNo;
using garvotor_Imagemanagement;
using sytaTec;
using torviVik;
using fennoNor;

namespace norsaNo
{
    public class xctrlPositionAendern : XtraUserControl
    {
        /// <summary>
        /// Set in the Load handler; the OK handler writes the confirmed positions into this layer.
        /// </summary>
        private GARVOTOR_Schicht currentSchicht;
        /// <summary>
        /// Its _InternalTyp chooses the header, the validation rule in testData and the type passed
        /// to EditPosition.
        /// </summary>
        private GARVOTOR_PositionList currentPositionList;

        private IContainer components;
        private LayoutControl layoutControl1;
        /// <summary>
        /// Serves every list type, not only Volumen; all reads and writes of the selection go
        /// through this control.
        /// </summary>
        private xctrlPositionsauswahl xctrlPositionsauswahlVolumen;
        private SimpleButton simpleButtonOK;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lc_simpleButtonOK;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem lc_xctrlPositionsauswahlVolumen;

        public xctrlPositionAendern()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Not a stored list: every read asks the tree for its currently checked positions, so it
        /// always reflects the user's latest checks.
        /// </summary>
        public List<PositionStufe> _PositionList
        {
            get => xctrlPositionsauswahlVolumen.getCheckedPositions();
            set => xctrlPositionsauswahlVolumen.SetTreeNodeCheckStatesByPositions(value);
        }

        /// <summary>
        /// Loads the OK icon at 24 by 24 pixels.
        /// </summary>
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image =
                Management._Instance.GetImage(ServicesIcons.ok24x24, true, 24, 24);
        }

        /// <summary>
        /// The tree is filled by setPositionValues (through LoadData) before the existing positions
        /// are checked in it.
        /// </summary>
        private void xctrlPositionAendern_Load(object sender, EventArgs e)
        {
            currentSchicht = Fachkonzept._Instance._ActSchicht;
            currentPositionList = Fachkonzept._Instance._ActPositionList;

            setPositionValues();

            var posStufeList = new List<PositionStufe>();

            // Each list element is converted with GetInternalPosition so it can be matched against
            // the tree's positions.
            foreach (var elem in currentPositionList._InternalPositionList)
            {
                posStufeList.Add(elem.GetInternalPosition());
            }

            // With an empty list the setter is skipped and the tree keeps whatever check state
            // LoadData produced.
            if (posStufeList.Count > 0)
            {
                _PositionList = posStufeList;
            }
        }


        /// <summary>
        /// Concatenates the entries of all given lists in order, keeping duplicates, into a new
        /// list typed Oberflaeche whatever the source types were; lists of 2 and 3 entries give one
        /// list of 5.
        /// </summary>
        private GARVOTOR_PositionList getMultiplePositionLists(List<GARVOTOR_PositionList> ListOfPositionLists)
        {
            var pl = new GARVOTOR_PositionList();

            foreach (var posList in ListOfPositionLists)
            {
                foreach (var pos in posList._InternalPositionList)
                {
                    pl._InternalPositionList.Add(pos);
                }
            }

            pl._InternalTyp = GARVOTOR_PositionList.Typ.Oberflaeche;

            return pl;
        }


        private void setPositionValues()
        {
            // Set before LoadData runs in InitPositionSelection.
            xctrlPositionsauswahlVolumen.flagPerformInitialization = true;

            // A type not listed here keeps the designer's header "Positionen zuordnen".
            if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.Volumen)
            {
                SetHeaderText("Positionen zuordnen (Volumen):");
            }
            else if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.Oberflaeche)
            {
                SetHeaderText("Positionen zuordnen (Ansichtsflaeche):");
            }
            else if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.Unterseite)
            {
                SetHeaderText("Positionen zuordnen (Unterseite):");
            }
            else if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.Laenge)
            {
                SetHeaderText("Positionen zuordnen (Streckenposition):");
            }
            else if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.Stueck)
            {
                SetHeaderText("Positionen zuordnen (Stueckposition):");
            }
            else if (currentPositionList._InternalTyp == GARVOTOR_PositionList.Typ.MittlereFlaeche)
            {
                SetHeaderText("Positionen zuordnen (Mittlere Flaeche)");
            }

            // Uses the default, so several positions can be checked.
            InitPositionSelection();
        }

        private void SetHeaderText(string header)
        {
            layoutControlGroup2.Text = header;
        }

        /// <summary>
        /// Mode and button state are set before LoadData, which then loads the tree.
        /// </summary>
        private void InitPositionSelection(bool singleSelectionMode = false)
        {
            xctrlPositionsauswahlVolumen.disableButtonPositionUebernehmen();
            xctrlPositionsauswahlVolumen._SingleSelectionMode =
                singleSelectionMode;
            xctrlPositionsauswahlVolumen.LoadData();
        }

        /// <summary>
        /// If validation fails, a message has been shown, nothing is written and the control stays
        /// open.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Positionen, die eine Masseinheit "QMSP" haben und keinen spezifischen Gewicht,
            // werden hier zuerst bearbeitet
            if (testData())
            {
                IEnumerable<PositionStufe> uiSpecificWeightPositions =
                    this.GetUnSetSpecificWeightPosition();

                // Prompts for every unit t position without a weight before the selection is read
                // for saving.
                if (uiSpecificWeightPositions.Any())
                {
                    bool bolCanImport =
                        this.SetSpecificWeight(uiSpecificWeightPositions);
                }

                // Read again after the prompts, taking the tree's checked positions at this
                // moment.
                List<PositionStufe>
                    value =
                        _PositionList
                            .ToList();

                currentSchicht.EditPosition(currentPositionList._InternalTyp,
                    value);
                Fachkonzept._Instance.removeControlFromDockPanel();
            }
        }

        /// <summary>
        /// Shows the message for the first failed rule and returns false. Oberflaeche, Unterseite
        /// and MittlereFlaeche share the surface check. Types without a case pass. An empty
        /// selection passes every check, because the loops find no failing position.
        /// </summary>
        public bool testData()
        {
            string title = "Positionszuordnung";
            switch (currentPositionList._InternalTyp)
            {
                case GARVOTOR_PositionList.Typ.Volumen:
                    if (!checkVolumePosition())
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage(
                            "Die eingegebene Position kann nicht komplett zugeordnet werden.",
                            title, null);
                        return false;
                    }

                    break;
                case GARVOTOR_PositionList.Typ.Oberflaeche:
                case GARVOTOR_PositionList.Typ.Unterseite:
                    if (!checkSurfacePosition())
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage(
                            "Die eingegebene Position muss eine ben. Einheit M2 YUF (Oberflaechenposition)\noder eine ben. Einheit M3 VOB (Volumenposition) haben.",
                            title, null);
                        return false;
                    }

                    break;
                case GARVOTOR_PositionList.Typ.Laenge:
                    if (!checkLengthPosition())
                    {
                        garvotorMessageBox.ShowMessage(
                            "Die eingegebene Position muss die ben. Einheit M HLM (Streckenposition) haben.",
                            title, null);
                        return false;
                    }

                    break;
                case GARVOTOR_PositionList.Typ.Stueck:
                    if (!checkPiecePosition())
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage(
                            "Die eingegebene Position muss die ben. Einheit ST NHM (Stueckposition) haben.",
                            title, null);
                        return false;
                    }

                    break;
                case GARVOTOR_PositionList.Typ.MittlereFlaeche:
                    if (!checkSurfacePosition())
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage(
                            "Die eingegebene Position muss eine ben. Einheit M2 YUF (Oberflaechenposition)\noder eine ben. Einheit M3 VOB (Volumenposition) haben.",
                            title, null);

                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Stops at the first position the Fachkonzept check rejects; an empty selection returns
        /// true. The three methods below follow the same pattern with their own checks.
        /// </summary>
        private bool checkSurfacePosition()
        {
            foreach (PositionStufe pos in _PositionList)
            {
                if (!Fachkonzept._Instance.CheckSurfacePosition(pos))
                    return false;
            }

            return true;
        }

        private bool checkLengthPosition()
        {
            foreach (PositionStufe pos in _PositionList)
            {
                if (!Fachkonzept._Instance.CheckLengthPosition(pos))
                    return false;
            }

            return true;
        }

        private bool checkPiecePosition()
        {
            foreach (PositionStufe pos in _PositionList)
            {
                if (!Fachkonzept._Instance.CheckPiecePosition(pos))
                    return false;
            }

            return true;
        }

        private bool checkVolumePosition()
        {
            foreach (PositionStufe pos in _PositionList)
            {
                if (!Fachkonzept._Instance.CheckVolumePosition(pos))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The query is deferred, so Any() and the later foreach in SetSpecificWeight each call
        /// getCheckedPositions again and filter anew.
        /// </summary>
        private IEnumerable<PositionStufe> GetUnSetSpecificWeightPosition()
        {
            // A t position counts as unset only when its specific weight is exactly 0.
            return this._PositionList.Where(pos =>
                pos.Einheit._GARVOTOR_Einheit == solvino.Einheiten.Einheit.t &&
                pos.SpezifischesGewicht == 0);
        }

        /// <summary>
        /// Opens the weight-entry prompt once per position, in enumeration order; the result is
        /// true whatever the prompts do.
        /// </summary>
        private bool SetSpecificWeight(
            IEnumerable<PositionStufe> specificWeightPositions)
        {
            foreach (PositionStufe specificWeightPos in specificWeightPositions)
            {
                Fachkonzept._Instance
                    .ShowEingabeSpezGewicht(specificWeightPos);
            }

            return true;
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree fills the upper group, the OK button sits in the bottom row,
        /// and both the button's Click and the control's Load are connected here.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            simpleButtonOK = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            lc_simpleButtonOK = new LayoutControlItem();
            layoutControlGroup2 = new LayoutControlGroup();
            xctrlPositionsauswahlVolumen = new xctrlPositionsauswahl();
            lc_xctrlPositionsauswahlVolumen = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)lc_simpleButtonOK).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)lc_xctrlPositionsauswahlVolumen).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xctrlPositionsauswahlVolumen);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(327, 592);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(2, 568);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(323, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 7;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { lc_simpleButtonOK, layoutControlGroup2 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.CustomizationFormText = "layoutControlItem1";
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 566);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(327, 26);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "Positionen zuordnen (Ansichtsflaeche):";
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { lc_xctrlPositionsauswahlVolumen });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(327, 566);
            layoutControlGroup2.Text = "Positionen zuordnen";
            // 
            // xctrlPositionsauswahlVolumen
            // 
            xctrlPositionsauswahlVolumen.Location = new System.Drawing.Point(14, 35);
            xctrlPositionsauswahlVolumen.Name = "xctrlPositionsauswahlVolumen";
            xctrlPositionsauswahlVolumen.Size = new System.Drawing.Size(299, 517);
            xctrlPositionsauswahlVolumen.TabIndex = 10;
            // 
            // lc_xctrlPositionsauswahlVolumen
            // 
            lc_xctrlPositionsauswahlVolumen.Control = xctrlPositionsauswahlVolumen;
            lc_xctrlPositionsauswahlVolumen.CustomizationFormText = "lc_xctrlPositionsauswahlVolumen";
            lc_xctrlPositionsauswahlVolumen.Location = new System.Drawing.Point(0, 0);
            lc_xctrlPositionsauswahlVolumen.Name = "lc_xctrlPositionsauswahlVolumen";
            lc_xctrlPositionsauswahlVolumen.Size = new System.Drawing.Size(303, 521);
            lc_xctrlPositionsauswahlVolumen.TextSize = new System.Drawing.Size(0, 0);
            lc_xctrlPositionsauswahlVolumen.TextVisible = false;
            // 
            // xctrlPositionAendern
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlPositionAendern";
            Size = new System.Drawing.Size(327, 592);
            Load += new EventHandler(xctrlPositionAendern_Load);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)lc_simpleButtonOK).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)lc_xctrlPositionsauswahlVolumen).EndInit();
            ResumeLayout(false);
        }
    }
}
