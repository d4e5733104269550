/*
 * Hosts a 2D graphic control with a text field below it and routes text from the graphic module
 * into that field. The constructor creates a LocalGraphicWindowInterface2D tied to this control.
 * InitLocalGraphicModule creates the module once and registers that interface on the module's main
 * data source, so the module's DrawUserText and ClearUserText calls reach DrawText and ClearText.
 * GetSource can only return a module after InitLocalGraphicModule has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorlaZa
{
	/// <summary>
	/// Local Graphic Control with embedded TextField and 2D GraphicControl
	/// </summary>
	public class xctrlGraphicView2D : DevExpress.XtraEditors.XtraUserControl
	{
        private graphicDataSourceModule graphicSourceModule;

        /// <summary>
        /// Each instance of the control has its own interface.
        /// Text from its module then goes to this view.
        /// </summary>
        private LocalGraphicWindowInterface2D LocalGraphicInterface;

        private System.ComponentModel.IContainer components;
        private graphicControl2D internalGraphicControl2D;
        private DevExpress.XtraEditors.MemoEdit memoEdit;

        public xctrlGraphicView2D()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            LocalGraphicInterface = new LocalGraphicWindowInterface2D();
            // The back reference is set here so that the interface's forwarding calls have a
            // target once a module holds it.
            LocalGraphicInterface.ViewWindow = this;
		}

        /// <remarks>
        /// Retrieve local graphic source module
        /// </remarks>
        public graphicDataSourceModule GetSource()
        {
            return graphicSourceModule;
        }

        /// <remarks>
        ///  Retrieve the graphic control
        /// </remarks>
        public graphicControl2D GetControl()
        {
            return internalGraphicControl2D;
        }

        /// <remarks>
        ///  Retrives the control's data view
        /// </remarks>
        public graphicDataView GetDataView()
        {
            return internalGraphicControl2D.GetDataView();
        }

        /// <remarks>
        /// Initializes the local Graphic Module
        /// </remarks>
        public graphicDataSourceModule InitLocalGraphicModule()
        {
            // The module is created and wired only on the first call; later calls return the same
            // instance.
            if (graphicSourceModule == null)
            {
                graphicSourceModule = internalGraphicControl2D.InitLocalGraphicModule();
                graphicSourceModule.MainDataSource.GraphicToUserInterface = LocalGraphicInterface;
            }

            return graphicSourceModule;
        }


        private void xctrlGraphicView2D_Load(object sender, EventArgs e)
        {

        }

        /// <remarks>
        /// Makes the TextField invisible
        /// </remarks>
        public void SetTextfieldInvisible()
        {
            memoEdit.Visible = false;

            // Fill docking lets the graphic take over the area the hidden field used.
            internalGraphicControl2D.Dock = DockStyle.Fill;

        }

        /// <remarks>
        /// Makes the TextField visible
        /// </remarks>
        public void SetTextfieldVisible()
        {
            memoEdit.Visible = true;

            // Undocking hands the graphic control back to the anchored layout set in
            // InitializeComponent.
            internalGraphicControl2D.Dock = DockStyle.None;

        }

        /// <summary>
        /// Writes data in the TextField
        /// </summary>
        public void DrawText(String text)
        {
            memoEdit.Text = text;

        }

        /// <summary>
        /// Clears the TextField
        /// </summary>
        public void ClearText()
        {
            memoEdit.Text = "";

        }

        /// <remarks>
        /// Clean up any resources being used.
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the graphic control is 851×426 at the top and the text field is 56 high
        /// at y 432, so the control's height of 488 is 432 + 56; the anchors keep the field on the
        /// bottom edge when resizing.
        /// </summary>
        private void InitializeComponent()
        {
            this.internalGraphicControl2D = new lorlaZa.graphicControl2D();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // internalGraphicControl2D
            // 
            this.internalGraphicControl2D.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.internalGraphicControl2D.Location = new System.Drawing.Point(0, 0);
            this.internalGraphicControl2D.Name = "internalGraphicControl2D";
            this.internalGraphicControl2D.Size = new System.Drawing.Size(851, 426);
            this.internalGraphicControl2D.TabIndex = 0;
            // 
            // memoEdit
            // 
            this.memoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit.Location = new System.Drawing.Point(0, 432);
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit.Properties.Appearance.Options.UseFont = true;
            this.memoEdit.Size = new System.Drawing.Size(848, 56);
            this.memoEdit.TabIndex = 1;
            // 
            // xctrlGraphicView2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEdit);
            this.Controls.Add(this.internalGraphicControl2D);
            this.Name = "xctrlGraphicView2D";
            this.Size = new System.Drawing.Size(851, 488);
            this.Load += new System.EventHandler(this.xctrlGraphicView2D_Load);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Adapter that forwards text requests from the graphic module to the owning view;
        /// ViewWindow must be set before either override is called.
        /// </summary>
        public class LocalGraphicWindowInterface2D : GraphicToUserInterfaceBaseClass
        {
            public xctrlGraphicView2D ViewWindow;

            public override void DrawUserText(string text)
            {
                ViewWindow.DrawText(text);
            }

            public override void ClearUserText()
            {
                ViewWindow.ClearText();
            }
        }
	}
}
