/*
 * A WinForms user control that hosts one property grid docked to fill its whole area, keeps the
 * property object it is given and passes that object on to the grid, which callers can also reach
 * directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlBasisObjectInformation : DevExpress.XtraEditors.XtraUserControl
    {
        solsaBex.isl_interface_property PropertyObject;
        private System.ComponentModel.IContainer components;
        private xctrlPropertyGrid xctrlPropertyGrid;
        public xctrlBasisObjectInformation()
        {
            InitializeComponent();
        }
        public void SetPropertyObject(solsaBex.isl_interface_property propobj)
        {
            this.PropertyObject = propobj;
            this.xctrlPropertyGrid.SetPropertyObject(propobj, true, false, null);
        }
        public xctrlPropertyGrid GetPropertyGrid()
        {
            return this.xctrlPropertyGrid;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the grid is in Controls, so the base
            // call disposes it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.xctrlPropertyGrid = new xctrlPropertyGrid();
            this.SuspendLayout();
            // 
            // xctrlPropertyGrid
            // 
            this.xctrlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.xctrlPropertyGrid.Margin = new System.Windows.Forms.Padding(0);
            this.xctrlPropertyGrid.Name = "xctrlPropertyGrid";
            this.xctrlPropertyGrid.Size = new System.Drawing.Size(308, 378);
            this.xctrlPropertyGrid.TabIndex = 0;
            // 
            // xctrlBasisObjectInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xctrlPropertyGrid);
            this.Name = "xctrlBasisObjectInformation";
            this.Size = new System.Drawing.Size(308, 378);
            this.ResumeLayout(false);
        }
    }
}
