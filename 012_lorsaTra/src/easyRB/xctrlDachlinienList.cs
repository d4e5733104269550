/*
 * SetLineContainer stores the container and binds its line list to the list box. Selecting a line
 * asks the roof-line logic to highlight it. The Delete key removes the selected line from the
 * container and then asks for the roof lines to be refreshed and the temporary lines redrawn.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyRB
{
    /// <summary>
    /// The roof lines of the container that the roof-line panel works on. The chosen line is
    /// highlighted among the temporary roof lines; Delete takes it out of the container.
    /// </summary>
    public class xctrlDachlinienList : DevExpress.XtraEditors.XtraUserControl
    {
        private solsaBex.isl_interface_HB_DachLineContainer lineContainer;
        private ListBoxControl listBoxControlDachlinien;

        public xctrlDachlinienList()
        {
            InitializeComponent();
        }

        public void FillObjectList()
        {
            // With no container set, the data source becomes null and the list is empty.
            listBoxControlDachlinien.DataSource = lineContainer?.IF_GetLineList();
        }

        public void SetLineContainer(solsaBex.isl_interface_HB_DachLineContainer isl_interface_HB_DachLineContainer1)
        {
            lineContainer = isl_interface_HB_DachLineContainer1;
            // The list is rebuilt every time a container is set, so it always shows the current
            // container's lines.
            FillObjectList();
        }

        private void listBoxControlDachlinien_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selected roof line is highlighted. Clearing the selection highlights nothing.
            if (listBoxControlDachlinien.SelectedItem is solsaBex.isl_interface_HB_DachLine line)
            {
                evneVio.Fachkonzept._Instance.HightlightTempDachline(line);
            }
        }

        private void listBoxControlDachlinien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && listBoxControlDachlinien.SelectedItem is solsaBex.isl_interface_HB_DachLine line)
            {
                // The line leaves the container before the refresh and redraw below, so both work
                // on the container without it.
                lineContainer.IF_RemoveDachline(line);
                // Refreshes an edited roof and this list, then the temporary lines.
                evneVio.Fachkonzept._Instance.RefreshDachlines();
                evneVio.Fachkonzept._Instance.DrawTempDachlines();
            }
        }

        /// <summary>
        /// The list box is set up between BeginInit/EndInit and SuspendLayout/ResumeLayout, so its
        /// settings and layout are applied together. Both handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            listBoxControlDachlinien = new ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)listBoxControlDachlinien).BeginInit();
            SuspendLayout();
            // listBoxControlDachlinien
            listBoxControlDachlinien.Dock = DockStyle.Fill;
            listBoxControlDachlinien.Location = new System.Drawing.Point(0, 0);
            listBoxControlDachlinien.Name = "listBoxControlDachlinien";
            listBoxControlDachlinien.Size = new System.Drawing.Size(241, 120);
            listBoxControlDachlinien.TabIndex = 0;
            listBoxControlDachlinien.SelectedIndexChanged += new EventHandler(listBoxControlDachlinien_SelectedIndexChanged);
            listBoxControlDachlinien.KeyDown += new KeyEventHandler(listBoxControlDachlinien_KeyDown);
            // xctrlDachlinienList
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listBoxControlDachlinien);
            Name = "xctrlDachlinienList";
            Size = new System.Drawing.Size(241, 120);
            ((System.ComponentModel.ISupportInitialize)listBoxControlDachlinien).EndInit();
            ResumeLayout(false);
        }
    }
}
