namespace lorsaTra.Basis
{
    partial class xctrlBasisHeightInterpolation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            pictureBoxButton = new System.Windows.Forms.PictureBox();
            checkButtonHorizont = new DevExpress.XtraEditors.CheckButton();
            checkButtonPunktgruppe = new DevExpress.XtraEditors.CheckButton();
            checkButtonEingabe = new DevExpress.XtraEditors.CheckButton();
            checkButtonInterpolation = new DevExpress.XtraEditors.CheckButton();
            textEditHeight = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditPunktgruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditHorizont = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemInterpolation = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemPunktgruppe = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEingabe = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemHorizon = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemComboPunktgruppe = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemComboHorizont = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeight.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPunktgruppe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditHorizont.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemInterpolation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPunktgruppe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEingabe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHorizon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHoehe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemComboPunktgruppe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemComboHorizont).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(groupControl1);
            layoutControlMain.Controls.Add(checkButtonHorizont);
            layoutControlMain.Controls.Add(checkButtonPunktgruppe);
            layoutControlMain.Controls.Add(checkButtonEingabe);
            layoutControlMain.Controls.Add(checkButtonInterpolation);
            layoutControlMain.Controls.Add(textEditHeight);
            layoutControlMain.Controls.Add(comboBoxEditPunktgruppe);
            layoutControlMain.Controls.Add(comboBoxEditHorizont);
            layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMain.Location = new System.Drawing.Point(0, 0);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(451, 162, 1051, 829);
            layoutControlMain.Root = Root;
            layoutControlMain.Size = new System.Drawing.Size(324, 176);
            layoutControlMain.TabIndex = 0;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupControl1.Controls.Add(pictureBoxButton);
            groupControl1.Location = new System.Drawing.Point(49, 76);
            groupControl1.Margin = new System.Windows.Forms.Padding(0);
            groupControl1.MaximumSize = new System.Drawing.Size(0, 4);
            groupControl1.MinimumSize = new System.Drawing.Size(0, 4);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(220, 4);
            groupControl1.TabIndex = 26;
            groupControl1.Text = "groupControl1";
            // 
            // pictureBoxButton
            // 
            pictureBoxButton.BackColor = System.Drawing.Color.FromArgb(212, 41, 196);
            pictureBoxButton.Location = new System.Drawing.Point(1, 0);
            pictureBoxButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBoxButton.Name = "pictureBoxButton";
            pictureBoxButton.Size = new System.Drawing.Size(48, 3);
            pictureBoxButton.TabIndex = 0;
            pictureBoxButton.TabStop = false;
            // 
            // checkButtonHorizont
            // 
            checkButtonHorizont.Location = new System.Drawing.Point(217, 24);
            checkButtonHorizont.MaximumSize = new System.Drawing.Size(48, 48);
            checkButtonHorizont.MinimumSize = new System.Drawing.Size(48, 48);
            checkButtonHorizont.Name = "checkButtonHorizont";
            checkButtonHorizont.Size = new System.Drawing.Size(48, 48);
            checkButtonHorizont.StyleController = layoutControlMain;
            checkButtonHorizont.TabIndex = 7;
            checkButtonHorizont.Click += checkButton_Click;
            // 
            // checkButtonPunktgruppe
            // 
            checkButtonPunktgruppe.Location = new System.Drawing.Point(161, 24);
            checkButtonPunktgruppe.MaximumSize = new System.Drawing.Size(48, 48);
            checkButtonPunktgruppe.MinimumSize = new System.Drawing.Size(48, 48);
            checkButtonPunktgruppe.Name = "checkButtonPunktgruppe";
            checkButtonPunktgruppe.Size = new System.Drawing.Size(48, 48);
            checkButtonPunktgruppe.StyleController = layoutControlMain;
            checkButtonPunktgruppe.TabIndex = 6;
            checkButtonPunktgruppe.Click += checkButton_Click;
            // 
            // checkButtonEingabe
            // 
            checkButtonEingabe.Location = new System.Drawing.Point(105, 24);
            checkButtonEingabe.MaximumSize = new System.Drawing.Size(48, 48);
            checkButtonEingabe.MinimumSize = new System.Drawing.Size(48, 48);
            checkButtonEingabe.Name = "checkButtonEingabe";
            checkButtonEingabe.Size = new System.Drawing.Size(48, 48);
            checkButtonEingabe.StyleController = layoutControlMain;
            checkButtonEingabe.TabIndex = 5;
            checkButtonEingabe.Click += checkButton_Click;
            // 
            // checkButtonInterpolation
            // 
            checkButtonInterpolation.Location = new System.Drawing.Point(49, 24);
            checkButtonInterpolation.MaximumSize = new System.Drawing.Size(48, 48);
            checkButtonInterpolation.MinimumSize = new System.Drawing.Size(48, 48);
            checkButtonInterpolation.Name = "checkButtonInterpolation";
            checkButtonInterpolation.Size = new System.Drawing.Size(48, 48);
            checkButtonInterpolation.StyleController = layoutControlMain;
            checkButtonInterpolation.TabIndex = 4;
            checkButtonInterpolation.Click += checkButton_Click;
            // 
            // textEditHeight
            // 
            textEditHeight.Location = new System.Drawing.Point(89, 84);
            textEditHeight.Name = "textEditHeight";
            textEditHeight.Size = new System.Drawing.Size(224, 20);
            textEditHeight.StyleController = layoutControlMain;
            textEditHeight.TabIndex = 8;
            textEditHeight.EditValueChanged += textEditHeight_EditValueChanged;
            // 
            // comboBoxEditPunktgruppe
            // 
            comboBoxEditPunktgruppe.Location = new System.Drawing.Point(89, 108);
            comboBoxEditPunktgruppe.Name = "comboBoxEditPunktgruppe";
            comboBoxEditPunktgruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditPunktgruppe.Size = new System.Drawing.Size(224, 20);
            comboBoxEditPunktgruppe.StyleController = layoutControlMain;
            comboBoxEditPunktgruppe.TabIndex = 9;
            comboBoxEditPunktgruppe.SelectedIndexChanged += comboBoxEditPunktgruppe_SelectedIndexChanged;
            // 
            // comboBoxEditHorizont
            // 
            comboBoxEditHorizont.Location = new System.Drawing.Point(89, 132);
            comboBoxEditHorizont.Name = "comboBoxEditHorizont";
            comboBoxEditHorizont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditHorizont.Size = new System.Drawing.Size(224, 20);
            comboBoxEditHorizont.StyleController = layoutControlMain;
            comboBoxEditHorizont.TabIndex = 10;
            comboBoxEditHorizont.SelectedIndexChanged += comboBoxEditHorizont_SelectedIndexChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemInterpolation, emptySpaceItem1, layoutControlItemPunktgruppe, layoutControlItemEingabe, layoutControlItemHorizon, layoutControlItemHoehe, layoutControlItemComboPunktgruppe, layoutControlItemComboHorizont, layoutControlItem1, emptySpaceItem2, emptySpaceItem3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(324, 176);
            Root.TextVisible = false;
            // 
            // layoutControlItemInterpolation
            // 
            layoutControlItemInterpolation.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            layoutControlItemInterpolation.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemInterpolation.Control = checkButtonInterpolation;
            layoutControlItemInterpolation.Location = new System.Drawing.Point(38, 0);
            layoutControlItemInterpolation.MaxSize = new System.Drawing.Size(56, 66);
            layoutControlItemInterpolation.MinSize = new System.Drawing.Size(56, 66);
            layoutControlItemInterpolation.Name = "layoutControlItemInterpolation";
            layoutControlItemInterpolation.Size = new System.Drawing.Size(56, 66);
            layoutControlItemInterpolation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemInterpolation.Text = "Interpolation";
            layoutControlItemInterpolation.TextLocation = DevExpress.Utils.Locations.Bottom;
            layoutControlItemInterpolation.TextSize = new System.Drawing.Size(68, 11);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 146);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(306, 14);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemPunktgruppe
            // 
            layoutControlItemPunktgruppe.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            layoutControlItemPunktgruppe.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemPunktgruppe.Control = checkButtonPunktgruppe;
            layoutControlItemPunktgruppe.Location = new System.Drawing.Point(150, 0);
            layoutControlItemPunktgruppe.MaxSize = new System.Drawing.Size(56, 66);
            layoutControlItemPunktgruppe.MinSize = new System.Drawing.Size(56, 66);
            layoutControlItemPunktgruppe.Name = "layoutControlItemPunktgruppe";
            layoutControlItemPunktgruppe.Size = new System.Drawing.Size(56, 66);
            layoutControlItemPunktgruppe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemPunktgruppe.Text = "Punktgruppe";
            layoutControlItemPunktgruppe.TextLocation = DevExpress.Utils.Locations.Bottom;
            layoutControlItemPunktgruppe.TextSize = new System.Drawing.Size(68, 11);
            // 
            // layoutControlItemEingabe
            // 
            layoutControlItemEingabe.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            layoutControlItemEingabe.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemEingabe.Control = checkButtonEingabe;
            layoutControlItemEingabe.Location = new System.Drawing.Point(94, 0);
            layoutControlItemEingabe.MaxSize = new System.Drawing.Size(56, 66);
            layoutControlItemEingabe.MinSize = new System.Drawing.Size(56, 66);
            layoutControlItemEingabe.Name = "layoutControlItemEingabe";
            layoutControlItemEingabe.Size = new System.Drawing.Size(56, 66);
            layoutControlItemEingabe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemEingabe.Text = "Höhe";
            layoutControlItemEingabe.TextLocation = DevExpress.Utils.Locations.Bottom;
            layoutControlItemEingabe.TextSize = new System.Drawing.Size(68, 11);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(38, 74);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemHorizon
            // 
            layoutControlItemHorizon.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            layoutControlItemHorizon.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemHorizon.Control = checkButtonHorizont;
            layoutControlItemHorizon.Location = new System.Drawing.Point(206, 0);
            layoutControlItemHorizon.MaxSize = new System.Drawing.Size(56, 66);
            layoutControlItemHorizon.MinSize = new System.Drawing.Size(56, 66);
            layoutControlItemHorizon.Name = "layoutControlItemHorizon";
            layoutControlItemHorizon.Size = new System.Drawing.Size(56, 66);
            layoutControlItemHorizon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemHorizon.Text = "Horizont";
            layoutControlItemHorizon.TextLocation = DevExpress.Utils.Locations.Bottom;
            layoutControlItemHorizon.TextSize = new System.Drawing.Size(68, 11);
            // 
            // layoutControlItemHoehe
            // 
            layoutControlItemHoehe.Control = textEditHeight;
            layoutControlItemHoehe.Location = new System.Drawing.Point(0, 74);
            layoutControlItemHoehe.Name = "layoutControlItemHoehe";
            layoutControlItemHoehe.Size = new System.Drawing.Size(306, 24);
            layoutControlItemHoehe.Text = "Höhe";
            layoutControlItemHoehe.TextSize = new System.Drawing.Size(68, 13);
            layoutControlItemHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemComboPunktgruppe
            // 
            layoutControlItemComboPunktgruppe.Control = comboBoxEditPunktgruppe;
            layoutControlItemComboPunktgruppe.Location = new System.Drawing.Point(0, 98);
            layoutControlItemComboPunktgruppe.Name = "layoutControlItemComboPunktgruppe";
            layoutControlItemComboPunktgruppe.Size = new System.Drawing.Size(306, 24);
            layoutControlItemComboPunktgruppe.Text = "Punktgruppe";
            layoutControlItemComboPunktgruppe.TextSize = new System.Drawing.Size(68, 13);
            layoutControlItemComboPunktgruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemComboHorizont
            // 
            layoutControlItemComboHorizont.Control = comboBoxEditHorizont;
            layoutControlItemComboHorizont.Location = new System.Drawing.Point(0, 122);
            layoutControlItemComboHorizont.Name = "layoutControlItemComboHorizont";
            layoutControlItemComboHorizont.Size = new System.Drawing.Size(306, 24);
            layoutControlItemComboHorizont.Text = "Horizont";
            layoutControlItemComboHorizont.TextSize = new System.Drawing.Size(68, 13);
            layoutControlItemComboHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = groupControl1;
            layoutControlItem1.Location = new System.Drawing.Point(38, 66);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(224, 8);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(262, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(44, 74);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlBasisHeightInterpolation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControlMain);
            Name = "xctrlBasisHeightInterpolation";
            Size = new System.Drawing.Size(324, 176);
            Load += xctrlBasisHeightInterpolation_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPunktgruppe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditHorizont.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemInterpolation).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPunktgruppe).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEingabe).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHorizon).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHoehe).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemComboPunktgruppe).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemComboHorizont).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }
        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckButton checkButtonInterpolation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInterpolation;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckButton checkButtonPunktgruppe;
        private DevExpress.XtraEditors.CheckButton checkButtonEingabe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktgruppe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEingabe;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckButton checkButtonHorizont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHorizon;
        private DevExpress.XtraEditors.TextEdit textEditHeight;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPunktgruppe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboPunktgruppe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboHorizont;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.PictureBox pictureBoxButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
