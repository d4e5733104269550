namespace lorsaTra.Common.DebugUI
{
    partial class xctrlDebuggingMainControl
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
            this.splitContainerControl_MAIN = new DevExpress.XtraEditors.SplitContainerControl();
            this.simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_RELOAD = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlDebuggingNavigation = new lorsaTra.Common.DebugUI.xctrlDebuggingNavigation();
            this.xctrlDebuggingEntryData = new lorsaTra.Common.DebugUI.xctrlDebuggingEntryData();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_MAIN)).BeginInit();
            this.splitContainerControl_MAIN.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl_MAIN
            // 
            this.splitContainerControl_MAIN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl_MAIN.Location = new System.Drawing.Point(3, 27);
            this.splitContainerControl_MAIN.Name = "splitContainerControl_MAIN";
            // 
            // splitContainerControl_MAIN.Panel1
            // 
            this.splitContainerControl_MAIN.Panel1.Controls.Add(this.xctrlDebuggingNavigation);
            this.splitContainerControl_MAIN.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_MAIN.Panel2
            // 
            this.splitContainerControl_MAIN.Panel2.Controls.Add(this.xctrlDebuggingEntryData);
            this.splitContainerControl_MAIN.Panel2.Text = "Panel2";
            this.splitContainerControl_MAIN.Size = new System.Drawing.Size(828, 444);
            this.splitContainerControl_MAIN.SplitterPosition = 178;
            this.splitContainerControl_MAIN.TabIndex = 0;
            this.splitContainerControl_MAIN.Text = "splitContainerControl1";
            // 
            // simpleButton_CLOSE
            // 
            this.simpleButton_CLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_CLOSE.Location = new System.Drawing.Point(718, 477);
            this.simpleButton_CLOSE.Name = "simpleButton_CLOSE";
            this.simpleButton_CLOSE.Size = new System.Drawing.Size(113, 23);
            this.simpleButton_CLOSE.TabIndex = 1;
            this.simpleButton_CLOSE.Text = "Schließen";
            this.simpleButton_CLOSE.Click += new System.EventHandler(this.simpleButton_CLOSE_Click);
            // 
            // simpleButton_RELOAD
            // 
            this.simpleButton_RELOAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_RELOAD.Location = new System.Drawing.Point(3, 477);
            this.simpleButton_RELOAD.Name = "simpleButton_RELOAD";
            this.simpleButton_RELOAD.Size = new System.Drawing.Size(113, 23);
            this.simpleButton_RELOAD.TabIndex = 2;
            this.simpleButton_RELOAD.Text = "Löschen";
            this.simpleButton_RELOAD.Click += new System.EventHandler(this.simpleButton_RELOAD_Click);
            // 
            // xctrlDebuggingNavigation
            // 
            this.xctrlDebuggingNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlDebuggingNavigation.Location = new System.Drawing.Point(0, 0);
            this.xctrlDebuggingNavigation.Name = "xctrlDebuggingNavigation";
            this.xctrlDebuggingNavigation.Size = new System.Drawing.Size(178, 444);
            this.xctrlDebuggingNavigation.TabIndex = 0;
            // 
            // xctrlDebuggingEntryData
            // 
            this.xctrlDebuggingEntryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlDebuggingEntryData.Location = new System.Drawing.Point(0, 0);
            this.xctrlDebuggingEntryData.Name = "xctrlDebuggingEntryData";
            this.xctrlDebuggingEntryData.Size = new System.Drawing.Size(645, 444);
            this.xctrlDebuggingEntryData.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(834, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(125, 20);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(125, 20);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // xctrlDebuggingMainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.simpleButton_RELOAD);
            this.Controls.Add(this.simpleButton_CLOSE);
            this.Controls.Add(this.splitContainerControl_MAIN);
            this.Name = "xctrlDebuggingMainControl";
            this.Size = new System.Drawing.Size(834, 503);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_MAIN)).EndInit();
            this.splitContainerControl_MAIN.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_MAIN;
        private xctrlDebuggingNavigation xctrlDebuggingNavigation;
        private xctrlDebuggingEntryData xctrlDebuggingEntryData;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CLOSE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_RELOAD;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

    }
}
