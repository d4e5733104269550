using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using brisaVia;
using lorsaTra.Basis;
using lorsaTra.Basis.Linienspeicher;
using lorsaTra.Common;

namespace lorsaTra
{
    /// <summary>
    /// Toolbox panel of the supply-pipe ribbon's new pipe: name, pipe type and depth of the new
    /// pipe, drawn freely in the graphic or taken from a point sequence. While it is shown, the
    /// line editor reads the height mode of new pipe points from this panel (panelMode.SupplyPipe).
    /// </summary>
    public class xctrlNewSupplyPipe : DevExpress.XtraEditors.XtraUserControl, garvotor_interface_LineCreationControl
    {
        private readonly DevExpress.XtraLayout.LayoutControl layoutControl1 = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Top, Height = 190 };
        private readonly TextEdit textEditName = new TextEdit { Name = "textEditName" };
        private readonly ComboBoxEdit comboBoxEditTyp = new ComboBoxEdit { Name = "comboBoxEditTyp" };
        private readonly DevExpress.XtraEditors.SpinEdit spinEditDepth = new DevExpress.XtraEditors.SpinEdit { Name = "spinEditDepth" };
        private readonly CheckButton checkButtonFrei = new CheckButton { Name = "checkButtonFrei", Text = "Freie Versorgungsleitung" };
        private readonly CheckButton checkButtonPunktfolge = new CheckButton { Name = "checkButtonPunktfolge", Text = "Freie Punktfolgekonstruktion" };
        private readonly garvotorAccordionControl accordionControl1 = new garvotorAccordionControl { Dock = DockStyle.Fill };
        private readonly AccordionControlElement acgHeight = new AccordionControlElement { Name = "acgHeight", Text = "Hoehe", Expanded = true };
        private readonly AccordionControlElement aceHeight = new AccordionControlElement { Name = "aceHeight", Style = ElementStyle.Item, HeaderVisible = false };
        private readonly AccordionControlElement acgKonstruktion = new AccordionControlElement { Name = "acgKonstruktion", Text = "Konstruktion", Visible = false };
        private readonly AccordionControlElement acePunktfolge = new AccordionControlElement { Name = "acePunktfolge", Style = ElementStyle.Item, HeaderVisible = false };
        public xctrlHeightMode hoehenControl = new xctrlHeightMode { Dock = DockStyle.Fill };
        private readonly xctrlEasyGMLinienzugErstellen xctrlEasyGMLinienzugErstellen1 = new xctrlEasyGMLinienzugErstellen { Dock = DockStyle.Fill };

        public xctrlNewSupplyPipe()
        {
            Name = "xctrlNewSupplyPipe";
            spinEditDepth.Properties.Increment = 0.1m;
            spinEditDepth.Properties.DisplayFormat.FormatString = "0.00";
            spinEditDepth.Value = 1.2m;
            layoutControl1.Root.AddItem("Name", textEditName);
            layoutControl1.Root.AddItem("Typ", comboBoxEditTyp);
            layoutControl1.Root.AddItem("[m]", spinEditDepth);
            layoutControl1.Root.AddItem("", checkButtonFrei);
            layoutControl1.Root.AddItem("", checkButtonPunktfolge);
            acgHeight.Elements.Add(aceHeight);
            acgKonstruktion.Elements.Add(acePunktfolge);
            accordionControl1.Elements.AddRange(new[] { acgHeight, acgKonstruktion });
            Controls.Add(accordionControl1);
            Controls.Add(layoutControl1);
            checkButtonFrei.Click += checkButtonFrei_Click;
            checkButtonPunktfolge.Click += checkButtonPunktfolge_Click;
            VisibleChanged += xctrlNewSupplyPipe_VisibleChanged;
            AccordionControlHelper.LoadContentContainer(aceHeight, hoehenControl, 0, 8);
            AccordionControlHelper.LoadContentContainer(acePunktfolge, xctrlEasyGMLinienzugErstellen1, 0, 8);
            acgKonstruktion.Visible = false;
            // The point sequence's own create button hands its points to CreateSupplyPipe.
            xctrlEasyGMLinienzugErstellen1.CreationMode = xctrlEasyGMLinienzugErstellen.creationMode.SupplyPipe;
        }

