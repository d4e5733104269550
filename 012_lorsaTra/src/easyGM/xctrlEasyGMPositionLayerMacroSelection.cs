/*
 * Hosts two tab pages, one with a position tree and one with a layer selection, and writes
 * whichever selection the user changes back into the bound work object. SetData or RefreshData
 * binds a gmWorkObject, opens the layer tab if the object already has layers, and checks tree
 * nodes from the object's positions. It then registers this control's handlers on the two static
 * change events. Each handler clears the other kind of data, applies the new selection, rebuilds
 * the object, updates its info text, redraws and refreshes the module nodes. A static global mouse
 * hook, created by the first SetData, watches for right double-clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace lorsaTra.easyGM
{
    public class xctrlEasyGMPositionLayerMacroSelection : DevExpress.XtraEditors.XtraUserControl
    {
	    // defines
	    public enum SelectionModeDef { Position, Layer, Macro };

	    /// <summary>
	    /// Time of the previous right click reported by the global hook; MouseMoved compares each
	    /// new right click with it.
	    /// </summary>
	    private DateTime rightClickTime;

        // attributes
        public SelectionModeDef SelectionMode;

        /// <summary>
        /// While false, both selection handlers return at once and leave the work object untouched.
        /// </summary>
        public bool ChangeEventActive = true;

        // variables ////////////////////////////////////////////////////////////
        private static gma.System.Windows.UserActivityHook actHook;

        /// <summary>
        /// Work object from the last SetData or RefreshData; both change handlers dereference it,
        /// so one of those calls must come first.
        /// </summary>
        private calvaTec.gmWorkObject CurrentObject;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMAIN;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private pelveNo.xctrlPositionsauswahl xctrlPositionsAuswahl;
        private xctrlEasyGMLayerSelection xctrlEasyGMLayerSelection;
        private DevExpress.XtraEditors.SimpleButton simpleButton_POSAUSWAHL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_POSAKTUELL;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        // interface functions /////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern uint GetDoubleClickTime();

        public xctrlEasyGMPositionLayerMacroSelection()
        {
            InitializeComponent();
        }

        public xctrlEasyGMPositionLayerMacroSelection(bool disableButtons)
        {
            InitializeComponent();
        }

        /// <summary>
        /// True hides both button items and passes false to the position control; false shows them
        /// and passes true, so the flag is inverted on the way down.
        /// </summary>
        public void disableButtons(bool disableButtons)
        {
            if (disableButtons)
            {
                this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                GetPositionControl().setDisabledStileCheker(false);
            }
            else
            {
                this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                GetPositionControl().setDisabledStileCheker(true);
            }
        }

        public void disableCloseButton()
        {
            this.xctrlPositionsAuswahl.disableButtonPositionUebernehmen();
        }

        public pelveNo.xctrlPositionsauswahl GetPositionControl()
        {
            return this.xctrlPositionsAuswahl;
        }

        public xctrlEasyGMLayerSelection GetLayerControl()
        {
            return this.xctrlEasyGMLayerSelection;
        }

        /// <summary>
        /// Passes through the layer control's current selection; CallLayerSelectionChanged reads
        /// the layer through this.
        /// </summary>
        public torviVik.GARVOTOR_Oberbau GetSelectedLayerDef()
        {
            return GetLayerControl().SelectedLayerDef;
        }

        /// <summary>
        /// Position control first, then layer control.
        /// </summary>
        public void LoadData()
        {
            GetPositionControl().LoadData();
            GetLayerControl().LoadData();
        }

        /// <summary>
        /// Keeps SelectionMode in step with the tab index; an index outside 0 to 2 leaves the mode
        /// unchanged.
        /// </summary>
        private void xtraTabControlMAIN_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.xtraTabControlMAIN.SelectedTabPageIndex == 0)
                SelectionMode = SelectionModeDef.Position;
            else if (this.xtraTabControlMAIN.SelectedTabPageIndex == 1)
                SelectionMode = SelectionModeDef.Layer;
            else if (this.xtraTabControlMAIN.SelectedTabPageIndex == 2)
                SelectionMode = SelectionModeDef.Macro;
        }

        /// <summary>
        /// The hook is static and shared by every instance; the first call creates it and
        /// subscribes this instance's MouseMoved, and later calls only Start it again, so the
        /// handler is never added twice.
        /// </summary>
        public void SetData(calvaTec.gmWorkObject gmobj)
        {
            if (actHook == null)
            {
                actHook = new gma.System.Windows.UserActivityHook();
                actHook.OnMouseActivity += new MouseEventHandler(MouseMoved);
            }
            else
            {
                actHook.Start();
            }

            CurrentObject = gmobj;
            // With at least one layer, the first layer goes to the layer control and the layer tab
            // opens; an empty layer list opens the position tab.
            if (gmobj.gmObject.LayerMacroObject.LayerList.Count > 0)
            {
                GetLayerControl().SetData(gmobj.gmObject.LayerMacroObject.LayerList[0]);
                this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage2;
            }
            else
                this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage1;

            // Runs after the layer control has received its layer, so both child controls load
            // with the new object bound.
            LoadData();


            // Clients are cleared before the tree check states are set from the object's own
            // positions and registered again after, so notifications raised while those states are
            // set reach none of this control's handlers.
            pelveNo.xctrlPositionsauswahl._PositionChangedEvent.ClearClients();
            lorsaTra.easyGM.xctrlEasyGMLayerSelection._LayerChangedEvent.ClearClients();

            List<sytaTec.PositionStufe> posList = torvaRel.CommonDataPositionTool.GetPositionList(gmobj.gmNode);
            bool blnSet = GetPositionControl().SetTreeNodeCheckStatesByPositions(posList);

            pelveNo.xctrlPositionsauswahl._PositionChangedEvent.RegisterClient(new dalbetia.NotificationClientDelegate.CallResourceChanged(CallPositionSelectionChanged), this);
            lorsaTra.easyGM.xctrlEasyGMLayerSelection._LayerChangedEvent.RegisterClient(new dalbetia.NotificationClientDelegate.CallResourceChanged(CallLayerSelectionChanged), this);
        }

        /// <summary>
        /// Same binding as SetData, but it leaves the mouse hook alone and does not call LoadData.
        /// </summary>
        public void RefreshData(calvaTec.gmWorkObject gmobj)
        {
            CurrentObject = gmobj;
            if (gmobj.gmObject.LayerMacroObject.LayerList.Count > 0)
            {
                GetLayerControl().SetData(gmobj.gmObject.LayerMacroObject.LayerList[0]);
                this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage2;
            }
            else
                this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage1;

            pelveNo.xctrlPositionsauswahl._PositionChangedEvent.ClearClients();
            lorsaTra.easyGM.xctrlEasyGMLayerSelection._LayerChangedEvent.ClearClients();

            List<sytaTec.PositionStufe> posList = torvaRel.CommonDataPositionTool.GetPositionList(gmobj.gmNode);
            bool blnSet = GetPositionControl().SetTreeNodeCheckStatesByPositions(posList);

            pelveNo.xctrlPositionsauswahl._PositionChangedEvent.RegisterClient(new dalbetia.NotificationClientDelegate.CallResourceChanged(CallPositionSelectionChanged), this);
            lorsaTra.easyGM.xctrlEasyGMLayerSelection._LayerChangedEvent.RegisterClient(new dalbetia.NotificationClientDelegate.CallResourceChanged(CallLayerSelectionChanged), this);
        }

        /// <summary>
        /// Turns the checked tree positions into position data on the object, so the object ends
        /// with positions and no layers.
        /// </summary>
        private void CallPositionSelectionChanged(Object obj)
        {
            if (!ChangeEventActive)
                return;

            // Layer data is removed before the positions are applied, which keeps the two kinds of
            // data exclusive.
            CurrentObject.gmObject.RemoveLayerData();

            // Get list of positions
            List<sytaTec.PositionStufe> positions = GetPositionControl().getCheckedPositions();
            // Builds the node's position list from the checked positions; the result feeds
            // CallSetObjectPositionData.
            torvaRel.CommonDataPositionList list = torvaRel.CommonDataPositionTool.RefreshNodeData(CurrentObject.gmNode, positions, true);

            // Set Positions to gM-Object
            // Set Texte
            bool blnSet = calvaTec.gmModuleUI._Instance.CallSetObjectPositionData(CurrentObject.gmObject, list, false, null);

            // Rebuilt only after the new positions are set, so the built data reflects them.
            CurrentObject.gmObject.BuildObjectData();

            // Info Text
            string objName = CurrentObject.gmObject.GetDisplayName(true);
            // The newline is added only between a non-empty name and the position text: name "A"
            // gives "A", newline, position text; an empty name gives only the position text.
            if (objName.Length > 0)
                objName += Environment.NewLine;
            objName += calvaTec.PositionTextTool.GetPositionText(CurrentObject.gmNode);
            ixderen.CommonDataInfoTextTool._Instance.ChangeText(objName, CurrentObject.gmNode);

            // Redraws the object first, then refreshes buffered and module nodes and reloads the
            // UI nodes.
            CurrentObject.gmObject.GetDrawDataBuffer().Redraw();

            calvaTec.gmModuleInterface._Instance.RefreshBufferedNodes();
            calvaTec.gmModuleInterface._Instance.RefreshModuleNodes();
            calvaTec.gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// Mirrors CallPositionSelectionChanged: drops all positions, then stores the selected
        /// layer as a one-element definition list.
        /// </summary>
        private void CallLayerSelectionChanged(Object obj)
        {
            if (!ChangeEventActive)
                return;

            // Delete all positions
            CurrentObject.gmObject.RemovePositionData();

            // Get all Layer selected Layers
            torviVik.GARVOTOR_Oberbau selectedLayerDef = GetSelectedLayerDef();
            List<calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition> layers = new List<calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition>();
            // The selected layer is cast to the interface type the LayerDefinition constructor
            // takes; an object of another type makes the cast throw.
            layers.Add(new calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition((solsaBex.garvotor_interface_oberbauten3D_oberbau)selectedLayerDef));

            // Set to gM-Object
            ((torvaRel.CommonDataNamedLine)CurrentObject.gmObject.GetInternalLine().CommonLineObject).CheckDirection();
            CurrentObject.gmObject.LayerMacroObject.AddLayerDefinitionList(layers);

            CurrentObject.gmObject.BuildObjectData();

            // Info Text
            string objName = CurrentObject.gmObject.GetDisplayName(true);
            if (objName.Length > 0)
                objName += Environment.NewLine;
            objName += calvaTec.PositionTextTool.GetPositionText(CurrentObject.gmNode);
            ixderen.CommonDataInfoTextTool._Instance.ChangeText(objName, CurrentObject.gmNode);

            CurrentObject.gmObject.GetDrawDataBuffer().Redraw();

            calvaTec.gmModuleInterface._Instance.RefreshBufferedNodes();
            calvaTec.gmModuleInterface._Instance.RefreshModuleNodes();
            calvaTec.gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// Stops the shared hook once the control leaves its parent; any exception, including a
        /// null hook when SetData never ran, is swallowed.
        /// </summary>
        private void xctrlEasyGMPositionLayerMacroSelection_ParentChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent == null)
                    actHook.Stop();
            }
            catch { }
        }



		/// <summary>
		/// Global hook callback: for a right click it measures the time since the previous right
		/// click against the system double-click time, and within that limit calls
		/// clearControlsDockPanel(false). Example: clicks 300 ms apart with a 500 ms setting
		/// trigger it; 700 ms apart do not. Exceptions are swallowed.
		/// </summary>
		public void MouseMoved(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Clicks > 0)
				{
					if (e.Button == MouseButtons.Right)
					{
						DateTime currentTime = DateTime.Now;
						TimeSpan dif = currentTime - this.rightClickTime;
						double millis = dif.TotalMilliseconds;
						// Truncates the fraction so it can be compared with the unsigned value
						// from GetDoubleClickTime.
						uint millis2 = (uint)millis;
						if (millis2 <= GetDoubleClickTime())
						{
                            MainForm._Instance.clearControlsDockPanel(false);
						}
						// Stored on every right click, so each click is measured against the one
						// just before it.
						this.rightClickTime = currentTime;
					}
				}
			}
			catch { }
		}

        private void xctrlPositionsAuswahl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebinds to the module's currently selected object; with no selection nothing changes.
        /// </summary>
        private void simpleButton_POSAKTUELL_Click(object sender, EventArgs e)
        {
            if (calvaTec.gmModuleUI._Instance.SelectedObject == null)
                return;

            RefreshData(calvaTec.gmModuleUI._Instance.SelectedObject);
            return;
        }

        /// <summary>
        /// Opens an interactive pick limited to gmObjectBase; the loop repeats while the input is a
        /// selection, rebinds to the first gmObjectBase picked, and then leaves.
        /// </summary>
        private void simpleButton_POSAUSWAHL_Click(object sender, EventArgs e)
        {
            lorlaZa.graphicInteractiveContext graphContext = calvaTec.gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            graphContext.DisplayText("Objekt wählen");
            graphContext.AddSelectionByType(typeof(calvaTec.DataStructures.gmObjectBase));
            while (graphContext.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                if (graphContext.SelectedObject is calvaTec.DataStructures.gmObjectBase)
                {
                    calvaTec.gmWorkObject tObj = calvaTec.gmModuleInterface._Instance.GetWorkObject((calvaTec.DataStructures.gmObjectBase)graphContext.SelectedObject);
                    RefreshData(tObj);
                    break;
                }
            }
            // Closed after the loop however it ended, whether by a pick or by other input.
            graphContext.CloseContext();
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two pages: the position page lays out the tree below a row of two buttons,
        /// and the layer page fills with the layer control. It also wires the tab change, button,
        /// load and parent-changed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControlMAIN = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlPositionsAuswahl = new pelveNo.xctrlPositionsauswahl();
            this.simpleButton_POSAUSWAHL = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_POSAKTUELL = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xctrlEasyGMLayerSelection = new xctrlEasyGMLayerSelection();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMAIN)).BeginInit();
            this.xtraTabControlMAIN.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlMAIN
            // 
            this.xtraTabControlMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlMAIN.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlMAIN.Name = "";
            this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControlMAIN.Size = new System.Drawing.Size(319, 463);
            this.xtraTabControlMAIN.TabIndex = 0;
            this.xtraTabControlMAIN.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControlMAIN.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlMAIN_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl2);
            this.xtraTabPage1.Name = "";
            this.xtraTabPage1.Size = new System.Drawing.Size(313, 435);
            this.xtraTabPage1.Text = "";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.xctrlPositionsAuswahl);
            this.layoutControl2.Controls.Add(this.simpleButton_POSAUSWAHL);
            this.layoutControl2.Controls.Add(this.simpleButton_POSAKTUELL);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(313, 435);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "";
            // 
            // xctrlPositionsAuswahl
            // 
            this.xctrlPositionsAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xctrlPositionsAuswahl.Location = new System.Drawing.Point(2, 34);
            this.xctrlPositionsAuswahl.Name = "";
            this.xctrlPositionsAuswahl.Size = new System.Drawing.Size(309, 399);
            this.xctrlPositionsAuswahl.TabIndex = 1;
            this.xctrlPositionsAuswahl.Load += new System.EventHandler(this.xctrlPositionsAuswahl_Load);
            // 
            // simpleButton_POSAUSWAHL
            // 
            this.simpleButton_POSAUSWAHL.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_POSAUSWAHL.Location = new System.Drawing.Point(158, 5);
            this.simpleButton_POSAUSWAHL.Name = "";
            this.simpleButton_POSAUSWAHL.Size = new System.Drawing.Size(150, 22);
            this.simpleButton_POSAUSWAHL.StyleController = this.layoutControl2;
            this.simpleButton_POSAUSWAHL.TabIndex = 5;
            this.simpleButton_POSAUSWAHL.Text = "";
            this.simpleButton_POSAUSWAHL.ToolTip = "";
            this.simpleButton_POSAUSWAHL.Click += new System.EventHandler(this.simpleButton_POSAUSWAHL_Click);
            // 
            // simpleButton_POSAKTUELL
            // 
            this.simpleButton_POSAKTUELL.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_POSAKTUELL.Location = new System.Drawing.Point(5, 5);
            this.simpleButton_POSAKTUELL.Name = "";
            this.simpleButton_POSAKTUELL.Size = new System.Drawing.Size(149, 22);
            this.simpleButton_POSAKTUELL.StyleController = this.layoutControl2;
            this.simpleButton_POSAKTUELL.TabIndex = 4;
            this.simpleButton_POSAKTUELL.Text = "";
            this.simpleButton_POSAKTUELL.ToolTip = "";
            this.simpleButton_POSAKTUELL.Click += new System.EventHandler(this.simpleButton_POSAKTUELL_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlGroup1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(313, 435);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xctrlPositionsAuswahl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem3.Name = "";
            this.layoutControlItem3.Size = new System.Drawing.Size(313, 403);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(313, 32);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_POSAKTUELL;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new System.Drawing.Size(153, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_POSAUSWAHL;
            this.layoutControlItem2.Location = new System.Drawing.Point(153, 0);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.xctrlEasyGMLayerSelection);
            this.xtraTabPage2.Name = "";
            this.xtraTabPage2.Size = new System.Drawing.Size(313, 435);
            this.xtraTabPage2.Text = "";
            // 
            // xctrlEasyGMLayerSelection
            // 
            this.xctrlEasyGMLayerSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlEasyGMLayerSelection.Location = new System.Drawing.Point(0, 0);
            this.xctrlEasyGMLayerSelection.Name = "";
            this.xctrlEasyGMLayerSelection.Size = new System.Drawing.Size(313, 435);
            this.xctrlEasyGMLayerSelection.TabIndex = 0;
            // 
            // xctrlEasyGMPositionLayerMacroSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlMAIN);
            this.Name = "";
            this.Size = new System.Drawing.Size(319, 463);
            this.ParentChanged += new System.EventHandler(this.xctrlEasyGMPositionLayerMacroSelection_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMAIN)).EndInit();
            this.xtraTabControlMAIN.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
