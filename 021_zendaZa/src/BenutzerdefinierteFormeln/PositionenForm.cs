/*
 * Shows a position picker in a dialog that closes when the picker is dismissed or a selection is
 * confirmed; a confirmed PositionStufe's ValueOZ is kept in OZ for the caller.
 */
using DevExpress.XtraEditors;
using sytaTec;
using talneRa;
using static talneRa.xctrlItemGrid;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BenutzerdefinierteFormeln
{
    public class PositionenForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private xctrlSelectPosition xctrlSelectPosition1;

        /// <summary>
        /// Stays empty when the picker is closed without confirming a PositionStufe.
        /// </summary>
        public string OZ = String.Empty;

        public PositionenForm()
        {
            InitializeComponent();
        }

        private void xctrlSelectPosition1_SelectionClosed(object sender, EventArgs e)
        {
            Close();
        }

        private void xctrlSelectPosition1_PositionChosen(object sender, ItemEventArgs e)
        {
            var position = e.Items.OfType<PositionStufe>().FirstOrDefault();
            // If no confirmed item is a PositionStufe, OZ is unchanged and the form stays open.
            if (position == null) return;
            
            OZ = position.ValueOZ;

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionenForm));
            xctrlSelectPosition1 = new xctrlSelectPosition();
            SuspendLayout();
            // 
            // xctrlSelectPosition1
            // 
            xctrlSelectPosition1.AllowItemDrag = false;
            xctrlSelectPosition1.AllowItemDrop = false;
            xctrlSelectPosition1.CloseButtonShowMode = xctrlSelectPosition.ButtonShowModes.Simple;
            xctrlSelectPosition1.ConfirmButtonImage = (Image)resources.GetObject("");
            xctrlSelectPosition1.ConfirmButtonShowMode = xctrlSelectPosition.ButtonShowModes.Simple;
            xctrlSelectPosition1.DataShowMode = xctrlSelectPosition.DataControlTypes.TreeList;
            xctrlSelectPosition1.Dock = DockStyle.Fill;
            xctrlSelectPosition1.Location = new Point(0, 0);
            xctrlSelectPosition1.MultiSelect = false;
            xctrlSelectPosition1.Name = "";
            xctrlSelectPosition1.ShowLongTextToolTip = false;
            xctrlSelectPosition1.Size = new Size(581, 556);
            xctrlSelectPosition1.TabIndex = 0;
            xctrlSelectPosition1.SelectionConfirmed += new ItemEventHandler(xctrlSelectPosition1_PositionChosen);
            xctrlSelectPosition1.SelectionClosed += new EventHandler(xctrlSelectPosition1_SelectionClosed);
            // 
            // PositionenForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(581, 556);
            Controls.Add(xctrlSelectPosition1);
            Name = "";
            Text = "";
            ResumeLayout(false);
        }
    }
}
