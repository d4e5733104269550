/*
 * The control owns one workflow manager for its whole lifetime. Add builds a step of the chosen
 * type with two inputs and appends it to the manager's node list. After every change, RefreshData
 * rebuilds the step list and both input choices, so later steps can use earlier results. Preview
 * calculates the steps; Calculate does the same and then takes the results into the project.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using fennoNor;
using solsaBex;
using solvino;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Earthwork workflow of horizons (032's garvotor_HorizonWorkflowManager): steps (merge,
    /// slope, cut, volume) on two inputs each, a project horizon or a result of an earlier step,
    /// listed in order; the preview calculates the steps, the calculation adds the results up to
    /// the selected step (all without a selection) to the project.
    /// </summary>
    public class xCtrlWorkFlow : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly garvotor_HorizonWorkflowManager workflowManager = new garvotor_HorizonWorkflowManager();
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ImageComboBoxEdit imageComboBoxEditAction;
        private TextEdit textEditName;
        private ImageComboBoxEdit imageComboBoxEditInput1;
        private ImageComboBoxEdit imageComboBoxEditInput2;
        private SimpleButton simpleButtonAdd;
        private ListBoxControl listBoxControlActions;
        private SimpleButton simpleButtonDeleteLast;
        private SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonCalculate;

        public xCtrlWorkFlow()
        {
            InitializeComponent();
            // Each item carries the enum value itself, which the switch in simpleButtonAdd_Click
            // casts back.
            foreach (actionType type in new[] { actionType.merge, actionType.slope, actionType.cut, actionType.volume })
                imageComboBoxEditAction.Properties.Items.Add(new ImageComboBoxItem(EnumTools.GetDescriptionFromEnumVal(type), type));
            // Preselecting merge gives the cast in simpleButtonAdd_Click a value from the start.
            imageComboBoxEditAction.EditValue = actionType.merge;
            RefreshData();
        }

        /// <summary>
        /// The step list and the inputs on offer: the project's horizons and the output
        /// connectors of the steps so far.
        /// </summary>
        private void RefreshData()
        {
            // The list is cleared and refilled from NodeList, so added and deleted steps always
            // match the manager.
            listBoxControlActions.Items.Clear();
            listBoxControlActions.Items.AddRange(workflowManager.NodeList.Cast<object>().ToArray());
            // Both inputs get the same items, so either one can take a project horizon or an
            // earlier step's output.
            foreach (ImageComboBoxEdit input in new[] { imageComboBoxEditInput1, imageComboBoxEditInput2 })
            {
                input.Properties.Items.Clear();
                foreach (isl_interface_dgmHorizon horizon in InterfaceModuleDGM._Instance.IF_GetHorizonList())
                    input.Properties.Items.Add(new ImageComboBoxItem(horizon.IF_GetPropertyName(), horizon));
                // Every output connector of every step is offered, labelled with its step number,
                // for example "2: " followed by the connector's text.
                foreach (workflowBaseActionHorizon action in workflowManager.NodeList)
                    foreach (dataConnectorHorizons connector in action.OutputConnectorList)
                        input.Properties.Items.Add(new ImageComboBoxItem(action.actionNumber + ": " + connector, connector));
            }
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            // A step needs both inputs. If either is missing, nothing is added and no message is
            // shown.
            if (imageComboBoxEditInput1.EditValue == null || imageComboBoxEditInput2.EditValue == null)
                return;
            workflowBaseActionHorizon action;
            switch ((actionType)imageComboBoxEditAction.EditValue)
            {
                case actionType.slope: action = new workflowSlopeAction(); break;
                case actionType.cut: action = new workflowCutAction(); break;
                case actionType.volume: action = new workflowVolumeAction(); break;
                // The default case covers merge and any value not listed above.
                default: action = new workflowMergeAction(); break;
            }
            action.ActionName = textEditName.Text;
            action.InputConnctor1 = InputConnector(imageComboBoxEditInput1.EditValue);
            action.InputConnctor2 = InputConnector(imageComboBoxEditInput2.EditValue);
            // The step is appended after the existing ones, so its number follows theirs and
            // RefreshData can offer its outputs to later steps.
            workflowManager.addHorizonNode(action);
            RefreshData();
        }

        /// <summary>
        /// A result of an earlier step is taken over as its connector, so the step reads what
        /// that step calculates; a project horizon is linked by its GUID and name.
        /// </summary>
        private static dataConnectorHorizons InputConnector(object value)
        {
            if (value is dataConnectorHorizons connector)
                return connector;
            // Anything that is not a connector is cast to a horizon, because the input combos hold
            // only these two kinds.
            var horizon = (isl_interface_dgmHorizon)value;
            return new dataConnectorHorizons(horizon) { myResultType = HorizonResultType.project, linkHorizonID = horizon.IF_GetGuid(), LinkHorizonnName = horizon.IF_GetPropertyName() };
        }

        private void simpleButtonDeleteLast_Click(object sender, EventArgs e)
        {
            // Guards deleteLast against an empty node list.
            if (workflowManager.NodeList.Count == 0)
                return;
            workflowManager.deleteLast();
            RefreshData();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            workflowManager.calculateHorizonsPreview();
        }

        private void simpleButtonCalculate_Click(object sender, EventArgs e)
        {
            // The preview is always recalculated before the results are taken, whether or not
            // Preview was pressed.
            workflowManager.calculateHorizonsPreview();
            // The as-cast turns a missing selection into null.
            workflowManager.calculateResultes(listBoxControlActions.SelectedItem as workflowBaseActionHorizon);
            InterfaceModuleDGM._Instance.IF_PerformLocalGraphicRefresh();
            // Results can add horizons to the project, so the inputs are rebuilt to offer them.
            RefreshData();
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl { Name = "layoutControl1", Dock = DockStyle.Fill, AllowCustomization = false };
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
            layoutControl1.Root = Root;
            imageComboBoxEditAction = new ImageComboBoxEdit { Name = "imageComboBoxEditAction" };
            textEditName = new TextEdit { Name = "textEditName" };
            imageComboBoxEditInput1 = new ImageComboBoxEdit { Name = "imageComboBoxEditInput1" };
            imageComboBoxEditInput2 = new ImageComboBoxEdit { Name = "imageComboBoxEditInput2" };
            simpleButtonAdd = new SimpleButton { Name = "simpleButtonAdd", Text = "Hinzufügen" };
            listBoxControlActions = new ListBoxControl { Name = "listBoxControlActions", Height = 200 };
            simpleButtonDeleteLast = new SimpleButton { Name = "simpleButtonDeleteLast", Text = "Letzten löschen" };
            simpleButtonPreview = new SimpleButton { Name = "simpleButtonPreview", Text = "Vorschau" };
            simpleButtonCalculate = new SimpleButton { Name = "simpleButtonCalculate", Text = "Berechnen" };
            simpleButtonAdd.Click += simpleButtonAdd_Click;
            simpleButtonDeleteLast.Click += simpleButtonDeleteLast_Click;
            simpleButtonPreview.Click += simpleButtonPreview_Click;
            simpleButtonCalculate.Click += simpleButtonCalculate_Click;
            Root.AddItem("", imageComboBoxEditAction).TextVisible = false;
            Root.AddItem("Name", textEditName);
            Root.AddItem("H1", imageComboBoxEditInput1);
            Root.AddItem("H2", imageComboBoxEditInput2);
            Root.AddItem("", simpleButtonAdd).TextVisible = false;
            Root.AddItem("", listBoxControlActions).TextVisible = false;
            Root.AddItem("", simpleButtonDeleteLast).TextVisible = false;
            Root.AddItem("", simpleButtonPreview).TextVisible = false;
            Root.AddItem("", simpleButtonCalculate).TextVisible = false;
            Controls.Add(layoutControl1);
            Name = "xCtrlWorkFlow";
            Size = new System.Drawing.Size(333, 514);
        }
    }
}
