/*
 * Lets the user pick one cost bearer or location in a combo box and then check, highlight, assign
 * or unassign the objects listed in a tree list, with the map and data work handed to an injected
 * assignment tool. Load sets the icons and calls LoadData, which fills the tree from the tool's
 * data and then runs SwitchMode to fill the combo for the current criteria type and call SetEntry.
 * SetEntry remembers the chosen entry, enables the assignment group only while an entry is
 * selected, and raises SetEntryDelegate. Assign and unassign set _hasChanges, and ApplyChanges
 * sends the tree's visible objects to the tool and clears that flag.
 */
using DevExpress.Utils;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sytaTec;
using ixderen.AssignmentFunctions;
using solsaBex;
using static solsaBex.BillingCriteriaExtensions;
using fennoNor;


//---------------------------------------------------------------
namespace lorsaTra.Basis.BillingCriteria
{
    //---------------------------------------------------------------
    public partial class xctrlBasisKostentraegerOrtZuordnung : DevExpress.XtraEditors.XtraUserControl
    {
        //---------------------------------------------------------------
        protected baseModuleBillingCriteriaAssignment _assignmentTool;
        /// <summary>
        /// Decides which list fills the combo, which typed getter SelectedBillingCriteria uses, and
        /// which type is passed to the tool on assign, unassign and apply.
        /// </summary>
        protected solsaBex.BillingCriteriaExtensions.BillingCriteriaType _selectedCriteriaType;
        /// <summary>
        /// The last bearer and location are kept apart so that LoadCostBearers and LoadLocations
        /// can restore the previous choice after the combo items are rebuilt; only
        /// SetBillingCriteria writes them.
        /// </summary>
        protected sytaTec.Kostentraeger.Basis _currentBearer;
        protected sytaTec.Garvotor_Location _currentLocation;
        /// <summary>
        /// Set to true by assign and unassign, reset by LoadData and ApplyChanges, and read through
        /// HasChanges.
        /// </summary>
        protected bool _hasChanges;

        //---------------------------------------------------------------
        protected xctrlBasisKostentraegerOrtZuordnung() : this(null, BillingCriteriaType.Kostentraeger)
        {

        }

        //---------------------------------------------------------------
        public xctrlBasisKostentraegerOrtZuordnung(baseModuleBillingCriteriaAssignment assignmentTool, BillingCriteriaType criteriaType)
        {
            // The controls must exist before anything else touches them, so InitializeComponent
            // comes first.
            InitializeComponent();

            // The protected parameterless constructor passes a null tool; the ?. calls then make
            // tree loading and map actions do nothing, and GetObjectsInsidePolygon returns an
            // empty list.
            _assignmentTool = assignmentTool;
            _selectedCriteriaType = criteriaType;
        }

        //---------------------------------------------------------------
        protected IBillingCriteria SelectedBillingCriteria
        {
            get
            {
                // Casts the combo item to the type of the current mode; any other enum value gives
                // null. In Ort mode a selected location is returned, while in Kostentraeger mode
                // the same item would cast to null.
                switch (_selectedCriteriaType)
                {
                    case BillingCriteriaType.Kostentraeger:
                        return SelectedBearer;
                    case BillingCriteriaType.Ort:
                        return SelectedLocation;
                }

                return null;
            }
        }

        //---------------------------------------------------------------
        protected sytaTec.Kostentraeger.Basis SelectedBearer
        {
            get
            {
                // The as cast gives null both when nothing is selected and when the item is of
                // another type.
                sytaTec.Kostentraeger.Basis kt = comboBoxEditEntry.SelectedItem as sytaTec.Kostentraeger.Basis;
                if(kt != null)
                {
                    return kt;
                }
                return null;
            }
        }

        //---------------------------------------------------------------
        protected sytaTec.Garvotor_Location SelectedLocation
        {
            get
            {
                sytaTec.Garvotor_Location loc = comboBoxEditEntry.SelectedItem as sytaTec.Garvotor_Location;
                if(loc != null)
                {
                    return loc;
                }
                return null;
            }
        }

