/*
 * Provides a panel for creating, selecting and restyling measure objects in the current master
 * project. On load it lists the project's measure groups, adding a "Standard-Surveying" group
 * first when the project has none. The create handler stores the style from the embedded style
 * editor and the chosen group in static fields of baseModuleMeasureToolBase, then runs the tool
 * picked by the type combo's index. The select handler remembers a picked measure object and its
 * source data in two fields and fills the style, group and type from it. The update handler then
 * uses those fields to restyle, redraw and regroup that object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ixderen;
using ixderen.MeasureFunctions;
using torvaRel;
using lorlaZa;
using caltaBex;
using garvotor_icons;
using garvotor_Imagemanagement;
using fennoNor;

namespace lorsaTra
{
    public sealed partial class xctrlKonstruktionBemassungen : DevExpress.XtraEditors.XtraUserControl, solsaBex.isl_interface_KeyRegistrationControl
    {
        #region "Member"
        /// <summary>
        /// Only the select handler assigns a picked object here, while setIcons clears it. The
        /// update handler returns at once while this is null.
        /// </summary>
        private MeasureBaseClass CurrentMeasureObject = null;
        /// <summary>
        /// Holds the project's data entry for the selected object. It is null when the project has
        /// no entry for it, and the update handler then redraws through TargetForNewMeasureObjects
        /// instead.
        /// </summary>
        private CommonDataMeasureSourceData CurrentMeasureSourceData = null;
        private static xctrlKonstruktionBemassungen _instance = null;
        #endregion

        #region Singleton
        /// <summary>
        /// Konstruktor
        /// </summary>
        public xctrlKonstruktionBemassungen()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the layout is fitted to the controls it has just
            // created.
            layoutControl1.BestFit();
            this.setIcons();
        }

        /// <summary>
        /// Creates the panel on its first read and returns that same instance afterwards.
        /// </summary>
        public static xctrlKonstruktionBemassungen _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlKonstruktionBemassungen();
                }
                return _instance;
            }
        }
        #endregion

        private void setIcons()
        {
            // Initializes the icon set before the image lookups below.
            Icons._Instance.initializeIcons();
            but_Anlegen.ImageOptions.Image = Management._Instance.GetImage("M01_Bemassung_anlegen", true, 24, 24);
            but_Aendern.ImageOptions.Image = Management._Instance.GetImage("M01_Bemassung_aendern", true, 24, 24);
            but_select.ImageOptions.Image = Management._Instance.GetImage("Allgemeine_Operatoren_Hand", true, 24, 24);
            simpleButton_CleanUpGroups.Image = Management._Instance.GetImage("Clean_Groups", true, 24, 24);
            CurrentMeasureObject = null;
        }

        /// <summary>
        /// Hides and disables the group cleanup button when NoFileExists returns true.
        /// </summary>
        private void disableBetaFunctions()
        {
            if (fennoNor.fenreNo.BetaINI.NoFileExists())
            {
                this.lci_CleanUpEmptyGroups.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                simpleButton_CleanUpGroups.Enabled = false;
            }
        }

        #region Events

        private void xctrlKonstruktionBemassungen_Load(object sender, EventArgs e)
        {
            // Fills the group list before DisableStyleButton is called on the style editor.
            loadMeasureGroups();
            xctrlMeasureEnter.DisableStyleButton();
        }

        /// <summary>
        /// Rebuilds the group combo from the project's measure data list. An existing selection is
        /// kept, and the first entry is picked only when nothing is selected.
        /// </summary>
        private void loadMeasureGroups()
        {
            comboBoxEdit_BemassungsGruppe.Properties.Items.Clear();
            List<string> MeasureGroups = new List<string>();

            if(projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.MeasureDataList.Count == 0)
            {
                //Standard Surveying group is created if the project has no groups yet
                projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.AddNewMeasureGroup("Standard-Surveying");
            }

            foreach (CommonDataMeasureSourceData a in projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.MeasureDataList)
            {
                MeasureGroups.Add(a.GetGroupDisplayName());
            }

            if (MeasureGroups.Count > 0)
            {//Groups available
                comboBoxEdit_BemassungsGruppe.Properties.Items.AddRange(MeasureGroups);
                if (comboBoxEdit_BemassungsGruppe.Properties.Items.Count > 0)
                {
                    if (comboBoxEdit_BemassungsGruppe.SelectedIndex < 0)
                    {
                        comboBoxEdit_BemassungsGruppe.SelectedIndex = 0;
                    }
                }
            }
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            // Both static fields are set before Perform is called, so the style and group are in
            // place when the tool runs.
            baseModuleMeasureToolBase.CurrentStyle = (ObreDex.GARVOTORStyleMeasure)xctrlMeasureEnter.GetOrCreateMeasureStyle();
            // The default group's display name is sent as an empty group name. For example,
            // "Standard-Surveying" gives GroupName "", while any other text is passed through
            // unchanged.
            string currentMeasureGroup = comboBoxEdit_BemassungsGruppe.Text == "Standard-Surveying" ? string.Empty : comboBoxEdit_BemassungsGruppe.Text;
            baseModuleMeasureToolBase.CurrentMeasureGroup = new MeasureGroupBaseClass() { GroupName = currentMeasureGroup };
            // The indices follow the order of the designer's item list: 0 Horizontal, 1 Vertikal,
            // 2 Direct, 3 Station, 4 Angle, 5 Radius, 6 Slope. Reordering those items requires
            // matching changes here and in but_select_Click. Any other index creates nothing.
            if (comboBoxEdit_Bemassungstyp.SelectedIndex == 0)
            {//Horizontal
                new baseModuleMeasureToolHorizontal().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 1)
            {//Vertikal
                new baseModuleMeasureToolVertical().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 2)
            {//Direct
                new baseModuleMeasureToolDirect().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 3)
            {//Station
                new baseModuleMeasureToolStation().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 4)
            {//Angle
                new baseModuleMeasureToolAngle().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 5)
            {//Radius
                new baseModuleMeasureToolRadius().Perform();
            }
            else if (comboBoxEdit_Bemassungstyp.SelectedIndex == 6)
            {//Slope
                new baseModuleMeasureToolSlope().Perform();
            }

            // Reloads the list after the tool returns, so the combo shows the project's current
            // groups.
            loadMeasureGroups(); //Update Measure group
        }

        private void but_select_Click(object sender, EventArgs e)
        {
            graphicInteractiveContext currentInteractiveContext = null;
            // Opens an interactive selection that accepts only MeasureBaseClass objects and shows
            // a prompt to the user.
            currentInteractiveContext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            currentInteractiveContext.AddSelectionByType(typeof(MeasureBaseClass));
            currentInteractiveContext.DisplayText("Bemaßung selektieren");
            currentInteractiveContext.DisableSelectionCheckModeActive();
            InputKind k = currentInteractiveContext.SelectObject();



            // Only InputSpecialEvent counts as a pick. Any other input leaves the previously
            // remembered object and source data as they were.
            if (k == InputKind.InputSpecialEvent)
            {
                CurrentMeasureObject = currentInteractiveContext.SelectedObject as MeasureBaseClass;
                if (CurrentMeasureObject != null)
                {
                    // Assumes the object's style is a GARVOTORStyleMeasure; any other style type
                    // throws here.
                    ObreDex.GARVOTORStyleMeasure TempMeasureStyle = ((ObreDex.GARVOTORStyleMeasure)CurrentMeasureObject.CurrentStyle);
                    xctrlMeasureEnter.CurrentMeasureStyle = TempMeasureStyle;
                    CurrentMeasureSourceData = projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.GetMeasureSourceDataByMeasure(CurrentMeasureObject);
                    // When the object has no source data, the group text is cleared.
                    comboBoxEdit_BemassungsGruppe.Text = CurrentMeasureSourceData?.GetGroupDisplayName() ?? string.Empty;
                    // Maps the object's type back to the same indices that the create handler
                    // uses. An object of none of these types leaves the type combo unchanged.
                    if (CurrentMeasureObject is MeasureHorizontal)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 0;
                    }
                    else if (CurrentMeasureObject is MeasureVertical)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 1;
                    }
                    else if (CurrentMeasureObject is MeasureDirect)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 2;
                    }
                    else if (CurrentMeasureObject is MeasureStation)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 3;
                    }
                    else if (CurrentMeasureObject is MeasureAngle)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 4;
                    }
                    else if (CurrentMeasureObject is MeasureRadius)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 5;
                    }
                    else if (CurrentMeasureObject is MeasureSlope)
                    {
                        comboBoxEdit_Bemassungstyp.SelectedIndex = 6;
                    }
                }
            }
            // The context is closed whether or not a measure object was picked.
            currentInteractiveContext.CloseContext();
        }

        private void but_Aendern_Click(object sender, EventArgs e)
        {
            if (CurrentMeasureObject == null)
            { // Nothing selected do nothing
                return;
            }

            // The style from the editor is applied before either redraw branch, so it is applied
            // even when neither branch runs.
            CurrentMeasureObject.SetStyle((ObreDex.GARVOTORStyleMeasure)this.xctrlMeasureEnter.GetOrCreateMeasureStyle());
            // With no source data, the object is redrawn through the last target if one is set.
            // With source data, its buffer is redrawn and the object is moved from its old group
            // name to the text in the group combo before nodes and graphics are refreshed. When
            // both are null, only the style changes.
            if ((CurrentMeasureSourceData == null) && (baseModuleMeasureToolBase.TargetForNewMeasureObjects != null))
            { // Object not in datalist and last group is valid
                baseModuleMeasureToolBase.TargetForNewMeasureObjects.RedrawMeasure();
            }
            else if (CurrentMeasureSourceData != null)
            {
                // The buffer is redrawn and buffered nodes are refreshed before the group change.
                CurrentMeasureSourceData.GetDrawDataBuffer().Redraw();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.ChangeGroupName(comboBoxEdit_BemassungsGruppe.Text, CurrentMeasureSourceData.GetGroupName(), this.CurrentMeasureObject);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
            // Reloads the combo so that a group name typed during the update appears in the list.
            loadMeasureGroups(); //Update Measure group
        }

        private void simpleButton_CleanUpGroups_Click(object sender, EventArgs e)
        {
            // Calls CleanUpNodeData on the measure source, then refreshes the node and graphic
            // views so they reflect the result.
            projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.CleanUpNodeData();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Left empty, so this panel registers no keys.
        /// </summary>
        public void IF_RegisterKeys()
        {
        }

        public void IF_ClearKeyRegistration()
        {
            // Clears the static redraw target, so a later update without source data cannot redraw
            // an object left over from an earlier session.
            ixderen.MeasureFunctions.baseModuleMeasureToolBase.TargetForNewMeasureObjects = null;
        }
        #endregion
    }
}
