/*
 * Options panel for PDF export, built from DevExpress editors. It shows the output file size,
 * takes a target size in MiB, and lists image instances in a tree whose checkboxes mark which
 * images are used for printing. The Create and Reset buttons and the target field pass their work
 * on to PreviewExport, so that property must be set before any of them fire. LoadBitmaps must run
 * before the tree holds any rows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using torvaRel;
using lorlaZa;
using gardeZo;
using briraVik;
using fennoNor;
using fennoNor.garvotor_fileManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;

namespace lorsaTra.Basis.Printing
{
    public class xctrlOptionsExportPDF : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until the first LoadBitmaps call, which creates it. Later calls reuse it, so
        /// the columns are built only once.
        /// </summary>
        private PrintingTreeListUpdate _treeListTool = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlOptions;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEditFileSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFileSize;
        private DevExpress.XtraEditors.TextEdit textEditFileSizeTarget;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFileSizeTarget;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTreeList.TreeList treeListImages;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl labelControlHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHint;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportModus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExportModus;

        public xctrlOptionsExportPDF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The click handlers and the target-size handler call this property without a null check,
        /// so it has to be assigned first.
        /// </summary>
        public xctrlPreviewExportPDF PreviewExport { get; set; }

        /// <summary>
        /// Shows the size rounded to three decimals but returns the unrounded value, so 2.34567 MiB
        /// is shown as "2.346" and returned as 2.34567. The text uses the current culture's number
        /// format.
        /// </summary>
        public double DisplayFileSize(string filepath)
        {
            var size = FileSystemTool.GetFileSizeInMiB(filepath);
            
            textEditFileSize.Text = Math.Round(size, 3).ToString();

            return size;
        }

        // CALLBACKS

        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            PreviewExport.CreateOutputFile();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // The width is reset before the file is rebuilt, so the new file is made with the
            // reset width, not the last scaled one.
            PreviewExport.ResetPrintingBitmapWidth();
            PreviewExport.CreateOutputFile();
        }

        

        public void LoadBitmaps()
        {
            if (_treeListTool == null)
            {
                // Checkboxes are switched on before the helper takes over the tree, and only on
                // the first call.
                treeListImages.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
                _treeListTool = new PrintingTreeListUpdate();
                _treeListTool.SetTreeList(treeListImages);
                _treeListTool.CallCreateTreeListColumns();
            }

            // The data is reloaded on every call. The result of LoadData alone decides whether a
            // target size can be entered and which hint is shown.
            if (_treeListTool.LoadData())
            {
                textEditFileSizeTarget.Enabled = true;

                labelControlHint.Text = $"For auto image scaling to target filesize, checkbox regarding every single image instance is used." +
                    "\n" +
                    "Therefore, center click row cell \"Reference count\" and check manually the desired instances." +
                    "\n" +
                    $"Decrease or increase Reference, use strg + left mouse.";
            }
            else
            {
                textEditFileSizeTarget.Enabled = false;
                labelControlHint.Text = $"Please select a route, spanned measuring element or a mileage section.";
            }
        }

        private void textEditFileSizeTarget_EditValueChanged(object sender, EventArgs e)
        {
            // The numeric mask may give any numeric type, or text while a number is begun, so the
            // value is parsed. An empty or unfinished entry sets no target.
            double value;
            if (double.TryParse(Convert.ToString(textEditFileSizeTarget.EditValue), out value))
                PreviewExport.SetTargetFileSize(value);
        }

        private void treeListImages_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // The node's checkbox has been toggled.
            // Synchronize state of the check box for the node whose check box has been toggled...
            SetNodeCheckState(e.Node);
            // ... and synchronize state of check boxes for the node's subnodes.
            SetSubNodesCheckState(e.Node);
        }

        /// <summary>
        /// Only nodes whose Tag is a CommonDataObjectNode wrapping a displayListImage2D are
        /// affected. The node's checked state is copied to UseForPrinting, and all other nodes are
        /// ignored.
        /// </summary>
        private void SetNodeCheckState(TreeListNode node)
        {
            var coDataNode = node.Tag as CommonDataObjectNode;
            if (coDataNode != null)
            {
                displayListImage2D imageInstance = coDataNode.InternalObject as displayListImage2D;

                if (imageInstance != null)
                {
                    imageInstance.UseForPrinting = node.Checked;
                }
            }
        }

        /// <summary>
        /// Walks depth-first. Each child gets the parent's state, has its image updated, and then
        /// passes the state on to its own subtree, so checking a parent sets every node below it.
        /// </summary>
        private void SetSubNodesCheckState(TreeListNode parentNode)
        {
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                childNode.Checked = parentNode.Checked;

                SetNodeCheckState(childNode);
                SetSubNodesCheckState(childNode);
            }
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
        /// The export-mode combo box is hidden (Visibility Never) and has no handler. The target
        /// field uses a numeric mask with format "f". The file-size field is disabled, so it is
        /// display-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlOptions = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditExportModus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlHint = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.treeListImages = new DevExpress.XtraTreeList.TreeList();
            this.simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFileSizeTarget = new DevExpress.XtraEditors.TextEdit();
            this.textEditFileSize = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFileSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFileSizeTarget = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemExportModus = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOptions)).BeginInit();
            this.layoutControlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportModus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileSizeTarget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFileSizeTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExportModus)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlOptions
            // 
            this.layoutControlOptions.Controls.Add(this.comboBoxEditExportModus);
            this.layoutControlOptions.Controls.Add(this.labelControlHint);
            this.layoutControlOptions.Controls.Add(this.simpleButtonReset);
            this.layoutControlOptions.Controls.Add(this.treeListImages);
            this.layoutControlOptions.Controls.Add(this.simpleButtonCreateFile);
            this.layoutControlOptions.Controls.Add(this.textEditFileSizeTarget);
            this.layoutControlOptions.Controls.Add(this.textEditFileSize);
            this.layoutControlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlOptions.Location = new System.Drawing.Point(0, 0);
            this.layoutControlOptions.Name = "layoutControlOptions";
            this.layoutControlOptions.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1828, 693, 975, 600);
            this.layoutControlOptions.Root = this.Root;
            this.layoutControlOptions.Size = new System.Drawing.Size(694, 1133);
            this.layoutControlOptions.TabIndex = 0;
            this.layoutControlOptions.Text = "layoutControl1";
            // 
            // comboBoxEditExportModus
            // 
            this.comboBoxEditExportModus.EditValue = "Default";
            this.comboBoxEditExportModus.Location = new System.Drawing.Point(139, 95);
            this.comboBoxEditExportModus.Name = "comboBoxEditExportModus";
            this.comboBoxEditExportModus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditExportModus.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditExportModus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportModus.Properties.Items.AddRange(new object[] {
            "Default",
            "Extended"});
            this.comboBoxEditExportModus.Size = new System.Drawing.Size(543, 36);
            this.comboBoxEditExportModus.StyleController = this.layoutControlOptions;
            this.comboBoxEditExportModus.TabIndex = 10;
            // 
            // labelControlHint
            // 
            this.labelControlHint.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlHint.Appearance.Options.UseFont = true;
            this.labelControlHint.Appearance.Options.UseTextOptions = true;
            this.labelControlHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlHint.Location = new System.Drawing.Point(12, 12);
            this.labelControlHint.Name = "labelControlHint";
            this.labelControlHint.Size = new System.Drawing.Size(24, 29);
            this.labelControlHint.StyleController = this.layoutControlOptions;
            this.labelControlHint.TabIndex = 9;
            this.labelControlHint.Text = "Hint";
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(12, 1089);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(333, 32);
            this.simpleButtonReset.StyleController = this.layoutControlOptions;
            this.simpleButtonReset.TabIndex = 8;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // treeListImages
            // 
            this.treeListImages.Location = new System.Drawing.Point(12, 135);
            this.treeListImages.Name = "treeListImages";
            this.treeListImages.Size = new System.Drawing.Size(670, 950);
            this.treeListImages.TabIndex = 7;
            this.treeListImages.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListImages_AfterCheckNode);
            // 
            // simpleButtonCreateFile
            // 
            this.simpleButtonCreateFile.Location = new System.Drawing.Point(349, 1089);
            this.simpleButtonCreateFile.Name = "simpleButtonCreateFile";
            this.simpleButtonCreateFile.Size = new System.Drawing.Size(333, 32);
            this.simpleButtonCreateFile.StyleController = this.layoutControlOptions;
            this.simpleButtonCreateFile.TabIndex = 6;
            this.simpleButtonCreateFile.Text = "Create file";
            this.simpleButtonCreateFile.Click += new System.EventHandler(this.simpleButtonCreateFile_Click);
            // 
            // textEditFileSizeTarget
            // 
            this.textEditFileSizeTarget.Location = new System.Drawing.Point(472, 55);
            this.textEditFileSizeTarget.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditFileSizeTarget.Name = "textEditFileSizeTarget";
            this.textEditFileSizeTarget.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditFileSizeTarget.Properties.Appearance.Options.UseFont = true;
            this.textEditFileSizeTarget.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditFileSizeTarget.Properties.MaskSettings.Set("mask", "f");
            this.textEditFileSizeTarget.Size = new System.Drawing.Size(200, 36);
            this.textEditFileSizeTarget.StyleController = this.layoutControlOptions;
            this.textEditFileSizeTarget.TabIndex = 5;
            this.textEditFileSizeTarget.EditValueChanged += new System.EventHandler(this.textEditFileSizeTarget_EditValueChanged);
            // 
            // textEditFileSize
            // 
            this.textEditFileSize.Enabled = false;
            this.textEditFileSize.Location = new System.Drawing.Point(138, 55);
            this.textEditFileSize.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditFileSize.Name = "textEditFileSize";
            this.textEditFileSize.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.textEditFileSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditFileSize.Properties.Appearance.Options.UseBackColor = true;
            this.textEditFileSize.Properties.Appearance.Options.UseFont = true;
            this.textEditFileSize.Size = new System.Drawing.Size(200, 36);
            this.textEditFileSize.StyleController = this.layoutControlOptions;
            this.textEditFileSize.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFileSize,
            this.layoutControlItemFileSizeTarget,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItemHint,
            this.layoutControlItemExportModus});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(694, 1133);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemFileSize
            // 
            this.layoutControlItemFileSize.Control = this.textEditFileSize;
            this.layoutControlItemFileSize.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItemFileSize.Name = "layoutControlItemFileSize";
            this.layoutControlItemFileSize.Size = new System.Drawing.Size(330, 40);
            this.layoutControlItemFileSize.Text = "File size [MiB]:";
            this.layoutControlItemFileSize.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemFileSize.TextSize = new System.Drawing.Size(121, 19);
            this.layoutControlItemFileSize.TextToControlDistance = 5;
            // 
            // layoutControlItemFileSizeTarget
            // 
            this.layoutControlItemFileSizeTarget.Control = this.textEditFileSizeTarget;
            this.layoutControlItemFileSizeTarget.Location = new System.Drawing.Point(330, 43);
            this.layoutControlItemFileSizeTarget.Name = "layoutControlItemFileSizeTarget";
            this.layoutControlItemFileSizeTarget.Size = new System.Drawing.Size(344, 40);
            this.layoutControlItemFileSizeTarget.Text = "Target size [MiB]:";
            this.layoutControlItemFileSizeTarget.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemFileSizeTarget.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemFileSizeTarget.TextSize = new System.Drawing.Size(125, 19);
            this.layoutControlItemFileSizeTarget.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeListImages;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(674, 954);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonReset;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 1077);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(337, 36);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonCreateFile;
            this.layoutControlItem1.Location = new System.Drawing.Point(337, 1077);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(337, 36);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemHint
            // 
            this.layoutControlItemHint.Control = this.labelControlHint;
            this.layoutControlItemHint.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemHint.Name = "layoutControlItemHint";
            this.layoutControlItemHint.Size = new System.Drawing.Size(674, 43);
            this.layoutControlItemHint.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHint.TextVisible = false;
            // 
            // layoutControlItemExportModus
            // 
            this.layoutControlItemExportModus.Control = this.comboBoxEditExportModus;
            this.layoutControlItemExportModus.Location = new System.Drawing.Point(0, 83);
            this.layoutControlItemExportModus.Name = "layoutControlItemExportModus";
            this.layoutControlItemExportModus.Size = new System.Drawing.Size(674, 40);
            this.layoutControlItemExportModus.Text = "Export mode:";
            this.layoutControlItemExportModus.TextSize = new System.Drawing.Size(115, 19);
            this.layoutControlItemExportModus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlOptionsExportPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlOptions);
            this.Name = "xctrlOptionsExportPDF";
            this.Size = new System.Drawing.Size(694, 1133);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOptions)).EndInit();
            this.layoutControlOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportModus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileSizeTarget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFileSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFileSizeTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExportModus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
