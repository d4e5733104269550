/*
 * Shows one drill hole in a dialog for editing. The constructor takes an existing drill hole, or
 * null for a new one, and keeps a copy of an existing one. Load fills the base-data control and
 * binds the drill hole's layer list. Choosing a layer in the list first writes pending edits back
 * to the previously chosen layer through xCtrlExtendedData1, then shows the new one. Save
 * registers a new hole in the shared drillHoleContainer singleton, remembers its radius as the
 * default for the next new hole, and refreshes the parent form and open models. Cancel restores an
 * existing hole from the copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using briraVik.isl_soilLayers;

namespace briraVik.garvotor_soilLayers
{
    using DevExpress.XtraBars.Navigation;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    /// <summary>
    /// Both save and cancel close the form, and the isCanceled flag decides whether resetData
    /// restores anything.
    /// </summary>
    public class xFrmDrillHole : XtraForm
    {
        //the reference to the drill hole which should be handled in this form
        private garvotor_drillHole actDrillHole;

        //to enable a save data when the user cancels the dialog
        private garvotor_drillHole backUpDrillHole;

        //the actual layer for handling the inneren data
        private baseSoilLayer actLayer;

        //the parent form where all existing drill hole data is shown
        private frmAllDrillHoles myParentForm;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton butCancel;
        private SimpleButton buttonSave;
        private ListBoxControl listBoxControl1;
        private garvotorAccordionControl accordionControl1;
        private AccordionContentContainer accordionContentContainer1;
        private AccordionControlElement accordionControlElement1;
        private AccordionControlElement accordionControlElement4;
        private AccordionControlElement accordionControlElement2;
        private AccordionControlElement accordionControlElement3;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private xCtrlBaseData xCtrlBaseData1;
        private AccordionContentContainer accordionContentContainer2;
        private AccordionControlElement accordionControlElement5;
        private xCtrlExtendedData xCtrlExtendedData1;
        private AccordionContentContainer accordionContentContainer3;
        private AccordionControlElement accordionControlElement6;
        private xCtrlHomogenRegions xCtrlHomogenRegions1;

        //marks whether a new drill hole is created in this form
        private bool isNew = true;

        //marks whether the dialog was left without saving
        private bool isCanceled = true;

        #region constructor and form events
        /// <summary>
        /// a constructor of this class
        /// </summary>
        public xFrmDrillHole(frmAllDrillHoles myParent, garvotor_drillHole extDrillHole)
        {
            // This must run before the dataChanged subscription, because xCtrlBaseData1 is only
            // created inside InitializeComponent.
            InitializeComponent();

            //add the event handler for handling of changed data
            this.xCtrlBaseData1.dataChanged += this.xCtrlBaseData1_dataChanged;

            if (extDrillHole != null)
            {
                this.actDrillHole = extDrillHole;
                // The copy is taken before any edit can happen, so resetData can bring the drill
                // hole back to its state at the time the dialog opened.
                this.backUpDrillHole = this.actDrillHole.createCopy();
                this.buttonSave.Enabled = true;
                this.isNew = false;
            }
            else //set default values and create new object!
            {
                // actDrillHole stays null here; a new hole only gets an object once xCtrlBaseData1
                // raises dataChanged.
                this.isNew = true;
            }

            //save the reference to the parent to enable updates
            this.myParentForm = myParent;
        }


        /// <summary>
        /// is called in case some data at the control was changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xCtrlBaseData1_dataChanged(object sender, EventArgs e)
        {
            // The base-data control's current drill hole replaces the form's reference. For a new
            // hole this is where actDrillHole is first set. The list is then rebound so that layer
            // changes show up.
            this.actDrillHole = this.xCtrlBaseData1.ActDrillHole;
            this.refreshListBox();
        }
        

        /// <summary>
        /// is used to initialize the form with data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xFrmDrillHole_Load(object sender, EventArgs e)
        {
            if (!this.isNew)
            {
                this.xCtrlBaseData1.setData(this.actDrillHole);

                // The first layer is loaded only when there are at least two layers. With 3
                // layers, LayerDefList[0] is shown. With 0 or 1 layers, the extended control stays
                // empty until a list item is selected.
                if (this.actDrillHole.LayerDefList.Count > 1)
                {
                    this.xCtrlExtendedData1.setData(this.actDrillHole.LayerDefList[0]);
                }
                
            }
            else //set default values!
            {
                // A new hole starts with the radius stored by the last successful save.
                this.xCtrlBaseData1.setDefaultValues(drillHoleContainer._Instance.defaultRadius);
            }

            // This runs for both new and existing holes. For a new hole actDrillHole is still
            // null, so the list stays empty.
            this.refreshListBox();

            // This sizes the first accordion container to the base-data control's height.
            this.accordionContentContainer1.Height = this.xCtrlBaseData1.Height;
        }   

        /// <summary>
        /// Rebinds the list to the current drill hole's layers. Clearing DataSource first makes the
        /// list rebind even when the same list object is assigned again.
        /// </summary>
        private void refreshListBox()
        {
            //tell the listbox that he should be updated
            this.listBoxControl1.DataSource = null;

            //works only in case of a non empty drill hole
            if (this.actDrillHole != null)
            {
                //assign layers as datasource
                this.listBoxControl1.DataSource = this.actDrillHole.LayerDefList;                
            }
        }



/// <summary>
        /// in case user cancels, the changes should be lost!
        /// </summary>
        /// <param name="sender">standard parameter is actually not used here!</param>
        /// <param name="e">standard parameter is actually not used here!</param>
        private void butCancel_Click(object sender, EventArgs e)
        {
            // The data is reset before closing, so the parent never sees the discarded edits.
            this.resetData();
            this.Close();
        }

        /// <summary>
        /// resets the data in case the steps should not be stored!
        /// </summary>
        private void resetData()
        {
            // isCanceled starts as true and is set to false only in butOK_Click. After a save this
            // returns at once and keeps the changes.
            if (!this.isCanceled)
            {
                return;
            }

            //uses values from backup in case of to overgive the saved data
            if (this.isNew == false && this.backUpDrillHole != null)
            {
                // Only existing holes have a copy to restore from. A new hole is never added to
                // the container before save, so dropping the reference is enough to discard it.
                this.backUpDrillHole.copyValues(ref this.actDrillHole);
            }
        }   

        /// <summary>
        /// saves all current changes to the database
        /// </summary>
        /// <param name="sender">standard parameter is actually not used here!</param>
        /// <param name="e">standard parameter is actually not used here!</param>
        private void butOK_Click(object sender, EventArgs e)
        {
            //ensure that save happens!
            this.isCanceled = false;

            //ensure that edited data is caputured in the actList
            this.saveExtendedData();

            //add da item if a new one coming in!
            if (this.isNew)
            {
                // Existing holes are already held by the container and were edited in place, so
                // only new ones are added.
                drillHoleContainer._Instance.addDrillHole(this.actDrillHole);
            }

            //update default da for next input ..
            drillHoleContainer._Instance.defaultRadius = this.actDrillHole.Radius;

            //refesh data in the above layered form
            this.myParentForm.refreshDataSourceDrillHoles();

            //ensure to refresh eventually opened models!
            garvotor_Fachkonzept.refreshModel(this.actDrillHole);

            //close the form
            this.Close();
        }

        /// <summary>
        /// saves the available data in the stratigraphy at the actual drill hole object
        /// </summary>
        private void saveExtendedData()
        {
            // actLayer is null until a list item has been selected, and then there are no layer
            // edits to write back.
            if (this.actLayer != null)
            {
                // data is saved within the user control.
                this.xCtrlExtendedData1.getData(ref this.actLayer);
            }
        }
        #endregion

        #region events for the ListControl ....
        /// <summary>
        /// event fires if selected item has changed (triggers the update of another 
        /// UserControl on the interface)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //write the edits back to the previously selected layer first
            this.saveExtendedData();

            //explicit cast of active item
            this.actLayer = (baseSoilLayer)this.listBoxControl1.SelectedItem;

            // SelectedItem is null when the list is empty or its data source was cleared by
            // refreshListBox. In that case the extended control keeps its last content.
            if (this.actLayer != null)
            {
                //ensures that content is filled into the control
                this.xCtrlExtendedData1.setData(this.actLayer);
            }
        }

        /// <summary>
        /// activates the update if a user clicks an item in the list (should actually
        /// also be fired after select by keyboard!)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking writes the current edits into actLayer before any selection change.
            // saveExtendedData only writes to the layer that is currently active, so calling it
            // more than once does no harm.
            this.saveExtendedData();
        }
        #endregion

        #region designer code
        /// <summary>
        /// releases the used resources
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only for an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// creates and arranges all controls of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.butCancel = new SimpleButton();
            this.buttonSave = new SimpleButton();
            this.listBoxControl1 = new ListBoxControl();
            this.accordionControl1 = new garvotorAccordionControl();
            this.accordionContentContainer1 = new AccordionContentContainer();
            this.xCtrlBaseData1 = new xCtrlBaseData();
            this.accordionContentContainer2 = new AccordionContentContainer();
            this.xCtrlExtendedData1 = new xCtrlExtendedData();
            this.accordionContentContainer3 = new AccordionContentContainer();
            this.xCtrlHomogenRegions1 = new xCtrlHomogenRegions();
            this.accordionControlElement1 = new AccordionControlElement();
            this.accordionControlElement4 = new AccordionControlElement();
            this.accordionControlElement2 = new AccordionControlElement();
            this.accordionControlElement5 = new AccordionControlElement();
            this.accordionControlElement3 = new AccordionControlElement();
            this.accordionControlElement6 = new AccordionControlElement();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            this.accordionContentContainer2.SuspendLayout();
            this.accordionContentContainer3.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.listBoxControl1);
            this.layoutControl1.Controls.Add(this.accordionControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(705, 698);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // butCancel
            // 
            this.butCancel.Location = new Point(354, 664);
            this.butCancel.Name = "";
            this.butCancel.Size = new Size(339, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "";
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(12, 664);
            this.buttonSave.Name = "";
            this.buttonSave.Size = new Size(338, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "";
            this.buttonSave.Click += new EventHandler(this.butOK_Click);
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Cursor = Cursors.Default;
            this.listBoxControl1.Location = new Point(12, 471);
            this.listBoxControl1.Name = "";
            this.listBoxControl1.Size = new Size(681, 189);
            this.listBoxControl1.StyleController = this.layoutControl1;
            this.listBoxControl1.TabIndex = 5;
            this.listBoxControl1.SelectedIndexChanged += new EventHandler(this.listBoxControl1_SelectedIndexChanged);
            this.listBoxControl1.MouseClick += new MouseEventHandler(this.listBoxControl1_MouseClick);
            // 
            // accordionControl1
            // 
            this.accordionControl1.Controls.Add(this.accordionContentContainer1);
            this.accordionControl1.Controls.Add(this.accordionContentContainer3);
            this.accordionControl1.Controls.Add(this.accordionContentContainer2);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Elements.AddRange(new AccordionControlElement[] {
                this.accordionControlElement1,
                this.accordionControlElement2,
                this.accordionControlElement3});
            this.accordionControl1.Location = new Point(12, 12);
            this.accordionControl1.Name = "";
            this.accordionControl1.Size = new Size(681, 455);
            this.accordionControl1.StyleController = this.layoutControl1;
            this.accordionControl1.TabIndex = 4;
            this.accordionControl1.Text = "";
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this.xCtrlBaseData1);
            this.accordionContentContainer1.Name = "";
            this.accordionContentContainer1.Size = new Size(662, 260);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // xCtrlBaseData1
            // 
            this.xCtrlBaseData1.Dock = DockStyle.Fill;
            this.xCtrlBaseData1.Location = new Point(0, 0);
            this.xCtrlBaseData1.Name = "";
            this.xCtrlBaseData1.Size = new Size(662, 260);
            this.xCtrlBaseData1.TabIndex = 0;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this.xCtrlExtendedData1);
            this.accordionContentContainer2.Name = "";
            this.accordionContentContainer2.Size = new Size(662, 76);
            this.accordionContentContainer2.TabIndex = 3;
            // 
            // xCtrlExtendedData1
            // 
            this.xCtrlExtendedData1.Dock = DockStyle.Fill;
            this.xCtrlExtendedData1.Location = new Point(0, 0);
            this.xCtrlExtendedData1.Name = "";
            this.xCtrlExtendedData1.Size = new Size(662, 76);
            this.xCtrlExtendedData1.TabIndex = 0;
            // 
            // accordionContentContainer3
            // 
            this.accordionContentContainer3.Appearance.BackColor = SystemColors.Control;
            this.accordionContentContainer3.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer3.Controls.Add(this.xCtrlHomogenRegions1);
            this.accordionContentContainer3.Name = "";
            this.accordionContentContainer3.Size = new Size(662, 92);
            this.accordionContentContainer3.TabIndex = 5;
            // 
            // xCtrlHomogenRegions1
            // 
            this.xCtrlHomogenRegions1.Dock = DockStyle.Fill;
            this.xCtrlHomogenRegions1.Location = new Point(0, 0);
            this.xCtrlHomogenRegions1.Name = "";
            this.xCtrlHomogenRegions1.Size = new Size(662, 92);
            this.xCtrlHomogenRegions1.TabIndex = 0;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new AccordionControlElement[] {
                this.accordionControlElement4});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "";
            this.accordionControlElement1.Text = "";
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.ContentContainer = this.accordionContentContainer1;
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.HeaderTemplate.AddRange(new HeaderElementInfo[] {
                new HeaderElementInfo(HeaderElementType.Text),
                new HeaderElementInfo(HeaderElementType.Image),
                new HeaderElementInfo(HeaderElementType.HeaderControl),
                new HeaderElementInfo(HeaderElementType.ContextButtons)});
            this.accordionControlElement4.HeaderVisible = false;
            this.accordionControlElement4.Name = "";
            this.accordionControlElement4.Style = ElementStyle.Item;
            this.accordionControlElement4.Text = "";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Elements.AddRange(new AccordionControlElement[] {
                this.accordionControlElement5});
            this.accordionControlElement2.Name = "";
            this.accordionControlElement2.Text = "";
            // 
            // accordionControlElement5
            // 
            this.accordionControlElement5.ContentContainer = this.accordionContentContainer2;
            this.accordionControlElement5.Expanded = true;
            this.accordionControlElement5.HeaderVisible = false;
            this.accordionControlElement5.Name = "";
            this.accordionControlElement5.Style = ElementStyle.Item;
            this.accordionControlElement5.Text = "";
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new AccordionControlElement[] {
                this.accordionControlElement6});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "";
            this.accordionControlElement3.Text = "";
            // 
            // accordionControlElement6
            // 
            this.accordionControlElement6.ContentContainer = this.accordionContentContainer3;
            this.accordionControlElement6.Expanded = true;
            this.accordionControlElement6.HeaderTemplate.AddRange(new HeaderElementInfo[] {
                new HeaderElementInfo(HeaderElementType.Image),
                new HeaderElementInfo(HeaderElementType.HeaderControl),
                new HeaderElementInfo(HeaderElementType.ContextButtons),
                new HeaderElementInfo(HeaderElementType.Text, HeaderElementAlignment.Right)});
            this.accordionControlElement6.HeaderVisible = false;
            this.accordionControlElement6.Name = "";
            this.accordionControlElement6.Style = ElementStyle.Item;
            this.accordionControlElement6.Text = "";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new Size(705, 698);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.accordionControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new Size(685, 459);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.listBoxControl1;
            this.layoutControlItem2.Location = new Point(0, 459);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new Size(685, 193);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.buttonSave;
            this.layoutControlItem3.Location = new Point(0, 652);
            this.layoutControlItem3.Name = "";
            this.layoutControlItem3.Size = new Size(342, 26);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butCancel;
            this.layoutControlItem4.Location = new Point(342, 652);
            this.layoutControlItem4.Name = "";
            this.layoutControlItem4.Size = new Size(343, 26);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // xFrmDrillHole
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(705, 698);
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Text = "";
            this.TopMost = true;
            this.Load += new EventHandler(this.xFrmDrillHole_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
