/*
 * Shows a list box of allocation data entries of type T and writes the user's choice back to the
 * current allocation. The constructor finds the allocation's current entry and stores it in
 * _previous. LoadData then fills the list with a placeholder entry followed by every T from the
 * module's backing allocation types, and preselects the entry whose guid matches _previous. The OK
 * button sends the selected entry's guid to the active allocation and closes the right panel.
 */
using DevExpress.XtraEditors;
using pririVan;
using bridaVo;
using System.Collections.Generic;
using System.Linq;

namespace talvaTor
{
    /// <summary>
    /// T needs a parameterless constructor because LoadData builds the placeholder entry with new
    /// T.
    /// </summary>
    public class xctrlAllocationDataEdit<T> : XtraUserControl where T : class, IAllocationData, new()
    {
        /// <summary>
        /// Set by SetCurrentSelection to the list entry whose guid matches _previous; stays null
        /// when nothing matched.
        /// </summary>
        protected T selected = null;
        /// <summary>
        /// The allocation's current entry, found in the constructor; SetCurrentSelection compares
        /// guids against it, so it must be set before LoadData runs.
        /// </summary>
        protected T _previous = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private SimpleButton simpleButton_Okay;
        private ListBoxControl listBoxControl_AllocationData;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lci_listBox_SupplyPipeType;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_okay;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_AllocationData;

        private class LocalListBoxElementAllocationDataEdit<P> : LocalListBoxElement<P> where P : class, IAllocationData
        {
            public LocalListBoxElementAllocationDataEdit(P supplyPipeType, bool emptySupplyPipeType = false): base(supplyPipeType, emptySupplyPipeType)
            {
            }
        }

        public xctrlAllocationDataEdit()
        {
            InitializeComponent();
        }

        public xctrlAllocationDataEdit(GARVOTOR_PointcodeLVPosAllocation allocation, IAllocationDataProvider modul)
            :this()
        {
            if (DesignMode)
                return;

            if (allocation == null)
                throw new System.ArgumentNullException(nameof(allocation));

            if (modul == null)
                throw new System.ArgumentNullException(nameof(modul));
            
            SetIcons();
            string description = modul.AllocationDescription();
            // The group caption is only replaced when the module returns a non-empty description.
            lcg_AllocationData.Text = description == string.Empty ? lcg_AllocationData.Text : description;

            //freie Liste aller SupplyPipeTypes des Moduls mit Guids zu Backing Typen
            var listOfModulSupplyPipeType = modul.GetAllocationData(AllocationType.Leitungstyp)
                                                 .Where(x => x.GetGuid() != System.Guid.Empty)
                                                 .Select(x => (x, x.GetGuid()))
                                                 .ToList();
            
            // The allocation is asked which of the module's pipe-type entries (paired with their
            // guids) it currently holds.
            var listAllSupplyPipeTypesAllocation = allocation.GetObjectsByGuidTuple(listOfModulSupplyPipeType, AllocationType.Leitungstyp);

            // Only the first match is used, and the as-cast leaves _previous null when that object
            // is not a T, so nothing is preselected.
            if (listAllSupplyPipeTypesAllocation.Any())   
                _previous = listAllSupplyPipeTypesAllocation
                                .First()
                                as T;

            LoadData(modul);
        }
        
        void SetIcons()
        {
            try
            {
                // Any exception while loading the image is swallowed, so the button simply shows
                // no icon.
                simpleButton_Okay.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok_blau_5-2", true, 24, 24);
            }
            catch
            {
            }
        }

        void LoadData(IAllocationDataProvider easyVLModule)
        {
            // Clearing first and then adding the placeholder keeps the empty entry at index 0,
            // ahead of all real entries.
            listBoxControl_AllocationData.Items.Clear();

            T emptySupplyPipeType = new T
            {
                Name = LocalListBoxElement.EmptyName
            };

            int pos = listBoxControl_AllocationData.Items.Add(new LocalListBoxElementAllocationDataEdit<T>(emptySupplyPipeType, true));
            
            SetCurrentSelection(easyVLModule);
        }