        private static xctrlNewSupplyPipe _instance;
        public static xctrlNewSupplyPipe _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlNewSupplyPipe(); return _instance; } }

        /// <summary>
        /// Proposes the next free pipe name and lists the pipe types of the module's type
        /// definition (the chosen type is kept while it still exists) and the project's point
        /// groups for the point sequence.
        /// </summary>
        public void SetControlValues()
        {
            textEditName.Text = SupplyPipes._Instance.GetNextPipeName();
            string typ = comboBoxEditTyp.Text;
            comboBoxEditTyp.Properties.Items.Clear();
            comboBoxEditTyp.Properties.Items.AddRange(Fachkonzept._Instance._SPT.SupplyPipeTypeList.Values.Select(t => t._Name).ToArray());
            if (comboBoxEditTyp.Properties.Items.Contains(typ))
                comboBoxEditTyp.Text = typ;
            else if (comboBoxEditTyp.Properties.Items.Count > 0)
                comboBoxEditTyp.SelectedIndex = 0;
            xctrlEasyGMLinienzugErstellen1.LoadData();
            hoehenControl.enableDGMButton(xctrlHeightMode.checkDGMHorizons());
        }

        /// <summary>
        /// Depth of a new pipe below the terrain, as entered in the panel.
        /// </summary>
        public double getDefaultDepth()
        {
            return (double)spinEditDepth.Value;
        }

        /// <summary>
        /// Creates the pipe through the given points (the panel's point sequence); without points
        /// it is drawn in the graphic. A pipe type must be chosen: a pipe without one has no
        /// diameter and draws nothing.
        /// </summary>
        public void CreateSupplyPipe(List<torvaRel.CommonDataNamedPoint> points)
        {
            SupplyPipeType type = Fachkonzept._Instance.GetSupplyPipeTypeByName(comboBoxEditTyp.Text);
            if (type == null)
            {
                comboBoxEditTyp.ErrorText = "Es ist noch kein Leitungstyp eingegeben worden!";
                comboBoxEditTyp.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }
            BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.SupplyPipe;
            Fachkonzept._Instance.CreatePipe(textEditName.Text.Trim(), type._GuiD, getDefaultDepth(), "<Keine>", points);
            textEditName.Text = SupplyPipes._Instance.GetNextPipeName();
        }

        private void checkButtonFrei_Click(object sender, EventArgs e)
        {
            acgKonstruktion.Visible = false;
            acgHeight.Expanded = true;
            CreateSupplyPipe(null);
            AccordionControlHelper.ResetCheck(checkButtonFrei);
        }

        private void checkButtonPunktfolge_Click(object sender, EventArgs e)
        {
            AccordionControlHelper.ExpandControlElement(acgKonstruktion);
            xctrlEasyGMLinienzugErstellen1.loadDataFromPointgroup();
        }

        /// <summary>
        /// The panel mode is static and other panels change it, so it is set each time the panel
        /// is shown.
        /// </summary>
        private void xctrlNewSupplyPipe_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.SupplyPipe;
                hoehenControl.ResetZModeDialog();
            }
        }

        public void IF_EnableFromPointSequence(bool enabled)
        {
            checkButtonPunktfolge.Enabled = enabled;
        }

        public AccordionControlElement IF_GetAccordionControlElementHeightMode()
        {
            return acgHeight;
        }

        public double IF_GetLineHeight()
        {
            return hoehenControl.GetLineHeight();
        }

        public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef IF_GetCurrentHeightMode()
        {
            return hoehenControl.getCurrentHeightMode();
        }
    }
}
