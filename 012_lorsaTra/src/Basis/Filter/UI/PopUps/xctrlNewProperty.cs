/*
 * A pop-up control where the user picks a property type from a drop-down and enters a name, then
 * confirms or cancels. On load, the drop-down menu gets one item per key of the
 * supported-properties dictionary. Confirming resolves the chosen key to a prototype, names the
 * CloneBase result, and rejects it if the registered set already contains it. Both buttons raise
 * OnUserAccept, and listeners read Confirmed and SelectedProperty to tell accept from cancel.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using gardeZo.Interactive;
using selneVo;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using StringTable = A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class xctrlNewProperty : XtraUserControl, IUserControlUserAcceptable<xctrlNewProperty>
    {
        /// <summary>
        /// Maps each drop-down caption to the prototype used for that type; the keys are also the
        /// menu captions.
        /// </summary>
        private Dictionary<string, PropertyBase> _supportedProperties;
        /// <summary>
        /// Built with the PropertyTypeAndNameEquality comparer, so Contains uses that comparer
        /// rather than reference equality.
        /// </summary>
        private HashSet<IProperty> _registeredProperties;
        private BarManager _barManager;
        private bool _confirmed;
        /// <summary>
        /// Set only by a menu click; the button's initial text is not a dictionary key, so the
        /// confirm handler requires this before looking up the text.
        /// </summary>
        private bool _selectionMade;
        private PropertyBase _selectedProperty;
        /// <summary>
        /// Optional extra check on the name; null means only the blank check applies.
        /// </summary>
        private Predicate<string> _acceptName;

        public xctrlNewProperty(Dictionary<string, PropertyBase> supportedProperties, IEnumerable<IProperty> registeredProperties, Predicate<string> acceptName = null)
        {
            _supportedProperties = supportedProperties ?? throw new ArgumentNullException(StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717388));
            _registeredProperties = new HashSet<IProperty>(registeredProperties, PropertyTypeAndNameEquality.Instance) ?? throw new ArgumentNullException(StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717427));

            _confirmed = false;
            _selectionMade = false;

            _acceptName = acceptName;

            InitializeComponent();
        }

        public event UserAccept<xctrlNewProperty> OnUserAccept;

        public IButtonControl AcceptButton => simpleButtonConfirm;

        public bool Confirmed => _confirmed;

        public PropertyBase SelectedProperty => _selectedProperty;

        private bool TryGetPropertyName(out string name)
        {
            name = textEditName.Text;
            // With a null predicate, any name that is not blank or whitespace passes.
            bool conditionsAccept = _acceptName == null || _acceptName(name);

            if (!string.IsNullOrWhiteSpace(name) && conditionsAccept)
                return true;

            DialogResult result = garvotorMessageBox.ShowMessage("Два свойства не могут иметь одинаковое имя!", "Ошибка", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung);

            name = null;

            return false;
        }

        private void xfrmNewProperty_Load(object sender, EventArgs e)
        {
            _barManager = new BarManager
            {
                Form = this
            };

            var dropDownMenu = new PopupMenu(_barManager);

            // Each caption equals its dictionary key, which lets the confirm handler look up the
            // prototype by the button's text.
            _supportedProperties.Select(p => new BarButtonItem { Caption = p.Key }).ForEach(b =>
            {
                b.ItemClick += new ItemClickEventHandler(BarButtonClick);
                dropDownMenu.AddItem(b);
            });

            dropDownButtonPropType.DropDownControl = dropDownMenu;
        }

        private void BarButtonClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item is BarButtonItem)
            {
                // The chosen caption is stored in the button text and read back on confirm.
                dropDownButtonPropType.Text = e.Item.Caption;
                _selectionMade = true;
            }
            else
                throw new InvalidOperationException(StringTable.c46c92f20195decacad3f1b9a4ae0ad12(716804) + e.GetType().Name);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!_selectionMade)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Выберите тип свойства!", "Ошибка", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung);
                return;
            }

            string name;
            if (TryGetPropertyName(out name))
            {
                // The text always holds a caption from the menu once _selectionMade is true, so
                // the key exists.
                PropertyBase prototype = _supportedProperties[dropDownButtonPropType.Text];

                // The name is set on the CloneBase result, not on the dictionary entry.
                _selectedProperty = prototype.CloneBase();
                _selectedProperty.Name = name;

                if (_registeredProperties.Contains(_selectedProperty))
                {
                    // On a duplicate, SelectedProperty goes back to null, Confirmed stays false
                    // and no event is raised, so the user can edit and retry.
                    DialogResult result = garvotorMessageBox.ShowMessage("Каждое свойство объекта должно иметь уникальное имя! Измените имя и попробуйте еще раз.", "Ошибка");
                    _selectedProperty = null;
                    return;
                }

                _confirmed = true;

                OnUserAccept?.Invoke(this);
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Cancel raises the same event as accept; listeners must check Confirmed.
            _confirmed = false;
            OnUserAccept?.Invoke(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { if (components != null) { components.Dispose(); } }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two 26-pixel rows: name and type on top, cancel on the left and confirm on the right
        /// below, all 326 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.dropDownButtonPropType = new DevExpress.XtraEditors.DropDownButton();
            this.simpleButtonConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAbort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAccept = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProperty = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupButtons = new DevExpress.XtraLayout.LayoutControlGroup();

            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).BeginInit();
            this.SuspendLayout();

            #region textEditName
            this.textEditName.Location = new System.Drawing.Point(41, 2);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.Mask.EditMask = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717066);
            this.textEditName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditName.Properties.Mask.ShowPlaceHolders = false;
            this.textEditName.Size = new System.Drawing.Size(120, 20);
            this.textEditName.StyleController = this.layoutControl;
            this.textEditName.TabIndex = 0;
            #endregion

            #region dropDownButtonPropType
            this.dropDownButtonPropType.Location = new System.Drawing.Point(165, 2);
            this.dropDownButtonPropType.Name = "dropDownButtonPropType";
            this.dropDownButtonPropType.Size = new System.Drawing.Size(159, 22);
            this.dropDownButtonPropType.StyleController = this.layoutControl;
            this.dropDownButtonPropType.TabIndex = 1;
            this.dropDownButtonPropType.Text = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717136);
            #endregion

            #region simpleButtonConfirm
            this.simpleButtonConfirm.Location = new System.Drawing.Point(165, 28);
            this.simpleButtonConfirm.Name = "simpleButtonConfirm";
            this.simpleButtonConfirm.Size = new System.Drawing.Size(159, 22);
            this.simpleButtonConfirm.StyleController = this.layoutControl;
            this.simpleButtonConfirm.TabIndex = 2;
            this.simpleButtonConfirm.Text = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(539575);
            this.simpleButtonConfirm.Click += new System.EventHandler(this.simpleButton1_Click);
            #endregion

            #region simpleButtonCancel
            this.simpleButtonCancel.Location = new System.Drawing.Point(2, 28);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(159, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl;
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(13140);
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButton2_Click);
            #endregion

            #region layoutControl
            this.layoutControl.Controls.Add(this.simpleButtonConfirm);
            this.layoutControl.Controls.Add(this.dropDownButtonPropType);
            this.layoutControl.Controls.Add(this.simpleButtonCancel);
            this.layoutControl.Controls.Add(this.textEditName);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(266778);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(582, 232, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(326, 52);
            this.layoutControl.TabIndex = 4;
            this.layoutControl.Text = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(356);
            #endregion

            #region Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupProperty,
            this.layoutControlGroupButtons});
            this.Root.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(977);
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(326, 52);
            this.Root.TextVisible = false;
            #endregion

            #region layoutControlItemAbort
            this.layoutControlItemAbort.Control = this.simpleButtonCancel;
            this.layoutControlItemAbort.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAbort.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717163);
            this.layoutControlItemAbort.Size = new System.Drawing.Size(163, 26);
            this.layoutControlItemAbort.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAbort.TextVisible = false;
            #endregion

            #region layoutControlItemName
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemName.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(668177);
            this.layoutControlItemName.Size = new System.Drawing.Size(163, 26);
            this.layoutControlItemName.Text = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(4620);
            this.layoutControlItemName.TextSize = new System.Drawing.Size(27, 13);
            #endregion

            #region layoutControlItemType
            this.layoutControlItemType.Control = this.dropDownButtonPropType;
            this.layoutControlItemType.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItemType.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717208);
            this.layoutControlItemType.Size = new System.Drawing.Size(163, 26);
            this.layoutControlItemType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemType.TextVisible = false;
            #endregion

            #region layoutControlItemAccept
            this.layoutControlItemAccept.Control = this.simpleButtonConfirm;
            this.layoutControlItemAccept.Location = new System.Drawing.Point(163, 0);
            this.layoutControlItemAccept.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(539728);
            this.layoutControlItemAccept.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemAccept.Size = new System.Drawing.Size(163, 26);
            this.layoutControlItemAccept.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAccept.TextVisible = false;
            #endregion

            #region layoutControlGroupProperty
            this.layoutControlGroupProperty.GroupBordersVisible = false;
            this.layoutControlGroupProperty.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemType});
            this.layoutControlGroupProperty.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupProperty.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717251);
            this.layoutControlGroupProperty.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupProperty.Size = new System.Drawing.Size(326, 26);
            this.layoutControlGroupProperty.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupProperty.TextVisible = false;
            #endregion

            #region layoutControlGroupButtons
            this.layoutControlGroupButtons.BestFitWeight = 50;
            this.layoutControlGroupButtons.GroupBordersVisible = false;
            this.layoutControlGroupButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAccept,
            this.layoutControlItemAbort});
            this.layoutControlGroupButtons.Location = new System.Drawing.Point(0, 26);
            this.layoutControlGroupButtons.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717304);
            this.layoutControlGroupButtons.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupButtons.Size = new System.Drawing.Size(326, 26);
            this.layoutControlGroupButtons.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupButtons.TextVisible = false;
            #endregion

            #region System.Control
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = StringTable.c46c92f20195decacad3f1b9a4ae0ad12(717355);
            this.Size = new System.Drawing.Size(326, 52);
            this.Load += new System.EventHandler(this.xfrmNewProperty_Load);

            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }

        private IContainer components;
        private TextEdit textEditName;
        private DropDownButton dropDownButtonPropType;
        private SimpleButton simpleButtonConfirm;
        private SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProperty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupButtons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAccept;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbort;
    }
}
