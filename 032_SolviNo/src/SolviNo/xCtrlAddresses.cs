/*
 * Shows the organizations of one shared address pool in an upper grid and, below it, the contact
 * persons of the focused organization, and lets the user edit that pool or pick an address from
 * it. The constructor decides the mode: a filter of unknown means edit mode with every
 * organization listed, while any other filter lists only organizations with that relation and
 * disables all editing groups so that only selection is left. On load and on each organization
 * click the chain is RefreshData, then SetCurrentOrganization, then FilterPersons, which reloads
 * the person grid and re-reads the focused person. Picking a person by double-click or the select
 * button builds a CondensedAddress, stores it in SelectedAddress and raises
 * SeletetedAddressChanged, which also closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using garvotor_Imagemanagement;
using fennoNor.Extensions;
using fenreNo;

namespace solvino
{
    public partial class xCtrlAddresses : XtraUserControl
    {

        /// <summary>
        /// When set, a contact person must be chosen before a selection is accepted; see
        /// CheckPersonRules.
        /// </summary>
        private bool _isFbsMode;
        /// <summary>
        /// Filled only by a successful selection, just before SeletetedAddressChanged is raised, so
        /// handlers can read it from the sender.
        /// </summary>
        public CondensedAddress SelectedAddress { get; private set; }
        /// <summary>
        /// Relation that limits the organization grid; unknown lists all organizations and also
        /// switches the control into edit mode.
        /// </summary>
        private OrganizationRelation _currentFilter = OrganizationRelation.unknown;
        /// <summary>
        /// Organization taken from the focused row of the organization grid; null when the grid is
        /// empty or nothing is focused, which TestCurrentOrg turns into an error message.
        /// </summary>
        private Organization _currentOrg;
        private bool _isEditMode;
        private ContactPerson _currentPerson;
        /// <summary>
        /// Pool shared with the caller; every add, remove, import and save goes to it, and both
        /// grids are rebuilt from it.
        /// </summary>
        private Addresses _addressPool;
        public event EventHandler SeletetedAddressChanged;

        public xCtrlAddresses(Addresses addresses, OrganizationRelation filter, bool isFBS)
        {
            InitializeComponent();
            SetIcons();
            this._addressPool = addresses;
            this._currentFilter = filter;
            this.butDelOrg.Enabled = false;
            this.butDelPerson.Enabled = false;
            this._isFbsMode = isFBS;
            // Edit mode only when no relation filter was given, e.g. the filter Supplier gives a
            // selection dialog for suppliers with all editing buttons disabled on load.
            _isEditMode = _currentFilter == OrganizationRelation.unknown;
        }


        /// <summary>
        /// Reflects the ribbon check box, which the designer starts as checked; while true every
        /// delete asks for confirmation first.
        /// </summary>
        public bool ConfirmDelete
        {
            get { return (bool) barEditItemConfirmDel.EditValue; }
        }

        private void SetIcons()
        {
            this.butSave.ImageOptions.Image = Management._Instance.GetImage("kontakt.kontaktspeichern.48", true, 48, 48);
            this.butClose.ImageOptions.Image = Management._Instance.GetImage("kontakt.kontaktschliessen.48", true, 48, 48);
            this.butNewOrg.ImageOptions.Image = Management._Instance.GetImage("kontakt.neueorganisationskontakt.48", true, 48, 48);
            this.butDelOrg.ImageOptions.Image = Management._Instance.GetImage("kontakt.loeschecurelement.48", true, 48, 48);
            this.barButtonDelAllOrg.ImageOptions.Image = Management._Instance.GetImage("kontakt.loeschecurelement.48", true, 48, 48);
            this.butFBS.ImageOptions.Image = Management._Instance.GetImage("allgemein.daten.48", true, 48, 48);
            this.butNewPerson.ImageOptions.Image = Management._Instance.GetImage("kontakt.neueorganisationskontakt.48", true, 48, 48);
            this.butDelPerson.ImageOptions.Image = Management._Instance.GetImage("kontakt.loeschecurelement.48", true, 48, 48);
            this.barButtonDelAllPerson.ImageOptions.Image = Management._Instance.GetImage("kontakt.loeschecurelement.48", true, 48, 48);
            this.butExcel.ImageOptions.Image = Management._Instance.GetImage("kp.kontakteincl.48", true, 48, 48);
        }

        /// <summary>
        /// Setting the data source to null first forces the grid to rebind even when the new source
        /// is the same collection object.
        /// </summary>
        private void RefreshPersonData()
        {
            this.gridControlPerson.DataSource = null;
            this.gridControlPerson.DataSource = GetPersonDataSource();
            this.gridControlPerson.Refresh();
        }

        /// <summary>
        /// Rebinding lets the grid regenerate its columns, so the hiding and captions below have to
        /// be applied again after every refresh.
        /// </summary>
        private void RefreshData()
        {
            this.gridControlOrganization.DataSource = null;
            this.gridControlOrganization.DataSource = GetDataSource();
            RefreshPersonData();

            // Columns are addressed by position, so they rely on the order of the public
            // properties of Organization and ContactPerson; moving a property would hide or
            // mislabel the wrong column.
            gridViewOrg.Columns[0].Visible = false;
            gridViewOrg.Columns[11].Visible = false;
            gridViewOrg.Columns["EBW_ID"].Visible = false;

            gridViewOrg.Columns[1].Caption = "Art";
            gridViewOrg.Columns[2].Caption = "Kurzbez";
            gridViewOrg.Columns[3].Caption = "Name";
            gridViewOrg.Columns[4].Caption = "weitere Infos";
            gridViewOrg.Columns[5].Caption = "Strasse";
            gridViewOrg.Columns[6].Caption = "Plz";
            gridViewOrg.Columns[7].Caption = "Ort";
            gridViewOrg.Columns[8].Caption = "Land";
            gridViewOrg.Columns[9].Caption = "Werk";
            gridViewOrg.Columns[10].Caption = "Immo-File";

            gridViewPerson.Columns[0].Visible = false;
            gridViewPerson.Columns[1].Visible = false;
            gridViewPerson.Columns[2].Caption = "Nachname";
            gridViewPerson.Columns[3].Caption = "Vorname";
            gridViewPerson.Columns[4].Caption = "Anrede";
            gridViewPerson.Columns[5].Caption = "Titel";
            gridViewPerson.Columns[6].Caption = "Funktion";
            gridViewPerson.Columns[7].Caption = "Telefon";
            gridViewPerson.Columns[8].Caption = "eMail";
        }

        private IEnumerable<Organization> GetDataSource()
        {
            return GetDataSource(_addressPool, _currentFilter);
        }

        /// <summary>
        /// Unknown means no filtering; any other relation keeps only organizations whose Relation
        /// equals it.
        /// </summary>
        private IEnumerable<Organization> GetDataSource(Addresses addresses, OrganizationRelation filter)
        {
            if (filter == OrganizationRelation.unknown)
                return addresses.Organizations;
            return addresses.Organizations.Where(o => o.Relation == filter);
        }

        private IEnumerable<ContactPerson> GetPersonDataSource()
        {
            return GetPersonDataSource(_addressPool, _currentOrg);
        }

        /// <summary>
        /// With an organization only its persons are listed; with none, e.g. an empty organization
        /// grid, the whole person list of the pool is shown.
        /// </summary>
        private static IEnumerable<ContactPerson> GetPersonDataSource(Addresses addresses, Organization organization)
        {
            if (organization != null)
            {
                IReadOnlyList<ContactPerson> contactPersons = addresses.GetFilteredPersons(organization.OrganizationId);
                return contactPersons as IEnumerable<ContactPerson>;
            }
            return addresses.ContactPersons;
        }

        private void butClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// Saves the entire pool at once; on failure the message returned by TrySave is shown and
        /// nothing else changes.
        /// </summary>
        private void butSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string resultMessage;
            if (!this._addressPool.TrySave(out resultMessage))
                MessageInterface.Instance.ShowMessageBox(resultMessage, Res.FehlerMitSuffix);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            RefreshData();
            // Edit mode keeps all editing buttons but has nothing to select, so only the select
            // button is turned off.
            if (_isEditMode)
            {
                butSelect.Enabled = false;
            }
            else
            {
                // Selection mode: every editing group is disabled, leaving only the selection
                // group active.
                ribbonPageGroupOption.SetAllButtonsEnabledStatus(false);
                ribbonPageGroupOrganisation.SetAllButtonsEnabledStatus(false);
                ribbonPageGroupPerson.SetAllButtonsEnabledStatus(false);
                ribbonPageGroupImport.SetAllButtonsEnabledStatus(false);
                ribbonPageGroupBehaviorSettings.SetAllButtonsEnabledStatus(false);
            }

            // Reads the first focused organization so the person grid starts filtered; with no
            // rows it keeps showing all persons.
            if (gridViewOrg.RowCount > 0)
            {
                SetCurrentOrganization();
            }
        }

        private void gridControlOrganisation_Click(object sender, EventArgs e)
        {
            SetCurrentOrganization();
        }

        private void SetCurrentOrganizationAsFocusedRow()
        {
            SetOrganizationAsFocusedRow(_currentOrg, gridViewOrg);
        }

        private void SetOrganizationAsFocusedRow(Organization org, GridView organizations)
        {
            SetObjectAsFocusedRow(org, organizations);
        }

        private void SetCurrentPersonAsFocusedRow()
        {
            SetPersonAsFocusedRow(_currentPerson, gridViewPerson);
        }

        private void SetPersonAsFocusedRow(ContactPerson contactPerson, GridView persons)
        {
            SetObjectAsFocusedRow(contactPerson, persons);
        }

        private static void SetObjectAsFocusedRow(object obj, GridView view)
        {
            // FindRow returns int.MinValue for an object not present in the view; in that case the
            // focus is left where it was.
            var row = view.FindRow(obj);
            if (row != int.MinValue)
            {
                view.FocusedRowHandle = row;
                view.MakeRowVisible(row);
            }
        }

        /// <summary>
        /// The delete button follows the focused person only in edit mode; in selection mode it
        /// stays disabled.
        /// </summary>
        private void SetCurrentPerson()
        {
            _currentPerson = gridViewPerson.GetFocusedRow() as ContactPerson;
            if (_isEditMode)
                butDelPerson.Enabled = _currentPerson != null;
        }

        /// <summary>
        /// Reads the focused organization, updates the delete button in edit mode, and then reloads
        /// the persons so the lower grid matches the new organization.
        /// </summary>
        private void SetCurrentOrganization()
        {
            _currentOrg = gridViewOrg.GetFocusedRow() as Organization;
            if (_isEditMode)
                butDelOrg.Enabled = _currentOrg != null;
            FilterPersons();
        }

        private void FilterPersons()
        {
            RefreshPersonData();
            SetCurrentPerson();
        }

        private bool TestCurrentOrg()
        {
            if (_currentOrg == null)
            {
                MessageInterface.Instance.ShowMessageBox("Es ist keine Organisation ausgewählt", Res.FehlerMitSuffix);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new organization is added to the pool first so the rebuilt grid contains it;
        /// BeginUpdate and EndUpdate keep both grids from repainting during the rebuild.
        /// </summary>
        private void butNewOrg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var newOrg = new Organization();
            this._addressPool.AddOrganization(newOrg);

            gridViewOrg.BeginUpdate();
            gridViewPerson.BeginUpdate();
            RefreshData();
            gridViewOrg.EndUpdate();
            gridViewPerson.EndUpdate();
            // After the refresh the new organization is made current and focused so further
            // actions apply to it.
            _currentOrg = newOrg;

            SetCurrentOrganizationAsFocusedRow();
        }

        private void butNewPerson_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A person must belong to an organization, so the new person takes the current
            // organization's id and then appears in its filtered list.
            if (!TestCurrentOrg())
                return;
            var newPerson = new ContactPerson(_currentOrg.OrganizationId);
            this._addressPool.AddContactPerson(newPerson);
            gridViewPerson.BeginUpdate();
            FilterPersons();
            RefreshPersonData();
            gridViewPerson.EndUpdate();
            _currentPerson = newPerson;
            SetCurrentPersonAsFocusedRow();
        }

        /// <summary>
        /// Returns true when the current person may be used: in FBS mode a person is required, and
        /// a person without an e-mail address is accepted only after the user answers Yes.
        /// </summary>
        private bool CheckPersonRules()
        {
            if (_isFbsMode)
            {
                if (_currentPerson == null)
                {
                    MessageInterface.Instance.ShowMessageBox(
                        "Selektieren Sie bitte eine FBS-Person zur Organisation und/oder legen Sie weitere Informationen zur Person an." +
                        Environment.NewLine +
                        "Vergeben Sie dabei auch bitte einen EMail-Account, da Sie nur an diese Mitarbeiter im FBS-Prozess Dokumente versenden können.",
                        Res.FehlerMitSuffix);

                    return false;
                }
            }
            // Outside FBS mode a missing person passes, so the caller must handle a null person
            // itself.
            if (_currentPerson != null)
            {
                if (string.IsNullOrEmpty(_currentPerson.EMail))
                {
                    if (MessageInterface.Instance.ShowMessageBoxYesNo(
                            $"Die gewählte Person ist nicht vollständig.{Environment.NewLine}Wollen Sie wirklich diesen Kontakt auswählen?",
                            Res.HinweisMitSuffix) == fenreNo.Message.DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void butExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only .xlsx files are offered; the import result text is shown whether or not it
            // succeeded.
            var openFileDlg = new OpenFileDialog {Filter = @"Excel-Dateien (*.xlsx)|*.xlsx"};
            System.Windows.Forms.DialogResult result = openFileDlg.ShowDialog();
            // A cancelled dialog leaves the file name empty, so nothing is imported.
            if (openFileDlg.FileName == "")
                return;

            var success = this._addressPool.ImportExcel(openFileDlg.FileName, out string resultText);
            RefreshData();
            MessageInterface.Instance.ShowMessageBox(resultText, Res.HinweisMitSuffix);
        }

        private void gridControlPerson_Click(object sender, EventArgs e)
        {
            SetCurrentPerson();

        }

        /// <summary>
        /// Double-click requires a current organization and a person passing CheckPersonRules; when
        /// no person is focused nothing is selected.
        /// </summary>
        private void gridControlPerson_DoubleClick(object sender, EventArgs e)
        {
            if (!TestCurrentOrg())
                return;

            if (!CheckPersonRules())
                return;

            if (_currentPerson == null)
                return;

            SelectedAddress = _currentPerson.GetCondensedAddress(_currentOrg);

            OnSelection(e);
        }

        /// <summary>
        /// Handlers run before the hosting form is closed; with no subscriber SelectedAddress is
        /// still set but the form stays open.
        /// </summary>
        protected virtual void OnSelection(System.EventArgs e)
        {
            if (this.SeletetedAddressChanged != null)
            {
                this.SeletetedAddressChanged(this, e);
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Assigns an export file only to organizations whose relation is Supplier; any other
        /// relation is rejected with a message.
        /// </summary>
        private void butFBS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestCurrentOrg())
                return;

            if (_currentOrg.Relation != OrganizationRelation.Supplier)
            {
                MessageInterface.Instance.ShowMessageBox(
                    "Zum Undockingprozess werden nur Lieferanten benötigt.\r\n" +
                    "Bitte wählen Sie einen Lieferanten aus," +
                    "\r\nfalls noch nicht geschehen bitte als Lieferanten anlegen!", Res.FehlerMitSuffix);
                return;
            }

            var openFileDlg = new OpenFileDialog
            {
                InitialDirectory = WelvaNix.Pfade._Instance._Konfigurationspfad + @"\Immoexport",
                Filter = @"EVO Immoexport (*.property)|*.property"
            };
            openFileDlg.ShowDialog();
            if (openFileDlg.FileName == "")
                return;

            // Only the file name without its folder is stored, e.g. choosing a file under the
            // Immoexport folder keeps just its name with the .property extension.
            _currentOrg.FBS_PropertyFile = System.IO.Path.GetFileName(openFileDlg.FileName);
        }

        private void gridViewOrg_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetCurrentOrganization();
        }

        /// <summary>
        /// Removes the current organization after optional confirmation; the organization grid is
        /// then rebuilt and the current organization re-read from the new focused row.
        /// </summary>
        private void butDelOrg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestCurrentOrg())
                return;

            if (ConfirmDelete)
            {
                if (MessageInterface.Instance.ShowMessageBoxYesNo
                    ($"Wollen Sie die Organisation {_currentOrg} mit allen Personen löschen?",
                        Res.FrageMitSuffix) == fenreNo.Message.DialogResult.No)
                {
                    return;
                }
            }

            // The reference is cleared only if the pool reports that it removed the organization.
            if (this._addressPool.RemoveOrganization(_currentOrg))
            {
                _currentOrg = null;
            }

            RefreshData();
            SetCurrentOrganization();
        }

        private void barButtonDelAllOrg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ConfirmDelete)
            {
                if (MessageInterface.Instance.ShowMessageBoxYesNo
                    ($"Wollen Sie alle Organisationen mit allen Personen löschen?",
                        Res.FrageMitSuffix) == fenreNo.Message.DialogResult.No)
                {
                    return;
                }
            }

            // Each organization of the pool is passed to RemoveOrganization in turn; afterwards
            // the current organization is cleared and the grids are rebuilt.
            foreach (Organization organization in this._addressPool.Organizations)
            {
                this._addressPool.RemoveOrganization(organization);
            }
            _currentOrg = null;
            RefreshData();
            SetCurrentOrganization();
        }

        /// <summary>
        /// Unlike the organization delete, this checks the current person directly and does not
        /// need a current organization.
        /// </summary>
        private void ButDelPerson_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_currentPerson == null)
            {
                MessageInterface.Instance.ShowMessageBox("Es ist keine Person ausgewählt", Res.FehlerMitSuffix);
                return;
            }
            if (ConfirmDelete)
            {
                if (MessageInterface.Instance.ShowMessageBoxYesNo
                    ($"Wollen Sie die Person {_currentPerson} löschen?", Res.FrageMitSuffix) == fenreNo.Message.DialogResult.No)
                {
                    return;
                }
            }
            if (this._addressPool.RemovePerson(_currentPerson))
            {
                _currentPerson = null;
            }
            // Reloads the filtered person list and re-reads the focused person, which replaces the
            // cleared reference with the row now focused.
            FilterPersons();
            SetCurrentPerson();
        }

        private void barButtonDelAllPerson_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestCurrentOrg())
                return;

            if (ConfirmDelete)
            {
                if (MessageInterface.Instance.ShowMessageBoxYesNo
                    ($"Wollen Sie für {_currentOrg} alle Personen löschen?", Res.FrageMitSuffix) == fenreNo.Message.DialogResult.No)
                {
                    return;
                }
            }

            // ToList takes a snapshot of the matching persons so removing them from the pool does
            // not change the sequence being enumerated.
            foreach (var contactPerson in this._addressPool.ContactPersons.Where(p => p.OrganizationId == _currentOrg.OrganizationId).ToList())
            {
                this._addressPool.RemovePerson(contactPerson);
            }
            _currentPerson = null;
            FilterPersons();
            SetCurrentPerson();
        }

        /// <summary>
        /// Unlike the double-click, this also accepts an organization without a person, producing
        /// an address with only organization data.
        /// </summary>
        private void butSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestCurrentOrg())
                return;

            if (!CheckPersonRules())
                return;

            if (_currentPerson != null)
            {
                // The organization name is joined with its factory location by one space, e.g.
                // "North" and "Plant 2" become "North Plant 2"; an empty location leaves a
                // trailing space.
                SelectedAddress = new CondensedAddress
                {
                    OrganizationName = _currentOrg.OrganizationName + " " + _currentOrg.FactoryLocation,
                    StreetName = _currentOrg.StreetName,
                    City = _currentOrg.City,
                    PostalZip = _currentOrg.PostalZip,
                    Country = _currentOrg.Country,
                    FBS_PropertyFile = _currentOrg.FBS_PropertyFile,
                    FamilyName = _currentPerson.FamilyName,
                    FirstName = _currentPerson.FirstName,
                    CallNumber = _currentPerson.CallNumber,
                    FaxNumber = _currentPerson.FaxNumber,
                    MobileNumber = _currentPerson.MobileNumber,
                    EMail = _currentPerson.EMail
                };
            }
            else
            {
                // No person chosen: the person fields of the address stay at their defaults.
                SelectedAddress = new CondensedAddress
                {
                    OrganizationName = _currentOrg.OrganizationName + " " + _currentOrg.FactoryLocation,
                    StreetName = _currentOrg.StreetName,
                    City = _currentOrg.City,
                    PostalZip = _currentOrg.PostalZip,
                    Country = _currentOrg.Country,
                    FBS_PropertyFile = _currentOrg.FBS_PropertyFile
                };
            }

            OnSelection(e);
        }

    }
}