        //---------------------------------------------------------------
        protected virtual void SetIcons()
        {
            // Each button gets a 24 by 24 image from the shared image manager; this runs on Load,
            // not in the constructor.
            simpleButtonSelectInsidePolygon.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.selectPoly           , true, 24, 24);
            simpleButtonDrawSelected.ImageOptions.Image =        garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.colorisGraphic      , true, 24, 24);
            simpleButtonCheckSingle.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.check     , true, 24, 24);
            simpleButtonUncheckSingle.ImageOptions.Image= garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.cancel_Grey         , true, 24, 24);
            simpleButtonUncheckAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.checkBox, true, 24, 24);
            
            simpleButtonAssign.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.Zuweisung             , true, 24, 24);
            simpleButtonUnassign.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotorStandardIcons.removeAssignment               , true, 24, 24);
        }

        //---------------------------------------------------------------
        private void xctrlBasisKostentraegerOrtZuordnung_Load(object sender, EventArgs e)
        {
            // In the designer only the layout is shown; icons and data are loaded only at runtime.
            if (DesignMode)
            {
                return;
            }

            SetIcons();
            LoadData();
        }

        //---------------------------------------------------------------
        public virtual void LoadData()
        {
            // The tree is filled before SwitchMode so that the tree's own SwitchMode and the
            // following SetEntry act on the loaded objects.
            _hasChanges = false;
            LoadTreeList();
            SwitchMode();
        }

        //---------------------------------------------------------------
        protected virtual void LoadTreeList()
        {
            // With no tool, null is handed to LoadModuleObjects.
            xctrlTreeList.LoadModuleObjects(_assignmentTool?.CreateData());
        }

        //---------------------------------------------------------------
        protected void SwitchMode()
        {
            // The combo's caption is taken from the enum description of the current criteria type.
            lci_comboBoxEditEntry.Text = _selectedCriteriaType.GetDescription();
            switch (_selectedCriteriaType)
            {
                case BillingCriteriaType.Kostentraeger:
                    LoadCostBearers();
                    break;
                case BillingCriteriaType.Ort:
                    LoadLocations();
                    break;
            }

            // Runs after the combo is filled; SetEntry comes last so the enabled state of the
            // assignment group matches the restored selection.
            xctrlTreeList.SwitchMode(_selectedCriteriaType);
            SetEntry();
        }

        //---------------------------------------------------------------
        protected void LoadCostBearers()
        {
            // Clearing first keeps repeated LoadData calls from adding the bearers twice; if no
            // bearer was remembered, SelectedItem stays null and the assignment group is disabled.
            comboBoxEditEntry.Properties.Items.Clear();
            comboBoxEditEntry.Properties.Items.AddRange(Kostentraeger._Instance._KostentraegerBasis);
            comboBoxEditEntry.SelectedItem = _currentBearer;
        }

        //---------------------------------------------------------------
        protected void LoadLocations()
        {
            // Same pattern as LoadCostBearers, restoring the last location instead of the last
            // bearer.
            comboBoxEditEntry.Properties.Items.Clear();
            comboBoxEditEntry.Properties.Items.AddRange(Garvotor_Locations.Instance.LocationList);
            comboBoxEditEntry.SelectedItem = _currentLocation;
        }

        //---------------------------------------------------------------
        private void comboBoxEditEntry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A user's pick goes through the same path as SwitchMode, so the remembered entry and
            // the enabled state stay in sync.
            SetEntry();
        }

        //---------------------------------------------------------------
        protected void SetEntry()
        {
            // The selection is stored before the event is raised, so handlers of SetEntryDelegate
            // already see the updated _currentBearer or _currentLocation.
            SetBillingCriteria();
            lcg_Zuweisung.Enabled = comboBoxEditEntry.SelectedItem != null;

            CallSetEntryAction();
        }

        //---------------------------------------------------------------
        private void CallSetEntryAction()
        {
            SetEntryDelegate?.Invoke();
        }

        /// <summary>
        /// Lets derived controls react each time the entry changes; it is raised after the
        /// assignment group's enabled state is set.
        /// </summary>
        protected event Action SetEntryDelegate;

        //---------------------------------------------------------------
        protected void SetBillingCriteria()
        {
            IBillingCriteria crit = SelectedBillingCriteria;
            // A null selection matches neither pattern, so the remembered value keeps its last
            // non-null entry instead of being cleared.
            if (crit is sytaTec.Kostentraeger.Basis kt)
            {
                _currentBearer = kt;
            }
            else if (crit is sytaTec.Garvotor_Location lc)
            {
                _currentLocation = lc;
            }
        }


        #region Einzelne Objekte prüfen

        //---------------------------------------------------------------
        private void simpleButtonSelectInsidePolygon_Click(object sender, EventArgs e)
        {
            // The polygon result is checked in the tree, and the tree then turns the same objects
            // into temp containers, which the tool highlights on the map.
            List<IBillingCriteriaContainer> container = new List<IBillingCriteriaContainer>();
            List<IBillingCriteriaContainer> billingCriteriaInsidePolygon = GetObjectsInsidePolygon();
            container.AddRange(billingCriteriaInsidePolygon);

            xctrlTreeList.SetNodesChecked(billingCriteriaInsidePolygon, true);
            List<BillingCriteriaTempContainer> tempContainer = xctrlTreeList.GetContainer(container);
            
            _assignmentTool?.HighlightSelectedObjects(tempContainer);
        }

        //---------------------------------------------------------------
        protected List<IBillingCriteriaContainer> GetObjectsInsidePolygon()
        {
            // With no tool there is no polygon query, so the click checks nothing and highlights
            // an empty list.
            if (_assignmentTool == null)
            {
                return new List<IBillingCriteriaContainer>();
            }

            return _assignmentTool.GetObjectsInsidePolygon();
        }

        //---------------------------------------------------------------
        private void simpleButtonDrawSelected_Click(object sender, EventArgs e)
        {
            HighlightSelectedObjects();
        }

        //---------------------------------------------------------------
        protected void HighlightSelectedObjects()
        {
            // Uses the objects the tree reports as selected for both highlight and zoom, so both
            // map calls work on the same list.
            List<BillingCriteriaTempContainer> selectedObjects = GetSelectedObjects();
            _assignmentTool?.HighlightSelectedObjects(selectedObjects);
            _assignmentTool?.ZoomToSelectedObjects(selectedObjects);
        }

        //---------------------------------------------------------------
        private void simpleButtonCheckSingle_Click(object sender, EventArgs e)
        {
            SetNodesofSelectedObjectChecked(true);
        }

        //---------------------------------------------------------------
        private void simpleButtonUncheckSingle_Click(object sender, EventArgs e)
        {
            SetNodesofSelectedObjectChecked(false);
        }

        //---------------------------------------------------------------
        protected void SetNodesofSelectedObjectChecked(bool check)
        {
            IBillingCriteriaContainer selectedObject = null;
            // Repeats until the tool's SelectObject returns false; each picked object is checked
            // or unchecked and highlighted at once, one object per pass. With no tool the loop
            // never runs.
            while (_assignmentTool != null)
            {
                if(!_assignmentTool.SelectObject(out selectedObject))
                {
                    break;
                }

                List<IBillingCriteriaContainer> container = new List<IBillingCriteriaContainer>();
                List<IBillingCriteriaContainer> singleObjectList = new List<IBillingCriteriaContainer> { selectedObject };
                container.AddRange(singleObjectList);

                xctrlTreeList.SetNodesChecked(singleObjectList, check);
                List<BillingCriteriaTempContainer> tempContainer = xctrlTreeList.GetContainer(container);

                _assignmentTool?.HighlightSelectedObjects(tempContainer);
            }
        }

        //---------------------------------------------------------------
        private void simpleButtonUncheckAll_Click(object sender, EventArgs e)
        {
            // Only the tree's check states are cleared; nothing is sent to the tool, so map
            // highlights stay as they are.
            xctrlTreeList.UncheckAll();
        }

        #endregion






        #region Zuweisen

        //---------------------------------------------------------------
        protected void simpleButtonAssign_Click(object sender, EventArgs e)
        {
            AssignSelectedObjects();
        }

        //---------------------------------------------------------------
        protected void AssignSelectedObjects()
        {
            // Needs a selected entry for its ID; the assign button sits in lcg_Zuweisung, which
            // SetEntry disables while the combo has no selection. The tree is refreshed to show
            // the new assignment, and the change flag is set even when no tool exists.
            _assignmentTool?.CheckAssignmentOfSelectedObjects(GetSelectedObjects(), SelectedBillingCriteria.ID, _selectedCriteriaType);
            xctrlTreeList.RefreshTreeListNodes();
            _hasChanges = true;
        }

        //---------------------------------------------------------------
        protected void simpleButtonUnassign_Click(object sender, EventArgs e)
        {
            UnassignSelectedObjects();
        }

        //---------------------------------------------------------------
        protected void UnassignSelectedObjects()
        {
            // Unassigning needs only the criteria type, not an entry ID, so it does not depend on
            // the combo selection.
            _assignmentTool?.UnassignSelectedObjects(GetSelectedObjects(), _selectedCriteriaType);
            xctrlTreeList.RefreshTreeListNodes();
            _hasChanges = true;
        }


        #endregion

        

        //---------------------------------------------------------------
        public void ApplyChanges()
        {
            // Passes every visible object in the tree, not only the selected ones, and then marks
            // the control as unchanged.
            _assignmentTool?.ApplyChanges(xctrlTreeList.GetVisibleObjects(), _selectedCriteriaType);
            _hasChanges = false;
        }

        //---------------------------------------------------------------
        public List<BillingCriteriaTempContainer> GetSelectedObjects()
        {
            return xctrlTreeList.GetSelectedObjects();
        }

        //---------------------------------------------------------------
        public bool DiscardChanges()
        {
            // Returns true only when the user answers Yes; it neither reloads data nor resets
            // _hasChanges, so the caller must do that.
            return garvotorMessageBox.ShowMessage("Sollen die Änderungen wirklich verworfen werden?", null) == DialogResult.Yes;
        }

        //---------------------------------------------------------------
        public bool HasChanges => _hasChanges;

        //---------------------------------------------------------------
        public void ClearTempGrafic()
        {
            _assignmentTool.ClearTempGrafic();
        }
    }
}
