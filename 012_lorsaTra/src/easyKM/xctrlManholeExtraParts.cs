/*
 * Edits the extra positions in the current manhole's MepContainer.posList through a single shared
 * user control with fields for description, OZ, unit and quantity, and hosts the shared grid
 * control inside layoutControl2. Each time the control becomes visible, Init reads the current
 * manhole from kanalModuleInterface, prepares its container, refreshes the grid and selects the
 * first row. Add and edit both validate the fields in SetPositionValues before writing them to a
 * position, then refresh the grid and reselect a row. SetTextBoxes stores the position that
 * editing acts on. Copy opens a manhole selection dialog, and its ObjectsChosen handler appends
 * copies of all positions to each checked manhole.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WeldeLin;
using fennoNor;
using lorsaTra.easyKM.ManholeExtraParts;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsaTra.easyKM
{
    public class xctrlManholeExtraParts : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created lazily by _Instance; the constructor is private, so every caller shares this one
        /// object and its state.
        /// </summary>
        private static xctrlManholeExtraParts _instance;
        /// <summary>
        /// Reassigned by Init on every show; add, delete, edit and copy all read its
        /// MepContainer.posList.
        /// </summary>
        private GarvotorSchacht manhole;
        /// <summary>
        /// Set by SetTextBoxes; DeleteExtraPosition and SaveEditedExtraPosition act on this object
        /// reference, not on a grid row index.
        /// </summary>
        private manholeExtraPosition currentExtraPosition;
        /// <summary>
        /// One selection control reused for every copy dialog; Load attaches its ObjectsChosen
        /// handler and Init sets its object type before each use.
        /// </summary>
        xCtrlSelectObjectsWithFilter controlSelection = new xCtrlSelectObjectsWithFilter();

        #region WindowsDesigner

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditBeschreibung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBeschreibung;
        private DevExpress.XtraEditors.TextEdit textEditMenge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMenge;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOZ;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private LayoutControl layoutControl2;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItemGrid;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private xctrlManholeExtraParts()
        {
            InitializeComponent();
            setIcons();
        }
        #endregion

        /// <summary>
        /// Builds the control on first access and returns the same object afterwards, so the
        /// manhole and current position survive between showings.
        /// </summary>
        public static xctrlManholeExtraParts _Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new xctrlManholeExtraParts();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Ordnungszahl eines beschreibenden Textes in das TextEdit eintragen
        /// </summary>
        private void SelectSingleOZ()                                                      
        {
            frmSingleOZDevEx frmOZ = new frmSingleOZDevEx(false); //aktuell nur das Einfügen von Honorartext wird hier unterstützt! (Nebenanlagen)
            System.Windows.Forms.DialogResult result = frmOZ.ShowDialog();
            // The dialog result is not checked; only an empty selectedOZ leaves the fields
            // untouched.
            if (frmOZ.selectedOZ == "") return;

            buttonEditOZ.Text = frmOZ.selectedOZ;
            // The unit comes from GetUnitFromLV for the chosen OZ, with Einheit.m2 passed as its
            // second argument.
            comboBoxUnit.SelectedItem = WeldeLin.WeldeLin.Get().GetUnitFromLV(frmOZ.selectedOZ, solvino.Einheiten.Einheit.m2);
        }

        /// <summary>
        /// Hinzufügen einer Position für besonderen Teil
        /// </summary>
        private void AddExtraPosition()
        {
            manholeExtraPosition extraPosition = new manholeExtraPosition();
            // The new object is added only after validation passes, so a rejected entry never
            // reaches the list.
            if(SetPositionValues(extraPosition))
            {
                manhole.MepContainer.posList.Add(extraPosition);
                gridManholeExtraParts._Instance.refreshDataSource();
                // The new position was appended, so its row is the last index, e.g. index 4 when
                // the list now holds 5.
                gridManholeExtraParts._Instance.SelectRow(manhole.MepContainer.posList.Count -1);
            }
        }

        /// <summary>
        /// Löschen einer Position für besonderen Teil
        /// </summary>
        private void DeleteExtraPosition()
        {
            // Remove returns false when the object is not in the list; the grid is still
            // refreshed, and with an empty list the row index passed is -1.
            bool result = manhole.MepContainer.posList.Remove(currentExtraPosition);
            gridManholeExtraParts._Instance.refreshDataSource();
            gridManholeExtraParts._Instance.SelectRow(manhole.MepContainer.posList.Count - 1);
        }

        /// <summary>
        /// Daten des gewählten / neu kopierten / neuen ExtraPositionObjektes setzen
        /// </summary>
        /// <param name="extraPosition">Position</param>
        /// <returns>Gibt true wenn das Positionsobjekt gesetzt werden kann, sonst false</returns>
        private bool SetPositionValues(manholeExtraPosition extraPosition)
        {
            // Checks run in the order OZ, description, quantity, each with its own message; the
            // first failure returns false.
            if (buttonEditOZ.Text == "")
            {
                DialogResult d = garvotorMessageBox.ShowMessage("Bitte geben Sie eine OZ für die gewählte Position an!", "Hinweis", null);
                return false;
            }
            if (textEditBeschreibung.Text == "")
            {
                DialogResult t = garvotorMessageBox.ShowMessage("Bitte geben Sie eine Beschreibung für die gewählte Position an!", "Hinweis", null);
                return false;
            }

            // The description is written before the quantity is parsed, so a bad quantity leaves a
            // new description already on the target object; SaveEditedExtraPosition keeps a copy
            // for that case.
            extraPosition.Description = textEditBeschreibung.Text;
            double value = 0.0;
            // TryParse uses the current culture's number format, so the decimal separator follows
            // that setting; empty text fails.
            if (!double.TryParse(textEditMenge.Text, out value))
            {
                DialogResult m = garvotorMessageBox.ShowMessage("Bitte geben Sie eine gültige Menge für die gewählte Position an!", "Hinweis", null);
                return false;
            }
            extraPosition.Value = value;
            // The combo holds boxed Einheit values added in Load, so this cast unboxes the
            // selected item.
            extraPosition.Unit = (solvino.Einheiten.Einheit) comboBoxUnit.SelectedItem;
            extraPosition.OZ = buttonEditOZ.Text;
            return true;
        }

        /// <summary>
        /// Inhalt der TextBoxen mit dem zu bearbeitenden Objekt befüllen
        /// </summary>
        /// <param name="manholeExtraPosition"></param>
        public void SetTextBoxes(manholeExtraPosition manholeExtraPosition)
        {
            // Keeps the reference rather than a copy, so SaveEditedExtraPosition later writes
            // straight into the list entry.
            currentExtraPosition = manholeExtraPosition;
            buttonEditOZ.Text = currentExtraPosition.OZ;
            textEditBeschreibung.Text = currentExtraPosition.Description;
            comboBoxUnit.SelectedItem = currentExtraPosition.Unit;
            // Quantity is shown via garvotorFormat.format with 3 as its second argument.
            textEditMenge.Text = garvotorFormat.format(currentExtraPosition.Value, 3);
        }

        public void ClearTextBoxes()
        {
            buttonEditOZ.Text = String.Empty;
            textEditBeschreibung.Text = String.Empty;
            // Index -1 clears the unit selection.
            comboBoxUnit.SelectedIndex = -1;
            textEditMenge.Text = String.Empty;
        }

        /// <summary>
        /// The add button is not touched, so adding stays possible with no row selected.
        /// </summary>
        public void EnableButtons(bool enabled)
        {
            simpleButtonDelete.Enabled = enabled;
            simpleButtonEdit.Enabled = enabled;
            simpleButtonCopy.Enabled = enabled;
        }

        /// <summary>
        /// Initialisierung von xctrlManholeExtraParts
        /// </summary>
        private void Init()
        {
            // Init runs on every show, so the Contains check keeps the shared grid from being
            // added to layoutControl2 more than once.
            Dock = DockStyle.Fill;
            gridManholeExtraParts._Instance.Dock = DockStyle.Fill;//hier sonst erscheint ein Rand
            if (layoutControl2.Contains(gridManholeExtraParts._Instance) == false)
            {
                layoutControl2.AddItem("Gridcontrol", gridManholeExtraParts._Instance).TextVisible = false;
            }

            // Re-read on each show, so the editor follows whichever manhole the module currently
            // holds.
            manhole = kanalModuleInterface._Instance.currentManhole;
            // The copy dialog's filter type depends on whether the current manhole sits at a
            // connection.
            if (!kanalModuleInterface._Instance.currentManholeAtConn)
            {
                controlSelection.SetObjectType(FilterObjectTypes.Schacht);
            }
            else
            {
                controlSelection.SetObjectType(FilterObjectTypes.SchachtAnAnschluß);
            }
           
            if(manhole != null)
            {
                // The container is prepared before the grid is refreshed and row 0 is selected.
                manhole.iniMepContainer();               
                gridManholeExtraParts._Instance.refreshDataSource();
                gridManholeExtraParts._Instance.SelectRow(0);
            }
        }

        private void SaveEditedExtraPosition()
        {
            // Nothing happens unless the grid reports an active object.
            if(gridManholeExtraParts._Instance.TestActiveObject())
            {
                // The copy is taken before SetPositionValues writes into the live object; the else
                // branch passes currentExtraPosition to the copy's CopyValues after a failed
                // validation.
                manholeExtraPosition extraPositionCopy = currentExtraPosition.CreateCopy();
                if(SetPositionValues(currentExtraPosition))
                {
                    gridManholeExtraParts._Instance.refreshDataSource();
                    // Reselects the edited row by its index in the list.
                    gridManholeExtraParts._Instance.SelectRow(manhole.MepContainer.posList.IndexOf(currentExtraPosition));
                }
                else
                {
                    extraPositionCopy.CopyValues(currentExtraPosition);
                }
            }
        }

        private void setIcons()
        {
            // All four buttons get 24×24 images from the image manager.
            simpleButtonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add.svg", true, 24, 24);
            simpleButtonDelete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete.svg", true, 24, 24);
            simpleButtonEdit.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit.svg", true, 24,24);
            simpleButtonCopy.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copyID.svg", true, 24,24);

        }


        private void xctrlManholeExtraParts_Load(object sender, EventArgs e)
        {
            // Load runs once for the control, so the shared instance attaches this handler once.
            controlSelection.ObjectsChosen += new EventHandler(controlSelection_ObjectsChosen);
            
            // Fills the unit list with every Einheit value; SetTextBoxes and SelectSingleOZ select
            // items from this list.
            comboBoxUnit.Properties.Items.AddRange(Enum.GetValues(typeof(solvino.Einheiten.Einheit)));
        }

        private void buttonEditOZ_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.SelectSingleOZ();
        }
        
        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            this.SaveEditedExtraPosition();
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            this.AddExtraPosition();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Keeps the current manhole out of the choices, so positions are never copied onto
            // their own source; ClearControl runs first because the control is reused.
            controlSelection.SetExcludedObject(manhole);
            controlSelection.ClearControl(); 
            garvotorForm frmSelect = new garvotorForm("Schachtauswahl", false, true, true);
            frmSelect.AddControl(controlSelection);
            // The result is ignored; copying and closing happen in controlSelection_ObjectsChosen.
            System.Windows.Forms.DialogResult result = frmSelect.ShowDialog();
        }

        /// <summary>
        /// Only checked GarvotorSchacht entries receive copies. Copies are appended, so positions
        /// already on the target stay, and copying twice doubles them. If the current manhole has
        /// no positions, nothing is copied, but the form is still closed.
        /// </summary>
        private void controlSelection_ObjectsChosen(object objSender, EventArgs e)
        {
            GarvotorSchacht selectedManhole = null;
            foreach (checkedKanalObject cObj in controlSelection.CheckedList)
            {
                if (cObj.internalKanalObject is GarvotorSchacht && cObj.isChecked)
                {
                    // The count check sits inside the loop, so an empty source list skips every
                    // target.
                    if (manhole.MepContainer.posList.Count > 0)
                    {
                        selectedManhole=(GarvotorSchacht) cObj.internalKanalObject;
                        // The target's container is prepared before positions are appended to it.
                        selectedManhole.iniMepContainer();
                        foreach(manholeExtraPosition oldPos in manhole.MepContainer.posList)
                        {
                            // CreateCopy gives the target its own object instead of sharing the
                            // source's reference.
                            manholeExtraPosition copy = oldPos.CreateCopy();
                            selectedManhole.MepContainer.posList.Add(copy);
                        }
                    }
                }
            }
            garvotorForm.CloseForm(controlSelection);
        }

        private void xctrlManholeExtraParts_VisibleChanged(object sender, EventArgs e)
        {
            // Init runs only when the control becomes visible, not when it is hidden.
            if (Visible)
            {
                this.Init();
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {

        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {

        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // Deleting goes through the grid's own method instead of DeleteExtraPosition.
            gridManholeExtraParts._Instance.DeleteSelectedExtraPosition();
        }

        private void buttonEditOZ_Click(object sender, EventArgs e)
        {
            this.SelectSingleOZ();
        }

        #region Vom WindowsDesigner generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.textEditMenge = new DevExpress.XtraEditors.TextEdit();
            this.textEditBeschreibung = new DevExpress.XtraEditors.TextEdit();
            this.buttonEditOZ = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBeschreibung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBeschreibung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBeschreibung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxUnit);
            this.layoutControl1.Controls.Add(this.layoutControl2);
            this.layoutControl1.Controls.Add(this.simpleButtonDelete);
            this.layoutControl1.Controls.Add(this.simpleButtonCopy);
            this.layoutControl1.Controls.Add(this.simpleButtonAdd);
            this.layoutControl1.Controls.Add(this.simpleButtonEdit);
            this.layoutControl1.Controls.Add(this.textEditMenge);
            this.layoutControl1.Controls.Add(this.textEditBeschreibung);
            this.layoutControl1.Controls.Add(this.buttonEditOZ);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(396, 411);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Location = new System.Drawing.Point(9, 130);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(378, 247);
            this.layoutControl2.TabIndex = 16;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(378, 247);
            this.Root.TextVisible = false;
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(261, 106);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(124, 22);
            this.simpleButtonDelete.StyleController = this.layoutControl1;
            this.simpleButtonDelete.TabIndex = 15;
            this.simpleButtonDelete.Text = "simpleButtonDelete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(11, 379);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(374, 22);
            this.simpleButtonCopy.StyleController = this.layoutControl1;
            this.simpleButtonCopy.TabIndex = 13;
            this.simpleButtonCopy.Text = "simpleButtonCopy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Location = new System.Drawing.Point(11, 106);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(125, 22);
            this.simpleButtonAdd.StyleController = this.layoutControl1;
            this.simpleButtonAdd.TabIndex = 9;
            this.simpleButtonAdd.Text = "simpleButtonAdd";
            this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButtonAdd_Click);
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Location = new System.Drawing.Point(140, 106);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size(117, 22);
            this.simpleButtonEdit.StyleController = this.layoutControl1;
            this.simpleButtonEdit.TabIndex = 8;
            this.simpleButtonEdit.Text = "simpleButtonEdit";
            this.simpleButtonEdit.Click += new System.EventHandler(this.simpleButtonEdit_Click);
            // 
            // textEditMenge
            // 
            this.textEditMenge.Location = new System.Drawing.Point(91, 82);
            this.textEditMenge.Name = "textEditMenge";
            this.textEditMenge.Size = new System.Drawing.Size(294, 20);
            this.textEditMenge.StyleController = this.layoutControl1;
            this.textEditMenge.TabIndex = 7;
            // 
            // textEditBeschreibung
            // 
            this.textEditBeschreibung.Location = new System.Drawing.Point(91, 10);
            this.textEditBeschreibung.Name = "textEditBeschreibung";
            this.textEditBeschreibung.Size = new System.Drawing.Size(294, 20);
            this.textEditBeschreibung.StyleController = this.layoutControl1;
            this.textEditBeschreibung.TabIndex = 4;
            // 
            // buttonEditOZ
            // 
            this.buttonEditOZ.Location = new System.Drawing.Point(91, 34);
            this.buttonEditOZ.Name = "buttonEditOZ";
            this.buttonEditOZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditOZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEditOZ.Size = new System.Drawing.Size(294, 20);
            this.buttonEditOZ.StyleController = this.layoutControl1;
            this.buttonEditOZ.TabIndex = 5;
            this.buttonEditOZ.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditOZ_ButtonClick);
            this.buttonEditOZ.Click += new System.EventHandler(this.buttonEditOZ_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBeschreibung,
            this.layoutControlItemOZ,
            this.layoutControlItemMenge,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItemGrid,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(396, 411);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemBeschreibung
            // 
            this.layoutControlItemBeschreibung.Control = this.textEditBeschreibung;
            this.layoutControlItemBeschreibung.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBeschreibung.Name = "layoutControlItemBeschreibung";
            this.layoutControlItemBeschreibung.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItemBeschreibung.Text = "Beschreibung:";
            this.layoutControlItemBeschreibung.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItemOZ
            // 
            this.layoutControlItemOZ.Control = this.buttonEditOZ;
            this.layoutControlItemOZ.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemOZ.Name = "layoutControlItemOZ";
            this.layoutControlItemOZ.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItemOZ.Text = "OZ:";
            this.layoutControlItemOZ.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItemMenge
            // 
            this.layoutControlItemMenge.Control = this.textEditMenge;
            this.layoutControlItemMenge.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemMenge.Name = "layoutControlItemMenge";
            this.layoutControlItemMenge.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItemMenge.Text = "Menge :";
            this.layoutControlItemMenge.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonCopy;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 369);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(378, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonDelete;
            this.layoutControlItem4.Location = new System.Drawing.Point(250, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemGrid
            // 
            this.layoutControlItemGrid.Control = this.layoutControl2;
            this.layoutControlItemGrid.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemGrid.Name = "layoutControlItemGrid";
            this.layoutControlItemGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemGrid.Size = new System.Drawing.Size(378, 247);
            this.layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrid.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonAdd;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(129, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(129, 96);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.Location = new System.Drawing.Point(91, 58);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxUnit.Size = new System.Drawing.Size(294, 20);
            this.comboBoxUnit.StyleController = this.layoutControl1;
            this.comboBoxUnit.TabIndex = 17;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxUnit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem3.Text = "Einheit:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(70, 13);
            // 
            // xctrlManholeExtraParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlManholeExtraParts";
            this.Size = new System.Drawing.Size(396, 411);
            this.Load += new System.EventHandler(this.xctrlManholeExtraParts_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlManholeExtraParts_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBeschreibung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBeschreibung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