        void SetCurrentSelection(IAllocationDataProvider easyVLModule)
        {
            bool _got_one = (_previous != null);

            //Alle typen allokationen
            var allData = new List<IAllocationData>();
            // Entries from every backing allocation type are gathered, not only pipe types.
            foreach (var type in easyVLModule.AllocationTypeBacking())
                allData.AddRange(easyVLModule.GetAllocationData(type));

            // OfType drops entries that are not T, so they never appear in the list.
            foreach (T supplyPipeType in allData.OfType<T>())
            {
                var newListBoxEntry = new LocalListBoxElementAllocationDataEdit<T>(supplyPipeType);
                int pos = listBoxControl_AllocationData.Items.Add(newListBoxEntry);

                if (_got_one)
                {
                    if (_previous.GetGuid() == supplyPipeType.GetGuid())
                    {
                        // Count - 1 is the index of the entry just added; if several entries share
                        // the guid, the last one stays selected.
                        listBoxControl_AllocationData.SelectedIndex = listBoxControl_AllocationData.Items.Count - 1;
                        newListBoxEntry.SetLastSelected();
                        selected = newListBoxEntry.AllocationData;
                    }
                }
            }
        }

        private void simpleButtonOkay_Click(object sender, System.EventArgs e)
        {
            Fachkonzept control = Fachkonzept._Instance;
            
            // identify last selected Supplypipe
            LocalListBoxElementAllocationDataEdit<T> sp = listBoxControl_AllocationData.SelectedItem as LocalListBoxElementAllocationDataEdit<T>;
            
            GARVOTOR_PointcodeLVPosAllocation allocation = control._ActAllocation;
            
            // Guid.Empty is sent when nothing is selected or the selected entry carries no data;
            // this targets the globally active allocation, not the constructor argument.
            allocation.EditSupplyPipeTypes(new List<System.Guid>() { sp?.AllocationData?.GetGuid() ?? System.Guid.Empty });
            
            control.CloseRightPanel(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list box above a full-width OK button, whose click is wired to
        /// simpleButtonOkay_Click.
        /// </summary>
        protected void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl_AllocationData = new DevExpress.XtraEditors.ListBoxControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_but_okay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_AllocationData = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_listBox_SupplyPipeType = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_AllocationData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_okay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_AllocationData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_listBox_SupplyPipeType)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Okay);
            this.layoutControl1.Controls.Add(this.listBoxControl_AllocationData);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2472, 229, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(213, 227);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Okay
            // 
            this.simpleButton_Okay.Location = new System.Drawing.Point(2, 203);
            this.simpleButton_Okay.Name = "simpleButton_Okay";
            this.simpleButton_Okay.Size = new System.Drawing.Size(209, 22);
            this.simpleButton_Okay.StyleController = this.layoutControl1;
            this.simpleButton_Okay.TabIndex = 5;
            this.simpleButton_Okay.Click += new System.EventHandler(this.simpleButtonOkay_Click);
            // 
            // listBoxControl_AllocationData
            // 
            this.listBoxControl_AllocationData.Location = new System.Drawing.Point(5, 26);
            this.listBoxControl_AllocationData.Name = "listBoxControl_AllocationData";
            this.listBoxControl_AllocationData.Size = new System.Drawing.Size(203, 170);
            this.listBoxControl_AllocationData.StyleController = this.layoutControl1;
            this.listBoxControl_AllocationData.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_but_okay,
            this.lcg_AllocationData});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(213, 227);
            this.Root.TextVisible = false;
            // 
            // lci_but_okay
            // 
            this.lci_but_okay.Control = this.simpleButton_Okay;
            this.lci_but_okay.Location = new System.Drawing.Point(0, 201);
            this.lci_but_okay.Name = "lci_but_okay";
            this.lci_but_okay.Size = new System.Drawing.Size(213, 26);
            this.lci_but_okay.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_okay.TextVisible = false;
            // 
            // lcg_AllocationData
            // 
            this.lcg_AllocationData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_listBox_SupplyPipeType});
            this.lcg_AllocationData.Location = new System.Drawing.Point(0, 0);
            this.lcg_AllocationData.Name = "lcg_AllocationData";
            this.lcg_AllocationData.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_AllocationData.Size = new System.Drawing.Size(213, 201);
            // 
            // lci_listBox_SupplyPipeType
            // 
            this.lci_listBox_SupplyPipeType.Control = this.listBoxControl_AllocationData;
            this.lci_listBox_SupplyPipeType.Location = new System.Drawing.Point(0, 0);
            this.lci_listBox_SupplyPipeType.Name = "lci_listBox_SupplyPipeType";
            this.lci_listBox_SupplyPipeType.Size = new System.Drawing.Size(207, 174);
            this.lci_listBox_SupplyPipeType.TextSize = new System.Drawing.Size(0, 0);
            this.lci_listBox_SupplyPipeType.TextVisible = false;
            // 
            // xctrlAllocationDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlAllocationDataEdit";
            this.Size = new System.Drawing.Size(213, 227);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_AllocationData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_okay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_AllocationData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_listBox_SupplyPipeType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
