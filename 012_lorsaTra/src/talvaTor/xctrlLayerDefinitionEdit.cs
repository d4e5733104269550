/*
 * Lets the user pick one layer definition for a point-code allocation, preview its layer
 * cross-section in an embedded 2D graphic control, and store the choice. The constructor looks up
 * the allocation's first layer ID to find the entry to preselect, then sets up the graphic module
 * and fills the list. The list always starts with an empty placeholder at index 0, followed by
 * every stored layer definition. Changing the selection redraws the preview, and the OK button
 * writes a single-ID list to the allocation held by the pririVan Fachkonzept before closing the
 * right panel.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using torviVik;
using pririVan;
using solsaBex;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace talvaTor
{
    public partial class xctrlLayerDefinitionEdit : XtraUserControl
    {
        /// <summary>
        /// Definition currently shown in the preview; null while the placeholder is selected, and
        /// DrawSelectedLayerDefinition needs it non-null.
        /// </summary>
        private GARVOTOR_Oberbau SelectedLayerDefinition;

        /// <summary>
        /// Layer definition already assigned to the allocation, or null if none matched; used only
        /// to preselect its list entry.
        /// </summary>
        private GARVOTOR_Oberbau _previousLayerDefinition;

        /// <summary>
        /// Graphic module of localGraphicControl2D, created lazily; the selection handler and
        /// drawing code use it without a null check.
        /// </summary>
        private graphicDataSourceModule GI;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Layer;

        private lorlaZa.graphicControl2D localGraphicControl2D;

        private DevExpress.XtraLayout.LayoutControlItem lci_LayerSelection;

        private DevExpress.XtraEditors.SimpleButton but_Ok;

        private DevExpress.XtraLayout.LayoutControlGroup lcg_LayerSelection;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        public xctrlLayerDefinitionEdit(GARVOTOR_PointcodeLVPosAllocation allocation)
        {
            InitializeComponent();
            // In the designer the runtime data and graphic setup are skipped.
            if (DesignMode)
            {
                return;
            }
            SetIcons();
            // Runs before the Oberbau dictionary is read below; its out result is discarded.
            torviVik.Fachkonzept._Instance.LoadData(out _);
            if (allocation.Layers.Any())
            {
                // Only the first entry of LayerIDs is matched, so an allocation with several
                // layers preselects just that one.
                IEnumerable<GARVOTOR_Oberbau> source = from p in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values
                                                  where p.ID == allocation.LayerIDs.FirstOrDefault()
                                                  select p;
                if (source.Any())
                {
                    _previousLayerDefinition = source.First();
                }
            }
            // Must come before LoadData, because preselecting an entry draws it through GI.
            CheckGraphicConnection();
            LoadData();
        }

        private void CheckGraphicConnection()
        {
            if (GI == null)
            {
                GI = localGraphicControl2D.InitLocalGraphicModule();
            }
        }

        private void SetIcons()
        {
            try
            {
                // If the image lookup throws, the error is swallowed and the button keeps no icon.
                but_Ok.Image = Management._Instance.GetImage("icon_Header_ok", true, 24, 24);
            }
            catch
            {
            }
        }

        public void LoadData()
        {
            listBoxControl_Layer.Items.Clear();
            // Placeholder at index 0 that stands for "no layer definition"; the selection handler
            // treats index 0 as clearing the preview.
            GARVOTOR_Oberbau macro = new GARVOTOR_Oberbau(LocalListBoxElement.EmptyName, garvotor_interface_oberbauten3D_Definition.Sparte.Unbekannt, garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Standard);
            listBoxControl_Layer.Items.Add(new LocalListBoxElementOberbau(macro, emptyMacro: true));
            SetCurrentSelection();
        }

        private void SetCurrentSelection()
        {
            bool hasPreviousLayer = _previousLayerDefinition != null;
            foreach (GARVOTOR_Oberbau value in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values)
            {
                LocalListBoxElementOberbau listEntry = new LocalListBoxElementOberbau(value);
                listBoxControl_Layer.Items.Add(listEntry);
                if (!hasPreviousLayer)
                {
                    continue;
                }
                if (value.ID == _previousLayerDefinition.ID)
                {
                    // The handler is detached so that setting SelectedIndex here does not also run
                    // the handler's clear-and-draw; the entry is drawn once explicitly below.
                    listBoxControl_Layer.SelectedIndexChanged -= listBoxControl_Layer_SelectedIndexChanged;
                    // Items.Count - 1 is the entry just added; because of the placeholder, the
                    // third dictionary value lands at index 3.
                    listBoxControl_Layer.SelectedIndex = listBoxControl_Layer.Items.Count - 1;
                    listEntry.SetLastSelected();
                    SelectedLayerDefinition = listEntry.Macro as GARVOTOR_Oberbau;
                    DrawSelectedLayerDefinition();
                    listBoxControl_Layer.SelectedIndexChanged += listBoxControl_Layer_SelectedIndexChanged;
                }
            }
        }

        private void listBoxControl_Layer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder and -1 means no selection; both clear the preview and
            // reset SelectedLayerDefinition.
            if (listBoxControl_Layer.SelectedIndex <= 0)
            {
                SelectedLayerDefinition = null;
                GI.GL.Clear();
                GI.RedrawNew();
                return;
            }
            GI.GL.Clear();
            GI.GL.AddColorDef(Color.DarkBlue);
            LocalListBoxElementOberbau localListBoxElementOberbau = listBoxControl_Layer.Items[listBoxControl_Layer.SelectedIndex] as LocalListBoxElementOberbau;
            if (localListBoxElementOberbau != null)
            {
                SelectedLayerDefinition = localListBoxElementOberbau.Macro as GARVOTOR_Oberbau;
                DrawSelectedLayerDefinition();
            }
        }

        private void DrawSelectedLayerDefinition()
        {
            zalroRia.VolumeLayerTool volumeLayerTool = new zalroRia.VolumeLayerTool();
            // A new tool is built on every draw, with the layers added in SchichtenList order
            // before the sample station is calculated for the definition's Breite.
            foreach (GARVOTOR_Schicht schichten in SelectedLayerDefinition.SchichtenList)
            {
                volumeLayerTool.AddLayer(schichten);
            }
            volumeLayerTool.CalculateSampleStation(SelectedLayerDefinition.Breite);
            volumeLayerTool.DrawSampleStation(GI.GL, 0.001, 0);
            GI.GL.AddColorDef(Color.Red);
            GI.GL.AddAdaptiveModesOff();
            GI.RedrawNew();
            // The view is fitted to the whole drawing and then zoomed by a factor of 1.1.
            GI.ZoomAll();
            localGraphicControl2D.ZoomFACTOR(1.1);
        }

        private void xctrlLayerDefinitionEdit_Load(object sender, EventArgs e)
        {
        }

        private void but_Ok_Click(object sender, EventArgs e)
        {
            pririVan.Fachkonzept fachkonzept = pririVan.Fachkonzept._Instance;
            LocalListBoxElementOberbau localListBoxElementOberbau = listBoxControl_Layer.SelectedItem as LocalListBoxElementOberbau;
            GARVOTOR_PointcodeLVPosAllocation actAllocation = fachkonzept._ActAllocation;
            List<Guid> layerIds = new List<Guid>();
            Guid? macroId;
            if (localListBoxElementOberbau == null)
            {
                macroId = null;
            }
            else
            {
                garvotor_interface_oberbauten3D_oberbau macro = localListBoxElementOberbau.Macro;
                if (macro == null)
                {
                    macroId = null;
                }
                else
                {
                    macroId = macro.ID;
                }
            }
            // With no list entry selected or a null Macro, Guid.Empty is stored; otherwise the
            // entry's ID, including the placeholder's own ID.
            layerIds.Add((!macroId.HasValue) ? Guid.Empty : macroId.GetValueOrDefault());
            // The list passed always holds exactly one ID.
            actAllocation.EditLayers(layerIds);
            // Closes the side panel and refreshes the list, so this control is done once the choice is
            // stored.
            fachkonzept.CloseRightPanel(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the layer list sits in the upper split panel with the splitter at
        /// 246, the preview sits below it, and the OK button is at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            but_Ok = new DevExpress.XtraEditors.SimpleButton();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            listBoxControl_Layer = new DevExpress.XtraEditors.ListBoxControl();
            localGraphicControl2D = new lorlaZa.graphicControl2D();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            lcg_LayerSelection = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_LayerSelection = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxControl_Layer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_LayerSelection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_LayerSelection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            dataLayoutControl1.Controls.Add(but_Ok);
            dataLayoutControl1.Controls.Add(splitContainerControl1);
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2646, 211, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(469, 461);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            but_Ok.Location = new System.Drawing.Point(2, 437);
            but_Ok.Name = "but_Ok";
            but_Ok.Size = new System.Drawing.Size(465, 22);
            but_Ok.StyleController = dataLayoutControl1;
            but_Ok.TabIndex = 5;
            but_Ok.Text = "Änderungen übernehmen und Fenster schließen";
            but_Ok.Click += new System.EventHandler(but_Ok_Click);
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(5, 26);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Padding = new System.Windows.Forms.Padding(2);
            splitContainerControl1.Panel1.Controls.Add(listBoxControl_Layer);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(localGraphicControl2D);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(459, 404);
            splitContainerControl1.SplitterPosition = 246;
            splitContainerControl1.TabIndex = 4;
            listBoxControl_Layer.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxControl_Layer.Location = new System.Drawing.Point(0, 0);
            listBoxControl_Layer.Name = "listBoxControl_Layer";
            listBoxControl_Layer.Size = new System.Drawing.Size(455, 246);
            listBoxControl_Layer.TabIndex = 0;
            listBoxControl_Layer.SelectedIndexChanged += new System.EventHandler(listBoxControl_Layer_SelectedIndexChanged);
            localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            localGraphicControl2D.Location = new System.Drawing.Point(0, 0);
            localGraphicControl2D.Name = "localGraphicControl2D";
            localGraphicControl2D.Size = new System.Drawing.Size(455, 144);
            localGraphicControl2D.TabIndex = 0;
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lcg_LayerSelection, layoutControlItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(469, 461);
            Root.TextVisible = false;
            lcg_LayerSelection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_LayerSelection });
            lcg_LayerSelection.Location = new System.Drawing.Point(0, 0);
            lcg_LayerSelection.Name = "lcg_LayerSelection";
            lcg_LayerSelection.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lcg_LayerSelection.Size = new System.Drawing.Size(469, 435);
            lcg_LayerSelection.Text = "3D-Layerdefinition";
            lci_LayerSelection.Control = splitContainerControl1;
            lci_LayerSelection.Location = new System.Drawing.Point(0, 0);
            lci_LayerSelection.Name = "lci_LayerSelection";
            lci_LayerSelection.Size = new System.Drawing.Size(463, 408);
            lci_LayerSelection.Text = "3D-Layerdefinition";
            lci_LayerSelection.TextLocation = DevExpress.Utils.Locations.Right;
            lci_LayerSelection.TextSize = new System.Drawing.Size(0, 0);
            lci_LayerSelection.TextVisible = false;
            layoutControlItem2.Control = but_Ok;
            layoutControlItem2.Location = new System.Drawing.Point(0, 435);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(469, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dataLayoutControl1);
            Name = "xctrlLayerDefinitionEdit";
            base.Size = new System.Drawing.Size(469, 461);
            base.Load += new System.EventHandler(xctrlLayerDefinitionEdit_Load);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxControl_Layer).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_LayerSelection).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_LayerSelection).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
