/*
 * Lets the user pick a point group and a point code, and shows the next free point number. The
 * group choice is written back to the current project as its construction point group. loadData
 * fills the groups first, then the number, then the codes. Choosing a group raises RedrawTemp and
 * recomputes the number. Codes typed into the code lookup are added to the project's code list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using torvaRel;
using caltaBex;
namespace lorsaTra{
    public partial class xctrlPunktwerteAuswahl : DevExpress.XtraEditors.XtraUserControl{
        public xctrlPunktwerteAuswahl(){
            InitializeComponent();
        }
        
        /// <summary>
        /// Backing delegate for RedrawTemp; the explicit add and remove accessors forward to it, so
        /// Fire_RedrawTemp can invoke it directly.
        /// </summary>
        private EventHandler mEvent_RedrawTemp;
        /// <summary>
        /// Whether the group row should be shown; Load reads it, and enablePointgroup and
        /// disableGroup write it. It starts as true, so the row shows unless something hides it.
        /// </summary>
        private bool mGroupVisible = true;
        public event EventHandler RedrawTemp{
            add{
                mEvent_RedrawTemp += value;
            }
            remove{
                mEvent_RedrawTemp -= value;
            }
        }
        /// <summary>
        /// Write-only: true lets the user edit the point number, and false makes it read-only
        /// again, as the designer sets it.
        /// </summary>
        public bool AllowToChangePointNumber{
            set{
                textEdit_Punktnummer.Properties.ReadOnly = !value;
            }
        }
        /// <summary>
        /// Raises RedrawTemp with this control as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void Fire_RedrawTemp(){
            if(mEvent_RedrawTemp != null)
                mEvent_RedrawTemp(this, EventArgs.Empty);
        }
        #region Events
        private void xctrlPunktwerteAuswahl_Load(object sender, EventArgs e){
            // Applies group visibility on Load. A disableGroup or enablePointgroup(false) call made
            // before Load is kept.
            this.lc_comboBoxEdit_PUNKTGRUPPE.Visibility = mGroupVisible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <param name="enabled">true = Auswahlelement "Punktgruppe" ist aktiviert</param>
        public void enablePointgroup(bool enabled) {
            mGroupVisible = enabled;
            if(enabled) {
                lc_comboBoxEdit_PUNKTGRUPPE.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else {
                lc_comboBoxEdit_PUNKTGRUPPE.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

        }
        /// <summary>
        /// Order matters. Groups load first, because selecting the construction group raises
        /// SelectedIndexChanged, which writes the group back and recomputes the number. Codes load
        /// last and reset the selection to the first code.
        /// </summary>
        public void loadData() {
            LoadPointgroupData();
            LoadPointnumber();
            LoadPointcodeData();
        }
        /// <summary>
        /// Die Punktgruppe und der zuletzt ausgewählte Code wird wieder ausgewählt.
        /// </summary>
        public void refreshData() {
            LoadPointgroupData();
            LoadPointnumber();
            // The index is saved because LoadPointcodeData resets the selection to the first code.
            // For example, with index 3 chosen, the reload selects index 0 and the next lines put
            // index 3 back. The position is restored, not the code value.
            int selectedIndex = lookUpEdit_PunktcodeAuswahl.ItemIndex;
            LoadPointcodeData();
            lookUpEdit_PunktcodeAuswahl.ItemIndex = selectedIndex;
        }
        private void LoadPointnumber(){
            // Installs the default point-edit connection when none is set, so that the
            // highest-number query has an interface to call.
            if(ixderen.PointDataFunctions.baseModulePointEditBaseClass.IsPointEditNull)ixderen.PointDataFunctions.baseModulePointEditBaseClass.SetPointEditInterface(zendaZa.ixderen.PointDataFunctions.BaseModulePointEditConnection._Instance);
            // The next number is the highest plus one; for example, a highest number of 1047 gives
            // "1048".
            this.textEdit_Punktnummer.Text = (ixderen.PointDataFunctions.baseModulePointEditBaseClass.GetHeighestPointnumber() + 1) + "";
        }
        #region Daten laden erst Punktgruppe dann Punktcode
        /// <summary>
        /// Sortiert die Pukctgruppen nach dem per default aktiven von der aktuellen Baustelle.
        /// </summary>
        public void LoadPointgroupData(){
            // Any exception is swallowed, and the combo keeps whatever it had loaded up to that
            // point.
            try {
                string selectedPointGroup = "";

                // Überprüfung ob die Punktgruppe, die von der aktuellen Baustelle auf ausgewählt ist
                // verfügbar ist und markieren dieser
                CommonDataNamedPointGroupInternal cpGroupNamed =
                    projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
                // The project's construction group is preselected; without one, the first group in
                // the list is chosen.
                if(cpGroupNamed != null) {
                    selectedPointGroup = cpGroupNamed.GroupName;
                }
                else {
                    //Markiert die erste PunktGruppe
                    if(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count > 0) {
                        selectedPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.
                            PointSource.InternalData.PointGroupList[0].GroupName;
                    }
                }

                // Punktgruppen in ComboBox laden
                comboBoxEdit_PUNKTGRUPPE.Properties.Items.Clear();
                // Restricted groups are never offered. A group is selected when CompareTo of its
                // name with the chosen name returns 0.
                foreach(CommonDataPointGroupBase CDPGsaint in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList) {
                    if(!CDPGsaint.IsRestricted) {
                        int index = comboBoxEdit_PUNKTGRUPPE.Properties.Items.Add(CDPGsaint);
                        // Auswahl treffen aktive Punktgruppe
                        if(CDPGsaint.GroupName.CompareTo(selectedPointGroup) == 0) {
                            // Count - 1 is the position of the item just added. When this changes
                            // the selection, SelectedIndexChanged writes the group back to the
                            // project and fires RedrawTemp.
                            comboBoxEdit_PUNKTGRUPPE.SelectedIndex =
                                comboBoxEdit_PUNKTGRUPPE.Properties.Items.Count - 1;
                        }
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Ladet die Punktcodes die von dem Projekt auf feigegeben worden.
        /// </summary>
        public void LoadPointcodeData(){
            // With an empty code list, indexing [0] throws and the catch leaves EditValue
            // unchanged, although DataSource has already been replaced.
            try {
                // Daten laden
                List<string> originalPointCodes = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOriginalPointCodes();
                this.lookUpEdit_PunktcodeAuswahl.Properties.DataSource = originalPointCodes;

                //Markieren der Ersten Auswahl
                this.lookUpEdit_PunktcodeAuswahl.EditValue = originalPointCodes[0];

            }
            catch {
            }
        }
        #endregion
        /// <summary>
        /// Event des Änderns der Punktgruppierung, dies löst den Evernt für DrawTemp aus.
        /// </summary>
        private void comboBoxEdit_PUNKTGRUPPE_SelectedIndexChanged(object sender, EventArgs e){
            // The write-back and redraw happen first, then the number is recomputed for the new
            // group.
            comboBoxEdit_PUNKTGRUPPE_RELOAD();
            LoadPointnumber();
        }
        /// <summary>
        /// Löst den Event des Änderns der Punktgruppierung aus.
        /// </summary>
        public void comboBoxEdit_PUNKTGRUPPE_RELOAD() {
            // The cast throws if the selected item is a group of another type. A null selection
            // skips the write-back but still raises RedrawTemp.
            CommonDataNamedPointGroupInternal cdpgs = (CommonDataNamedPointGroupInternal)this.comboBoxEdit_PUNKTGRUPPE.SelectedItem;

            if(cdpgs != null)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup = cdpgs;
            Fire_RedrawTemp();
        }
        /// <summary>
        /// Bearbeitet inputvalues in der Liste.
        /// </summary>
        private void lookUpEdit_PunktcodeAuswahl_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e){
            // Null or empty input is left unhandled, so the lookup does not accept it.
            if(e.DisplayValue == null || string.Empty.Equals(e.DisplayValue))return;
            StringBuilder test = new StringBuilder((string)e.DisplayValue);
            // The typed code is added to the project's code list and the list is re-sorted.
            // Handled = true tells the lookup that the new value was processed.
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOriginalPointCodes().Add(test.ToString());
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOriginalPointCodes().Sort();
            e.Handled = true;
        }
        #endregion
        #region Pulic Getter und Setter
        /// <summary>
        /// The same cast rule as comboBoxEdit_PUNKTGRUPPE_RELOAD applies; with no selection it
        /// returns null.
        /// </summary>
        public CommonDataNamedPointGroupInternal GetCurrentPointgroup(){return (CommonDataNamedPointGroupInternal)this.comboBoxEdit_PUNKTGRUPPE.SelectedItem; }
        public void SetCurrentPointgroup(CommonDataPointGroupBase pointgroup){
            if(pointgroup == null)return;
            // A changed selection raises SelectedIndexChanged, with its write-back, redraw and
            // number reload.
            this.comboBoxEdit_PUNKTGRUPPE.SelectedItem = pointgroup;
        }
        /// <summary>
        /// Returns the displayed text, not a parsed number.
        /// </summary>
        public string GetCurrentPointnumber(){return this.textEdit_Punktnummer.Text; }
        public void SetCurrentPointnumber(string pointNumber){this.textEdit_Punktnummer.Text = pointNumber; }
        public string GetCurrentPointcode(){
            try {
                // A null EditValue throws in ToString and is caught, so the method returns "" both
                // then and for the text "(None)".
                if(this.lookUpEdit_PunktcodeAuswahl.EditValue.ToString() != "(None)")return this.lookUpEdit_PunktcodeAuswahl.EditValue.ToString();
            } catch {
            }
            return "";
        }
        /// <summary>
        /// Unlike disableNumber, this also records the choice in mGroupVisible, so Load does not
        /// show the row again.
        /// </summary>
        public void disableGroup() {
            mGroupVisible = false;
            lc_comboBoxEdit_PUNKTGRUPPE.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        public void disableNumber() {
            lc_textEdit_Punktnummer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Hides the captions of all four rows, including the style row, which the designer keeps
        /// hidden.
        /// </summary>
        public void disableCaptions() {
            this.lc_comboBoxEdit_PUNKTGRUPPE.TextVisible = false;
            this.lc_textEdit_Punktnummer.TextVisible = false;
            this.lc_lookUpEdit_PunktcodeAuswahl.TextVisible = false;
            this.lc_comboBoxEdit_Punktstil.TextVisible = false;
        }
        /// <summary>
        /// Reloads the groups on every mouse press so the list matches the project's current
        /// groups. This reselects the construction group and may raise SelectedIndexChanged.
        /// </summary>
        private void comboBoxEdit_PUNKTGRUPPE_MouseDown(object sender, MouseEventArgs e){
            this.LoadPointgroupData();
        }
        #endregion
    }
}
