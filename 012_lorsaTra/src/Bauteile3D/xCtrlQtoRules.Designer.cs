namespace lorsaTra.Bauteile3D
{
    partial class xCtrlQtoRules
    {
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xCtrlQtoRules));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butOverView = new DevExpress.XtraEditors.SimpleButton();
            this.butDelPosition = new DevExpress.XtraEditors.SimpleButton();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butEdit = new DevExpress.XtraEditors.SimpleButton();
            this.butDel = new DevExpress.XtraEditors.SimpleButton();
            this.butPlus = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCount = new System.Windows.Forms.TabPage();
            this.listBoxCount = new DevExpress.XtraEditors.ListBoxControl();
            this.tabTopArea = new System.Windows.Forms.TabPage();
            this.listBoxTop = new DevExpress.XtraEditors.ListBoxControl();
            this.midArea = new System.Windows.Forms.TabPage();
            this.listBoxMidArea = new DevExpress.XtraEditors.ListBoxControl();
            this.tabBottomArea = new System.Windows.Forms.TabPage();
            this.listBoxBottom = new DevExpress.XtraEditors.ListBoxControl();
            this.tabSideAreea = new System.Windows.Forms.TabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.listBoxInner = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxFront = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxOuter = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabPageVol = new System.Windows.Forms.TabPage();
            this.listBoxVol = new DevExpress.XtraEditors.ListBoxControl();
            this.tabPageLen = new System.Windows.Forms.TabPage();
            this.listBoxLen = new DevExpress.XtraEditors.ListBoxControl();
            this.tabFormula = new System.Windows.Forms.TabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.butNew = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxFormula = new DevExpress.XtraEditors.ListBoxControl();
            this.butEditFormula = new DevExpress.XtraEditors.SimpleButton();
            this.butAddFormula = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.butSearchProperties = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditGroups = new DevExpress.XtraEditors.CheckEdit();
            this.checkVOB = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDescr = new DevExpress.XtraEditors.TextEdit();
            this.checkF91 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxRules = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkProjction = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboREB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditDescrFromula = new DevExpress.XtraEditors.TextEdit();
            this.textEditFormula = new DevExpress.XtraEditors.TextEdit();
            this.comboVariables = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlSelectPosition1 = new talneRa.xctrlSelectPosition();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCount)).BeginInit();
            this.tabTopArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTop)).BeginInit();
            this.midArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMidArea)).BeginInit();
            this.tabBottomArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBottom)).BeginInit();
            this.tabSideAreea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxInner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxOuter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.tabPageVol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVol)).BeginInit();
            this.tabPageLen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxLen)).BeginInit();
            this.tabFormula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVOB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkF91.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRules.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkProjction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboREB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescrFromula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVariables.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butOverView);
            this.layoutControl1.Controls.Add(this.checkEditGroups);
            this.layoutControl1.Controls.Add(this.checkVOB);
            this.layoutControl1.Controls.Add(this.textEditDescr);
            this.layoutControl1.Controls.Add(this.butDelPosition);
            this.layoutControl1.Controls.Add(this.checkF91);
            this.layoutControl1.Controls.Add(this.xctrlSelectPosition1);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butEdit);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.butPlus);
            this.layoutControl1.Controls.Add(this.comboBoxRules);
            this.layoutControl1.Controls.Add(this.tabControl1);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1186, 239, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1056, 531);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butOverView
            // 
            this.butOverView.Location = new System.Drawing.Point(273, 497);
            this.butOverView.Name = "butOverView";
            this.butOverView.Size = new System.Drawing.Size(259, 22);
            this.butOverView.StyleController = this.layoutControl1;
            this.butOverView.TabIndex = 22;
            this.butOverView.Text = "";
            this.butOverView.Click += new System.EventHandler(this.butOverView_Click);
            // 
            // butDelPosition
            // 
            this.butDelPosition.Location = new System.Drawing.Point(12, 471);
            this.butDelPosition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.butDelPosition.Name = "butDelPosition";
            this.butDelPosition.Size = new System.Drawing.Size(520, 22);
            this.butDelPosition.StyleController = this.layoutControl1;
            this.butDelPosition.TabIndex = 13;
            this.butDelPosition.Text = "OZ entfernen";
            this.butDelPosition.Click += new System.EventHandler(this.butDelPosition_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(12, 497);
            this.butCancel.Margin = new System.Windows.Forms.Padding(4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(257, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 11;
            this.butCancel.Text = "";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butEdit
            // 
            this.butEdit.Location = new System.Drawing.Point(16, 84);
            this.butEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.butEdit.Name = "butEdit";
            this.butEdit.Size = new System.Drawing.Size(105, 22);
            this.butEdit.StyleController = this.layoutControl1;
            this.butEdit.TabIndex = 9;
            this.butEdit.Text = "";
            this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(125, 84);
            this.butDel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(113, 22);
            this.butDel.StyleController = this.layoutControl1;
            this.butDel.TabIndex = 8;
            this.butDel.Text = "";
            this.butDel.Click += new System.EventHandler(this.butDel_Click);
            // 
            // butPlus
            // 
            this.butPlus.Location = new System.Drawing.Point(242, 84);
            this.butPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.butPlus.Name = "butPlus";
            this.butPlus.Size = new System.Drawing.Size(286, 22);
            this.butPlus.StyleController = this.layoutControl1;
            this.butPlus.TabIndex = 7;
            this.butPlus.Text = "";
            this.butPlus.Click += new System.EventHandler(this.butPlus_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCount);
            this.tabControl1.Controls.Add(this.tabTopArea);
            this.tabControl1.Controls.Add(this.midArea);
            this.tabControl1.Controls.Add(this.tabBottomArea);
            this.tabControl1.Controls.Add(this.tabSideAreea);
            this.tabControl1.Controls.Add(this.tabPageVol);
            this.tabControl1.Controls.Add(this.tabPageLen);
            this.tabControl1.Controls.Add(this.tabFormula);
            this.tabControl1.Location = new System.Drawing.Point(12, 162);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(520, 305);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabCount
            // 
            this.tabCount.Controls.Add(this.listBoxCount);
            this.tabCount.Location = new System.Drawing.Point(4, 22);
            this.tabCount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabCount.Name = "tabCount";
            this.tabCount.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabCount.Size = new System.Drawing.Size(512, 279);
            this.tabCount.TabIndex = 0;
            this.tabCount.Text = "";
            this.tabCount.ToolTipText = "";
            this.tabCount.UseVisualStyleBackColor = true;
            // 
            // listBoxCount
            // 
            this.listBoxCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxCount.Location = new System.Drawing.Point(3, 2);
            this.listBoxCount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxCount.Name = "listBoxCount";
            this.listBoxCount.Size = new System.Drawing.Size(506, 275);
            this.listBoxCount.TabIndex = 2;
            this.listBoxCount.SelectedIndexChanged += new System.EventHandler(this.listBoxCount_SelectedIndexChanged);
            this.listBoxCount.Click += new System.EventHandler(this.listBoxCount_Click);
            // 
            // tabTopArea
            // 
            this.tabTopArea.Controls.Add(this.listBoxTop);
            this.tabTopArea.Location = new System.Drawing.Point(4, 22);
            this.tabTopArea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabTopArea.Name = "tabTopArea";
            this.tabTopArea.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabTopArea.Size = new System.Drawing.Size(1024, 279);
            this.tabTopArea.TabIndex = 1;
            this.tabTopArea.Text = "";
            this.tabTopArea.UseVisualStyleBackColor = true;
            // 
            // listBoxTop
            // 
            this.listBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTop.Location = new System.Drawing.Point(3, 2);
            this.listBoxTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxTop.Name = "listBoxTop";
            this.listBoxTop.Size = new System.Drawing.Size(1018, 275);
            this.listBoxTop.TabIndex = 1;
            this.listBoxTop.SelectedIndexChanged += new System.EventHandler(this.listBoxTop_SelectedIndexChanged);
            this.listBoxTop.Click += new System.EventHandler(this.listBoxTop_Click);
            // 
            // midArea
            // 
            this.midArea.Controls.Add(this.listBoxMidArea);
            this.midArea.Location = new System.Drawing.Point(4, 22);
            this.midArea.Name = "midArea";
            this.midArea.Padding = new System.Windows.Forms.Padding(3);
            this.midArea.Size = new System.Drawing.Size(1024, 279);
            this.midArea.TabIndex = 6;
            this.midArea.Text = "";
            this.midArea.UseVisualStyleBackColor = true;
            // 
            // listBoxMidArea
            // 
            this.listBoxMidArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMidArea.Location = new System.Drawing.Point(3, 3);
            this.listBoxMidArea.Name = "listBoxMidArea";
            this.listBoxMidArea.Size = new System.Drawing.Size(1018, 273);
            this.listBoxMidArea.TabIndex = 0;
            this.listBoxMidArea.SelectedIndexChanged += new System.EventHandler(this.listBoxMidArea_SelectedIndexChanged);
            this.listBoxMidArea.Click += new System.EventHandler(this.listBoxMidArea_Click);
            // 
            // tabBottomArea
            // 
            this.tabBottomArea.Controls.Add(this.listBoxBottom);
            this.tabBottomArea.Location = new System.Drawing.Point(4, 22);
            this.tabBottomArea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabBottomArea.Name = "tabBottomArea";
            this.tabBottomArea.Size = new System.Drawing.Size(1024, 279);
            this.tabBottomArea.TabIndex = 3;
            this.tabBottomArea.Text = "";
            this.tabBottomArea.UseVisualStyleBackColor = true;
            // 
            // listBoxBottom
            // 
            this.listBoxBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxBottom.Location = new System.Drawing.Point(0, 0);
            this.listBoxBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxBottom.Name = "listBoxBottom";
            this.listBoxBottom.Size = new System.Drawing.Size(1024, 279);
            this.listBoxBottom.TabIndex = 1;
            this.listBoxBottom.SelectedIndexChanged += new System.EventHandler(this.listBoxBottom_SelectedIndexChanged);
            this.listBoxBottom.Click += new System.EventHandler(this.listBoxBottom_Click);
            // 
            // tabSideAreea
            // 
            this.tabSideAreea.Controls.Add(this.layoutControl2);
            this.tabSideAreea.Location = new System.Drawing.Point(4, 22);
            this.tabSideAreea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSideAreea.Name = "tabSideAreea";
            this.tabSideAreea.Size = new System.Drawing.Size(1024, 279);
            this.tabSideAreea.TabIndex = 2;
            this.tabSideAreea.Text = "";
            this.tabSideAreea.UseVisualStyleBackColor = true;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkProjction);
            this.layoutControl2.Controls.Add(this.listBoxInner);
            this.layoutControl2.Controls.Add(this.listBoxFront);
            this.layoutControl2.Controls.Add(this.listBoxOuter);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1024, 279);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // listBoxInner
            // 
            this.listBoxInner.Location = new System.Drawing.Point(510, 69);
            this.listBoxInner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxInner.Name = "listBoxInner";
            this.listBoxInner.Size = new System.Drawing.Size(490, 74);
            this.listBoxInner.StyleController = this.layoutControl2;
            this.listBoxInner.TabIndex = 5;
            this.listBoxInner.SelectedIndexChanged += new System.EventHandler(this.listBoxInner_SelectedIndexChanged);
            this.listBoxInner.Click += new System.EventHandler(this.listBoxInner_Click);
            // 
            // listBoxFront
            // 
            this.listBoxFront.Location = new System.Drawing.Point(24, 192);
            this.listBoxFront.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxFront.Name = "listBoxFront";
            this.listBoxFront.Size = new System.Drawing.Size(976, 63);
            this.listBoxFront.StyleController = this.layoutControl2;
            this.listBoxFront.TabIndex = 6;
            this.listBoxFront.SelectedIndexChanged += new System.EventHandler(this.listBoxFront_SelectedIndexChanged);
            this.listBoxFront.Click += new System.EventHandler(this.listBoxFront_Click);
            // 
            // listBoxOuter
            // 
            this.listBoxOuter.Location = new System.Drawing.Point(24, 69);
            this.listBoxOuter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxOuter.Name = "listBoxOuter";
            this.listBoxOuter.Size = new System.Drawing.Size(482, 74);
            this.listBoxOuter.StyleController = this.layoutControl2;
            this.listBoxOuter.TabIndex = 4;
            this.listBoxOuter.SelectedIndexChanged += new System.EventHandler(this.listBoxOuter_SelectedIndexChanged);
            this.listBoxOuter.Click += new System.EventHandler(this.listBoxOuter_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlItem13});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1024, 279);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1004, 123);
            this.layoutControlGroup2.Text = "";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.listBoxInner;
            this.layoutControlItem12.Location = new System.Drawing.Point(486, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(494, 78);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.listBoxOuter;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(486, 78);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 147);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1004, 112);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.listBoxFront;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(980, 67);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // tabPageVol
            // 
            this.tabPageVol.Controls.Add(this.listBoxVol);
            this.tabPageVol.Location = new System.Drawing.Point(4, 22);
            this.tabPageVol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageVol.Name = "tabPageVol";
            this.tabPageVol.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageVol.Size = new System.Drawing.Size(1024, 279);
            this.tabPageVol.TabIndex = 4;
            this.tabPageVol.Text = "";
            this.tabPageVol.UseVisualStyleBackColor = true;
            // 
            // listBoxVol
            // 
            this.listBoxVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxVol.Location = new System.Drawing.Point(3, 2);
            this.listBoxVol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listBoxVol.Name = "listBoxVol";
            this.listBoxVol.Size = new System.Drawing.Size(1018, 275);
            this.listBoxVol.TabIndex = 0;
            this.listBoxVol.SelectedIndexChanged += new System.EventHandler(this.listBoxVol_SelectedIndexChanged);
            this.listBoxVol.Click += new System.EventHandler(this.listBoxVol_Click);
            // 
            // tabPageLen
            // 
            this.tabPageLen.Controls.Add(this.listBoxLen);
            this.tabPageLen.ForeColor = System.Drawing.Color.Black;
            this.tabPageLen.Location = new System.Drawing.Point(4, 22);
            this.tabPageLen.Name = "tabPageLen";
            this.tabPageLen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLen.Size = new System.Drawing.Size(1024, 279);
            this.tabPageLen.TabIndex = 5;
            this.tabPageLen.Text = "";
            this.tabPageLen.ToolTipText = "";
            this.tabPageLen.UseVisualStyleBackColor = true;
            // 
            // listBoxLen
            // 
            this.listBoxLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLen.Location = new System.Drawing.Point(3, 3);
            this.listBoxLen.Name = "listBoxLen";
            this.listBoxLen.Size = new System.Drawing.Size(1018, 273);
            this.listBoxLen.TabIndex = 0;
            this.listBoxLen.SelectedIndexChanged += new System.EventHandler(this.listBoxLen_SelectedIndexChanged);
            this.listBoxLen.Click += new System.EventHandler(this.listBoxLen_Click);
            // 
            // tabFormula
            // 
            this.tabFormula.Controls.Add(this.layoutControl3);
            this.tabFormula.Location = new System.Drawing.Point(4, 22);
            this.tabFormula.Name = "tabFormula";
            this.tabFormula.Padding = new System.Windows.Forms.Padding(3);
            this.tabFormula.Size = new System.Drawing.Size(512, 279);
            this.tabFormula.TabIndex = 7;
            this.tabFormula.Text = "Formel";
            this.tabFormula.UseVisualStyleBackColor = true;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.butSearchProperties);
            this.layoutControl3.Controls.Add(this.comboREB);
            this.layoutControl3.Controls.Add(this.textEditDescrFromula);
            this.layoutControl3.Controls.Add(this.butNew);
            this.layoutControl3.Controls.Add(this.listBoxFormula);
            this.layoutControl3.Controls.Add(this.butEditFormula);
            this.layoutControl3.Controls.Add(this.butAddFormula);
            this.layoutControl3.Controls.Add(this.textEditFormula);
            this.layoutControl3.Controls.Add(this.comboVariables);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(3, 3);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup5;
            this.layoutControl3.Size = new System.Drawing.Size(506, 273);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // butNew
            // 
            this.butNew.Location = new System.Drawing.Point(12, 86);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(152, 22);
            this.butNew.StyleController = this.layoutControl3;
            this.butNew.TabIndex = 5;
            this.butNew.Text = "";
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // listBoxFormula
            // 
            this.listBoxFormula.Location = new System.Drawing.Point(12, 112);
            this.listBoxFormula.Name = "listBoxFormula";
            this.listBoxFormula.Size = new System.Drawing.Size(482, 149);
            this.listBoxFormula.StyleController = this.layoutControl3;
            this.listBoxFormula.TabIndex = 8;
            this.listBoxFormula.SelectedIndexChanged += new System.EventHandler(this.listBoxFormula_SelectedIndexChanged);
            this.listBoxFormula.Click += new System.EventHandler(this.listBoxFormula_Click);
            // 
            // butEditFormula
            // 
            this.butEditFormula.Location = new System.Drawing.Point(324, 86);
            this.butEditFormula.Name = "butEditFormula";
            this.butEditFormula.Size = new System.Drawing.Size(170, 22);
            this.butEditFormula.StyleController = this.layoutControl3;
            this.butEditFormula.TabIndex = 7;
            this.butEditFormula.Text = "";
            this.butEditFormula.Click += new System.EventHandler(this.butEditFormula_Click);
            // 
            // butAddFormula
            // 
            this.butAddFormula.Location = new System.Drawing.Point(168, 86);
            this.butAddFormula.Name = "butAddFormula";
            this.butAddFormula.Size = new System.Drawing.Size(152, 22);
            this.butAddFormula.StyleController = this.layoutControl3;
            this.butAddFormula.TabIndex = 6;
            this.butAddFormula.Text = "";
            this.butAddFormula.Click += new System.EventHandler(this.butAddFormula_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem4});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(506, 273);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.butAddFormula;
            this.layoutControlItem25.Location = new System.Drawing.Point(156, 74);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(156, 26);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.butEditFormula;
            this.layoutControlItem26.Location = new System.Drawing.Point(312, 74);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(174, 26);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.listBoxFormula;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(486, 153);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.butNew;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(156, 26);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlGroup4,
            this.layoutControlItem32,
            this.layoutControlItem14,
            this.layoutControlItem5,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1056, 531);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tabControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(524, 309);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.butCancel;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(261, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem31,
            this.layoutControlItem10,
            this.layoutControlItem21,
            this.layoutControlItem17,
            this.layoutControlItem16,
            this.layoutControlItem15});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(524, 101);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Text = "";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.butEdit;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(109, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.butDel;
            this.layoutControlItem16.Location = new System.Drawing.Point(109, 48);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.butPlus;
            this.layoutControlItem15.Location = new System.Drawing.Point(226, 48);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(290, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.butOverView;
            this.layoutControlItem32.Location = new System.Drawing.Point(261, 485);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butDelPosition;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 459);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(524, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 101);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(524, 25);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // butSearchProperties
            // 
            this.butSearchProperties.Location = new System.Drawing.Point(460, 60);
            this.butSearchProperties.Name = "butSearchProperties";
            this.butSearchProperties.Size = new System.Drawing.Size(34, 22);
            this.butSearchProperties.StyleController = this.layoutControl3;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.butSearchProperties.SuperTip = superToolTip1;
            this.butSearchProperties.TabIndex = 9;
            this.butSearchProperties.Text = "";
            this.butSearchProperties.Click += new System.EventHandler(this.butSearchProperties_Click);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butSearchProperties;
            this.layoutControlItem4.Location = new System.Drawing.Point(448, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(38, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // checkEditGroups
            // 
            this.checkEditGroups.Location = new System.Drawing.Point(390, 60);
            this.checkEditGroups.Name = "checkEditGroups";
            this.checkEditGroups.Properties.Caption = "";
            this.checkEditGroups.Size = new System.Drawing.Size(138, 20);
            this.checkEditGroups.StyleController = this.layoutControl1;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.checkEditGroups.SuperTip = superToolTip2;
            this.checkEditGroups.TabIndex = 21;
            // 
            // checkVOB
            // 
            this.checkVOB.Location = new System.Drawing.Point(16, 60);
            this.checkVOB.Name = "checkVOB";
            this.checkVOB.Properties.Caption = "";
            this.checkVOB.Size = new System.Drawing.Size(222, 20);
            this.checkVOB.StyleController = this.layoutControl1;
            this.checkVOB.TabIndex = 18;
            // 
            // textEditDescr
            // 
            this.textEditDescr.Location = new System.Drawing.Point(330, 36);
            this.textEditDescr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditDescr.Name = "textEditDescr";
            this.textEditDescr.Size = new System.Drawing.Size(198, 20);
            this.textEditDescr.StyleController = this.layoutControl1;
            this.textEditDescr.TabIndex = 16;
            // 
            // checkF91
            // 
            this.checkF91.Location = new System.Drawing.Point(242, 60);
            this.checkF91.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkF91.Name = "checkF91";
            this.checkF91.Properties.Caption = "";
            this.checkF91.Size = new System.Drawing.Size(144, 20);
            this.checkF91.StyleController = this.layoutControl1;
            this.checkF91.TabIndex = 12;
            // 
            // comboBoxRules
            // 
            this.comboBoxRules.Location = new System.Drawing.Point(100, 138);
            this.comboBoxRules.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxRules.Name = "comboBoxRules";
            this.comboBoxRules.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxRules.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxRules.Size = new System.Drawing.Size(432, 20);
            this.comboBoxRules.StyleController = this.layoutControl1;
            this.comboBoxRules.TabIndex = 6;
            this.comboBoxRules.SelectedIndexChanged += new System.EventHandler(this.comboBoxRules_SelectedIndexChanged);
            // 
            // checkProjction
            // 
            this.checkProjction.Location = new System.Drawing.Point(12, 12);
            this.checkProjction.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkProjction.Name = "checkProjction";
            this.checkProjction.Properties.Caption = "";
            this.checkProjction.Size = new System.Drawing.Size(1000, 20);
            this.checkProjction.StyleController = this.layoutControl2;
            this.checkProjction.TabIndex = 3;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkProjction;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(1004, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // comboREB
            // 
            this.comboREB.Location = new System.Drawing.Point(400, 36);
            this.comboREB.Name = "comboREB";
            this.comboREB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboREB.Size = new System.Drawing.Size(94, 20);
            this.comboREB.StyleController = this.layoutControl3;
            toolTipTitleItem1.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipTitleItem1);
            this.comboREB.SuperTip = superToolTip3;
            this.comboREB.TabIndex = 3;
            // 
            // textEditDescrFromula
            // 
            this.textEditDescrFromula.Location = new System.Drawing.Point(88, 36);
            this.textEditDescrFromula.Name = "textEditDescrFromula";
            this.textEditDescrFromula.Size = new System.Drawing.Size(232, 20);
            this.textEditDescrFromula.StyleController = this.layoutControl3;
            this.textEditDescrFromula.TabIndex = 2;
            // 
            // textEditFormula
            // 
            this.textEditFormula.Location = new System.Drawing.Point(88, 60);
            this.textEditFormula.Name = "textEditFormula";
            this.textEditFormula.Size = new System.Drawing.Size(368, 20);
            this.textEditFormula.StyleController = this.layoutControl3;
            toolTipTitleItem2.Text = "";
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipTitleItem2);
            superToolTip4.Items.Add(toolTipItem4);
            this.textEditFormula.SuperTip = superToolTip4;
            this.textEditFormula.TabIndex = 4;
            // 
            // comboVariables
            // 
            this.comboVariables.Location = new System.Drawing.Point(88, 12);
            this.comboVariables.Name = "comboVariables";
            this.comboVariables.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVariables.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboVariables.Size = new System.Drawing.Size(406, 20);
            this.comboVariables.StyleController = this.layoutControl3;
            this.comboVariables.TabIndex = 0;
            this.comboVariables.SelectedIndexChanged += new System.EventHandler(this.comboVariables_SelectedIndexChanged);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.comboVariables;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(486, 24);
            this.layoutControlItem23.Text = "";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEditFormula;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(448, 26);
            this.layoutControlItem24.Text = "";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textEditDescrFromula;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(312, 24);
            this.layoutControlItem29.Text = "";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.comboREB;
            this.layoutControlItem30.Location = new System.Drawing.Point(312, 24);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(174, 24);
            this.layoutControlItem30.Text = "";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(64, 13);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(104, 36);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(134, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(226, 24);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkF91;
            this.layoutControlItem3.Location = new System.Drawing.Point(226, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(148, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.checkEditGroups;
            this.layoutControlItem31.Location = new System.Drawing.Point(374, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(142, 24);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEditDescr;
            this.layoutControlItem10.Location = new System.Drawing.Point(226, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(290, 24);
            this.layoutControlItem10.Text = "";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.checkVOB;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(226, 24);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboBoxRules;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(524, 24);
            this.layoutControlItem14.Text = "";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(76, 13);
            // 
            // xctrlSelectPosition1
            // 
            this.xctrlSelectPosition1.AllowItemDrag = false;
            this.xctrlSelectPosition1.AllowItemDrop = false;
            this.xctrlSelectPosition1.CloseButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple;
            this.xctrlSelectPosition1.ConfirmButtonImage = ((System.Drawing.Image)(resources.GetObject("xctrlSelectPosition1.ConfirmButtonImage")));
            this.xctrlSelectPosition1.ConfirmButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple;
            this.xctrlSelectPosition1.DataShowMode = talneRa.xctrlSelectPosition.DataControlTypes.Grid;
            this.xctrlSelectPosition1.Location = new System.Drawing.Point(536, 12);
            this.xctrlSelectPosition1.MultiSelect = false;
            this.xctrlSelectPosition1.Name = "xctrlSelectPosition1";
            this.xctrlSelectPosition1.ShowLongTextToolTip = false;
            this.xctrlSelectPosition1.Size = new System.Drawing.Size(508, 507);
            this.xctrlSelectPosition1.TabIndex = 3;
            this.xctrlSelectPosition1.SelectionConfirmed += new talneRa.xctrlItemGrid.ItemEventHandler(this.xctrlSelectPosition1_PositionChosen);
            this.xctrlSelectPosition1.SelectionClosed += new System.EventHandler(this.xctrlSelectPosition1_SelectionClosed);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.xctrlSelectPosition1;
            this.layoutControlItem20.Location = new System.Drawing.Point(524, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(512, 511);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // xCtrlQtoRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xCtrlQtoRules";
            this.Size = new System.Drawing.Size(1056, 531);
            this.Load += new System.EventHandler(this.xCtrlQtoRules_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxCount)).EndInit();
            this.tabTopArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTop)).EndInit();
            this.midArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMidArea)).EndInit();
            this.tabBottomArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBottom)).EndInit();
            this.tabSideAreea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxInner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxOuter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.tabPageVol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVol)).EndInit();
            this.tabPageLen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxLen)).EndInit();
            this.tabFormula.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVOB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkF91.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRules.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkProjction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboREB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescrFromula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVariables.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCount;
        private System.Windows.Forms.TabPage tabTopArea;
        private System.Windows.Forms.TabPage tabSideAreea;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ListBoxControl listBoxFront;
        private DevExpress.XtraEditors.ListBoxControl listBoxOuter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.TabPage tabBottomArea;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton butEdit;
        private DevExpress.XtraEditors.SimpleButton butDel;
        private DevExpress.XtraEditors.SimpleButton butPlus;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxRules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private talneRa.xctrlSelectPosition xctrlSelectPosition1;
        private DevExpress.XtraEditors.ListBoxControl listBoxCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ListBoxControl listBoxTop;
        private DevExpress.XtraEditors.ListBoxControl listBoxInner;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.ListBoxControl listBoxBottom;
        private DevExpress.XtraEditors.CheckEdit checkF91;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton butDelPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditDescr;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.TabPage tabPageVol;
        private DevExpress.XtraEditors.ListBoxControl listBoxVol;
        private DevExpress.XtraEditors.CheckEdit checkProjction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit checkVOB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private System.Windows.Forms.TabPage tabPageLen;
        private DevExpress.XtraEditors.ListBoxControl listBoxLen;
        private System.Windows.Forms.TabPage midArea;
        private DevExpress.XtraEditors.ListBoxControl listBoxMidArea;
        private System.Windows.Forms.TabPage tabFormula;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.ListBoxControl listBoxFormula;
        private DevExpress.XtraEditors.SimpleButton butEditFormula;
        private DevExpress.XtraEditors.SimpleButton butAddFormula;
        private DevExpress.XtraEditors.TextEdit textEditFormula;
        private DevExpress.XtraEditors.ComboBoxEdit comboVariables;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SimpleButton butNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit textEditDescrFromula;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.CheckEdit checkEditGroups;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.ComboBoxEdit comboREB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.SimpleButton butOverView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton butSearchProperties;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
