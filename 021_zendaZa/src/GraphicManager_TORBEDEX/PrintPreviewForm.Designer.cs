namespace GraphicManager_TORBEDEX
{
    partial class PrintPreviewForm
    {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
        this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
        this.comboBox_PrinterSelection = new System.Windows.Forms.ComboBox();
        this.comboBox_PagesizeSelection = new System.Windows.Forms.ComboBox();
        this.trackBar_PageZoom = new System.Windows.Forms.TrackBar();
        this.button_Print = new System.Windows.Forms.Button();
        this.comboBox_PageSelection = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.button_PrinterSettings = new System.Windows.Forms.Button();
        this.comboBox_PrintMode = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.comboBox_PrintSizeX = new System.Windows.Forms.ComboBox();
        this.button_ViewReset = new System.Windows.Forms.Button();
        this.label4 = new System.Windows.Forms.Label();
        this.comboBox_PrintSizeY = new System.Windows.Forms.ComboBox();
        this.button_Close = new System.Windows.Forms.Button();
        this.button_Settings = new System.Windows.Forms.Button();
        this.button_Refresh = new System.Windows.Forms.Button();
        this.textBox_PrintSizeX = new System.Windows.Forms.TextBox();
        this.textBox_PrintSizeY = new System.Windows.Forms.TextBox();
        this.radioButton_SizeFix = new System.Windows.Forms.RadioButton();
        this.radioButton_SizeFree = new System.Windows.Forms.RadioButton();
        this.panel_State = new System.Windows.Forms.Panel();
        this.textBox_State = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.textBox_Rollenbreite = new System.Windows.Forms.TextBox();
        this.textBox_Rollenlaenge = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.button_MOVE_LEFT = new System.Windows.Forms.Button();
        this.button_MOVE_RIGHT = new System.Windows.Forms.Button();
        this.button_MOVE_UP = new System.Windows.Forms.Button();
        this.button_MOVE_RESET = new System.Windows.Forms.Button();
        this.button_MOVE_DOWN = new System.Windows.Forms.Button();
        this.label9 = new System.Windows.Forms.Label();
        this.textBox_ROTATION = new System.Windows.Forms.TextBox();
        this.textBox_Rollenlaenge_MAX = new System.Windows.Forms.TextBox();
        this.label10 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.trackBar_PageZoom)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.panel_State.SuspendLayout();
        this.SuspendLayout();
        // 
        // printPreviewControl
        // 
        this.printPreviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.printPreviewControl.Location = new System.Drawing.Point(12, 12);
        this.printPreviewControl.Name = "";
        this.printPreviewControl.Size = new System.Drawing.Size(558, 575);
        this.printPreviewControl.TabIndex = 0;
        this.printPreviewControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl_MouseDown);
        this.printPreviewControl.MouseLeave += new System.EventHandler(this.printPreviewControl_MouseLeave);
        this.printPreviewControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl_MouseMove);
        this.printPreviewControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl_MouseUp);
        this.printPreviewControl.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl_MouseWheelControl);
        this.printPreviewControl.Validated += new System.EventHandler(this.printPreviewControl_Validated);
        // 
        // comboBox_PrinterSelection
        // 
        this.comboBox_PrinterSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PrinterSelection.FormattingEnabled = true;
        this.comboBox_PrinterSelection.Location = new System.Drawing.Point(6, 19);
        this.comboBox_PrinterSelection.Name = "";
        this.comboBox_PrinterSelection.Size = new System.Drawing.Size(288, 21);
        this.comboBox_PrinterSelection.TabIndex = 1;
        this.comboBox_PrinterSelection.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterSelection_SelectedIndexChanged);
        // 
        // comboBox_PagesizeSelection
        // 
        this.comboBox_PagesizeSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PagesizeSelection.FormattingEnabled = true;
        this.comboBox_PagesizeSelection.Location = new System.Drawing.Point(6, 46);
        this.comboBox_PagesizeSelection.Name = "";
        this.comboBox_PagesizeSelection.Size = new System.Drawing.Size(288, 21);
        this.comboBox_PagesizeSelection.TabIndex = 2;
        this.comboBox_PagesizeSelection.SelectedIndexChanged += new System.EventHandler(this.comboBox_PagesizeSelection_SelectedIndexChanged);
        // 
        // trackBar_PageZoom
        // 
        this.trackBar_PageZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.trackBar_PageZoom.Location = new System.Drawing.Point(12, 609);
        this.trackBar_PageZoom.Name = "";
        this.trackBar_PageZoom.Size = new System.Drawing.Size(188, 45);
        this.trackBar_PageZoom.TabIndex = 3;
        this.trackBar_PageZoom.Scroll += new System.EventHandler(this.trackBar_PageZoom_Scroll);
        this.trackBar_PageZoom.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl_MouseWheelSlider);
        // 
        // button_Print
        // 
        this.button_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Print.Location = new System.Drawing.Point(580, 631);
        this.button_Print.Name = "";
        this.button_Print.Size = new System.Drawing.Size(94, 23);
        this.button_Print.TabIndex = 4;
        this.button_Print.Text = "";
        this.button_Print.UseVisualStyleBackColor = true;
        this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
        // 
        // comboBox_PageSelection
        // 
        this.comboBox_PageSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PageSelection.Enabled = false;
        this.comboBox_PageSelection.FormattingEnabled = true;
        this.comboBox_PageSelection.Location = new System.Drawing.Point(582, 146);
        this.comboBox_PageSelection.Name = "";
        this.comboBox_PageSelection.Size = new System.Drawing.Size(298, 21);
        this.comboBox_PageSelection.TabIndex = 6;
        this.comboBox_PageSelection.SelectedIndexChanged += new System.EventHandler(this.comboBox_PageSelection_SelectedIndexChanged);
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(579, 130);
        this.label1.Name = "";
        this.label1.Size = new System.Drawing.Size(117, 13);
        this.label1.TabIndex = 7;
        this.label1.Text = "";
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox1.Controls.Add(this.button_PrinterSettings);
        this.groupBox1.Controls.Add(this.comboBox_PagesizeSelection);
        this.groupBox1.Controls.Add(this.comboBox_PrinterSelection);
        this.groupBox1.Location = new System.Drawing.Point(580, 12);
        this.groupBox1.Name = "";
        this.groupBox1.Size = new System.Drawing.Size(300, 103);
        this.groupBox1.TabIndex = 8;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "";
        // 
        // button_PrinterSettings
        // 
        this.button_PrinterSettings.Location = new System.Drawing.Point(6, 73);
        this.button_PrinterSettings.Name = "";
        this.button_PrinterSettings.Size = new System.Drawing.Size(84, 23);
        this.button_PrinterSettings.TabIndex = 3;
        this.button_PrinterSettings.Text = "";
        this.button_PrinterSettings.UseVisualStyleBackColor = true;
        this.button_PrinterSettings.Click += new System.EventHandler(this.button_PrinterSettings_Click);
        // 
        // comboBox_PrintMode
        // 
        this.comboBox_PrintMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PrintMode.Enabled = false;
        this.comboBox_PrintMode.FormattingEnabled = true;
        this.comboBox_PrintMode.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
        this.comboBox_PrintMode.Location = new System.Drawing.Point(580, 186);
        this.comboBox_PrintMode.Name = "";
        this.comboBox_PrintMode.Size = new System.Drawing.Size(300, 21);
        this.comboBox_PrintMode.TabIndex = 9;
        this.comboBox_PrintMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrintMode_SelectedIndexChanged);
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(577, 170);
        this.label2.Name = "";
        this.label2.Size = new System.Drawing.Size(70, 13);
        this.label2.TabIndex = 10;
        this.label2.Text = "";
        // 
        // label3
        // 
        this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(579, 330);
        this.label3.Name = "";
        this.label3.Size = new System.Drawing.Size(93, 13);
        this.label3.TabIndex = 12;
        this.label3.Text = "";
        // 
        // comboBox_PrintSizeX
        // 
        this.comboBox_PrintSizeX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PrintSizeX.FormattingEnabled = true;
        this.comboBox_PrintSizeX.Location = new System.Drawing.Point(582, 346);
        this.comboBox_PrintSizeX.Name = "";
        this.comboBox_PrintSizeX.Size = new System.Drawing.Size(134, 21);
        this.comboBox_PrintSizeX.TabIndex = 11;
        this.comboBox_PrintSizeX.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrintSize_SelectedIndexChanged);
        // 
        // button_ViewReset
        // 
        this.button_ViewReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_ViewReset.Location = new System.Drawing.Point(486, 631);
        this.button_ViewReset.Name = "";
        this.button_ViewReset.Size = new System.Drawing.Size(75, 23);
        this.button_ViewReset.TabIndex = 13;
        this.button_ViewReset.Text = "";
        this.button_ViewReset.UseVisualStyleBackColor = true;
        this.button_ViewReset.Visible = false;
        this.button_ViewReset.Click += new System.EventHandler(this.button_ViewReset_Click);
        // 
        // label4
        // 
        this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(579, 370);
        this.label4.Name = "";
        this.label4.Size = new System.Drawing.Size(92, 13);
        this.label4.TabIndex = 15;
        this.label4.Text = "";
        // 
        // comboBox_PrintSizeY
        // 
        this.comboBox_PrintSizeY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.comboBox_PrintSizeY.FormattingEnabled = true;
        this.comboBox_PrintSizeY.Location = new System.Drawing.Point(582, 386);
        this.comboBox_PrintSizeY.Name = "";
        this.comboBox_PrintSizeY.Size = new System.Drawing.Size(134, 21);
        this.comboBox_PrintSizeY.TabIndex = 14;
        this.comboBox_PrintSizeY.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrintSize_SelectedIndexChanged);
        // 
        // button_Close
        // 
        this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Close.Location = new System.Drawing.Point(793, 631);
        this.button_Close.Name = "";
        this.button_Close.Size = new System.Drawing.Size(87, 23);
        this.button_Close.TabIndex = 16;
        this.button_Close.Text = "";
        this.button_Close.UseVisualStyleBackColor = true;
        this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
        // 
        // button_Settings
        // 
        this.button_Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Settings.Location = new System.Drawing.Point(742, 436);
        this.button_Settings.Name = "";
        this.button_Settings.Size = new System.Drawing.Size(140, 23);
        this.button_Settings.TabIndex = 17;
        this.button_Settings.Text = "";
        this.button_Settings.UseVisualStyleBackColor = true;
        this.button_Settings.Click += new System.EventHandler(this.button_Settings_Click);
        // 
        // button_Refresh
        // 
        this.button_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Refresh.Location = new System.Drawing.Point(582, 436);
        this.button_Refresh.Name = "";
        this.button_Refresh.Size = new System.Drawing.Size(134, 23);
        this.button_Refresh.TabIndex = 18;
        this.button_Refresh.Text = "";
        this.button_Refresh.UseVisualStyleBackColor = true;
        this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
        // 
        // textBox_PrintSizeX
        // 
        this.textBox_PrintSizeX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox_PrintSizeX.Location = new System.Drawing.Point(761, 346);
        this.textBox_PrintSizeX.Name = "";
        this.textBox_PrintSizeX.Size = new System.Drawing.Size(121, 20);
        this.textBox_PrintSizeX.TabIndex = 19;
        this.textBox_PrintSizeX.TextChanged += new System.EventHandler(this.textBox_PrintSizeX_TextChanged);
        // 
        // textBox_PrintSizeY
        // 
        this.textBox_PrintSizeY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox_PrintSizeY.Location = new System.Drawing.Point(761, 386);
        this.textBox_PrintSizeY.Name = "";
        this.textBox_PrintSizeY.Size = new System.Drawing.Size(121, 20);
        this.textBox_PrintSizeY.TabIndex = 20;
        this.textBox_PrintSizeY.TextChanged += new System.EventHandler(this.textBox_PrintSizeY_TextChanged);
        // 
        // radioButton_SizeFix
        // 
        this.radioButton_SizeFix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton_SizeFix.AutoSize = true;
        this.radioButton_SizeFix.Location = new System.Drawing.Point(582, 413);
        this.radioButton_SizeFix.Name = "";
        this.radioButton_SizeFix.Size = new System.Drawing.Size(131, 17);
        this.radioButton_SizeFix.TabIndex = 21;
        this.radioButton_SizeFix.TabStop = true;
        this.radioButton_SizeFix.Text = "";
        this.radioButton_SizeFix.UseVisualStyleBackColor = true;
        this.radioButton_SizeFix.CheckedChanged += new System.EventHandler(this.radioButton_SizeFix_CheckedChanged);
        // 
        // radioButton_SizeFree
        // 
        this.radioButton_SizeFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton_SizeFree.AutoSize = true;
        this.radioButton_SizeFree.Location = new System.Drawing.Point(744, 413);
        this.radioButton_SizeFree.Name = "";
        this.radioButton_SizeFree.Size = new System.Drawing.Size(128, 17);
        this.radioButton_SizeFree.TabIndex = 22;
        this.radioButton_SizeFree.TabStop = true;
        this.radioButton_SizeFree.Text = "";
        this.radioButton_SizeFree.UseVisualStyleBackColor = true;
        this.radioButton_SizeFree.CheckedChanged += new System.EventHandler(this.radioButton_SizeFree_CheckedChanged);
        // 
        // panel_State
        // 
        this.panel_State.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.panel_State.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel_State.Controls.Add(this.textBox_State);
        this.panel_State.Location = new System.Drawing.Point(580, 508);
        this.panel_State.Name = "";
        this.panel_State.Size = new System.Drawing.Size(300, 100);
        this.panel_State.TabIndex = 23;
        // 
        // textBox_State
        // 
        this.textBox_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.textBox_State.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textBox_State.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBox_State.Location = new System.Drawing.Point(0, 0);
        this.textBox_State.Multiline = true;
        this.textBox_State.Name = "";
        this.textBox_State.ReadOnly = true;
        this.textBox_State.Size = new System.Drawing.Size(296, 96);
        this.textBox_State.TabIndex = 24;
        // 
        // label5
        // 
        this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(577, 220);
        this.label5.Name = "";
        this.label5.Size = new System.Drawing.Size(142, 13);
        this.label5.TabIndex = 24;
        this.label5.Text = "";
        // 
        // textBox_Rollenbreite
        // 
        this.textBox_Rollenbreite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox_Rollenbreite.Location = new System.Drawing.Point(719, 217);
        this.textBox_Rollenbreite.Name = "";
        this.textBox_Rollenbreite.Size = new System.Drawing.Size(69, 20);
        this.textBox_Rollenbreite.TabIndex = 25;
        this.textBox_Rollenbreite.Text = "1400";
        this.textBox_Rollenbreite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // textBox_Rollenlaenge
        // 
        this.textBox_Rollenlaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox_Rollenlaenge.Enabled = false;
        this.textBox_Rollenlaenge.Location = new System.Drawing.Point(719, 269);
        this.textBox_Rollenlaenge.Name = "";
        this.textBox_Rollenlaenge.Size = new System.Drawing.Size(69, 20);
        this.textBox_Rollenlaenge.TabIndex = 27;
        this.textBox_Rollenlaenge.Text = "";
        this.textBox_Rollenlaenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(577, 272);
        this.label6.Name = "";
        this.label6.Size = new System.Drawing.Size(97, 13);
        this.label6.TabIndex = 26;
        this.label6.Text = "";
        // 
        // label7
        // 
        this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(733, 349);
        this.label7.Name = "";
        this.label7.Size = new System.Drawing.Size(22, 13);
        this.label7.TabIndex = 28;
        this.label7.Text = "";
        // 
        // label8
        // 
        this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label8.Location = new System.Drawing.Point(733, 389);
        this.label8.Name = "";
        this.label8.Size = new System.Drawing.Size(22, 13);
        this.label8.TabIndex = 29;
        this.label8.Text = "";
        // 
        // button_MOVE_LEFT
        // 
        this.button_MOVE_LEFT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_MOVE_LEFT.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.button_MOVE_LEFT.Location = new System.Drawing.Point(208, 615);
        this.button_MOVE_LEFT.Name = "";
        this.button_MOVE_LEFT.Size = new System.Drawing.Size(23, 23);
        this.button_MOVE_LEFT.TabIndex = 30;
        this.button_MOVE_LEFT.Text = "";
        this.button_MOVE_LEFT.UseVisualStyleBackColor = true;
        this.button_MOVE_LEFT.Click += new System.EventHandler(this.button_MOVE_LEFT_Click);
        // 
        // button_MOVE_RIGHT
        // 
        this.button_MOVE_RIGHT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_MOVE_RIGHT.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.button_MOVE_RIGHT.Location = new System.Drawing.Point(254, 615);
        this.button_MOVE_RIGHT.Name = "";
        this.button_MOVE_RIGHT.Size = new System.Drawing.Size(23, 23);
        this.button_MOVE_RIGHT.TabIndex = 31;
        this.button_MOVE_RIGHT.Text = "";
        this.button_MOVE_RIGHT.UseVisualStyleBackColor = true;
        this.button_MOVE_RIGHT.Click += new System.EventHandler(this.button_MOVE_RIGHT_Click);
        // 
        // button_MOVE_UP
        // 
        this.button_MOVE_UP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_MOVE_UP.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.button_MOVE_UP.Location = new System.Drawing.Point(231, 593);
        this.button_MOVE_UP.Name = "";
        this.button_MOVE_UP.Size = new System.Drawing.Size(23, 23);
        this.button_MOVE_UP.TabIndex = 32;
        this.button_MOVE_UP.Text = "";
        this.button_MOVE_UP.UseVisualStyleBackColor = true;
        this.button_MOVE_UP.Click += new System.EventHandler(this.button_MOVE_UP_Click);
        // 
        // button_MOVE_RESET
        // 
        this.button_MOVE_RESET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_MOVE_RESET.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.button_MOVE_RESET.Location = new System.Drawing.Point(231, 615);
        this.button_MOVE_RESET.Name = "";
        this.button_MOVE_RESET.Size = new System.Drawing.Size(23, 23);
        this.button_MOVE_RESET.TabIndex = 33;
        this.button_MOVE_RESET.Text = "";
        this.button_MOVE_RESET.UseVisualStyleBackColor = true;
        this.button_MOVE_RESET.Click += new System.EventHandler(this.button_MOVE_RESET_Click);
        // 
        // button_MOVE_DOWN
        // 
        this.button_MOVE_DOWN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.button_MOVE_DOWN.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.button_MOVE_DOWN.Location = new System.Drawing.Point(231, 637);
        this.button_MOVE_DOWN.Name = "";
        this.button_MOVE_DOWN.Size = new System.Drawing.Size(23, 23);
        this.button_MOVE_DOWN.TabIndex = 34;
        this.button_MOVE_DOWN.Text = "";
        this.button_MOVE_DOWN.UseVisualStyleBackColor = true;
        this.button_MOVE_DOWN.Click += new System.EventHandler(this.button_MOVE_DOWN_Click);
        // 
        // label9
        // 
        this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(312, 597);
        this.label9.Name = "";
        this.label9.Size = new System.Drawing.Size(0, 13);
        this.label9.TabIndex = 35;
        this.label9.Visible = false;
        // 
        // textBox_ROTATION
        // 
        this.textBox_ROTATION.Location = new System.Drawing.Point(315, 615);
        this.textBox_ROTATION.Name = "";
        this.textBox_ROTATION.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.textBox_ROTATION.Size = new System.Drawing.Size(100, 20);
        this.textBox_ROTATION.TabIndex = 36;
        this.textBox_ROTATION.Visible = false;
        this.textBox_ROTATION.Leave += new System.EventHandler(this.textBox_ROTATION_Leave);
        // 
        // textBox_Rollenlaenge_MAX
        // 
        this.textBox_Rollenlaenge_MAX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox_Rollenlaenge_MAX.Location = new System.Drawing.Point(719, 243);
        this.textBox_Rollenlaenge_MAX.Name = "";
        this.textBox_Rollenlaenge_MAX.Size = new System.Drawing.Size(69, 20);
        this.textBox_Rollenlaenge_MAX.TabIndex = 38;
        this.textBox_Rollenlaenge_MAX.Text = "";
        this.textBox_Rollenlaenge_MAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.textBox_Rollenlaenge_MAX.TextChanged += new System.EventHandler(this.textBox_Rollenlaenge_MAX_TextChanged);
        // 
        // label10
        // 
        this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(577, 246);
        this.label10.Name = "";
        this.label10.Size = new System.Drawing.Size(106, 13);
        this.label10.TabIndex = 37;
        this.label10.Text = "";
        // 
        // PrintPreviewForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(892, 666);
        this.Controls.Add(this.textBox_Rollenlaenge_MAX);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.textBox_ROTATION);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.button_MOVE_DOWN);
        this.Controls.Add(this.button_MOVE_RESET);
        this.Controls.Add(this.button_MOVE_UP);
        this.Controls.Add(this.button_MOVE_RIGHT);
        this.Controls.Add(this.button_MOVE_LEFT);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.textBox_Rollenlaenge);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.textBox_Rollenbreite);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.panel_State);
        this.Controls.Add(this.radioButton_SizeFree);
        this.Controls.Add(this.radioButton_SizeFix);
        this.Controls.Add(this.textBox_PrintSizeY);
        this.Controls.Add(this.textBox_PrintSizeX);
        this.Controls.Add(this.button_Refresh);
        this.Controls.Add(this.button_Settings);
        this.Controls.Add(this.button_Close);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.comboBox_PrintSizeY);
        this.Controls.Add(this.button_ViewReset);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.comboBox_PrintSizeX);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.comboBox_PrintMode);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.comboBox_PageSelection);
        this.Controls.Add(this.button_Print);
        this.Controls.Add(this.trackBar_PageZoom);
        this.Controls.Add(this.printPreviewControl);
        this.Controls.Add(this.groupBox1);
        this.Name = "";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "";
        this.TopMost = true;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPreviewForm_FormClosing);
        this.Load += new System.EventHandler(this.PrintPreviewForm_Load);
        this.SizeChanged += new System.EventHandler(this.PrintPreviewForm_SizeChanged);
        ((System.ComponentModel.ISupportInitialize)(this.trackBar_PageZoom)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.panel_State.ResumeLayout(false);
        this.panel_State.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
      }

      private System.Windows.Forms.PrintPreviewControl printPreviewControl;
      private System.Windows.Forms.ComboBox comboBox_PrinterSelection;
      private System.Windows.Forms.ComboBox comboBox_PagesizeSelection;
      private System.Windows.Forms.TrackBar trackBar_PageZoom;
      private System.Windows.Forms.Button button_Print;
      private System.Windows.Forms.ComboBox comboBox_PageSelection;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.ComboBox comboBox_PrintMode;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBox_PrintSizeX;
      private System.Windows.Forms.Button button_ViewReset;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ComboBox comboBox_PrintSizeY;
      private System.Windows.Forms.Button button_Close;
      private System.Windows.Forms.Button button_Settings;
      private System.Windows.Forms.Button button_Refresh;
      private System.Windows.Forms.Button button_PrinterSettings;
      private System.Windows.Forms.TextBox textBox_PrintSizeX;
      private System.Windows.Forms.TextBox textBox_PrintSizeY;
      private System.Windows.Forms.RadioButton radioButton_SizeFix;
      private System.Windows.Forms.RadioButton radioButton_SizeFree;
      private System.Windows.Forms.Panel panel_State;
      private System.Windows.Forms.TextBox textBox_State;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox textBox_Rollenbreite;
      private System.Windows.Forms.TextBox textBox_Rollenlaenge;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Button button_MOVE_LEFT;
      private System.Windows.Forms.Button button_MOVE_RIGHT;
      private System.Windows.Forms.Button button_MOVE_UP;
      private System.Windows.Forms.Button button_MOVE_RESET;
      private System.Windows.Forms.Button button_MOVE_DOWN;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.TextBox textBox_ROTATION;
      private System.Windows.Forms.TextBox textBox_Rollenlaenge_MAX;
      private System.Windows.Forms.Label label10;
    }
}
