/*
 * Shows the messages of one debug entry as rows in a checked list and hosts the local 2D graphic
 * view in the lower split panel. The view and its graphic module are held in static fields, so
 * every instance of this control shares one view per process. DebuggingToolImplementation reaches
 * that view through GetGraphicDataView, which creates it on first use.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.Common.DebugUI
{
    public partial class xctrlDebuggingEntryData : DevExpress.XtraEditors.XtraUserControl
    {
        public static lorlaZa.graphicControl2D localGraphicControl2D = null;
        public static lorlaZa.graphicDataSourceModule localGI = null;

        public xctrlDebuggingEntryData()
        {
            InitializeComponent();
        }

        public void ReloadData()
        {
        }

        public void DisplayEntryData(pelvaRio.IDebugStepEntry entry)
        {
            checkedListBoxControl_ENTRIES.Items.Clear();
            // The cast requires a DebuggingToolImplementation.DebugStepEntry, and any other
            // implementation throws here.
            foreach (var message in ((DebuggingToolImplementation.DebugStepEntry)entry).MessageList)
            {
                string messagetext = message.MessageText;
                if (messagetext.Contains(Environment.NewLine))
                {
                    // Multi-line messages become one row per line, with empty lines dropped. For
                    // example, "a" + NewLine + NewLine + "b" yields the two rows "a" and "b".
                    string[] textlines = messagetext.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var textline in textlines)
                    {
                        checkedListBoxControl_ENTRIES.Items.Add(textline);
                    }
                }
                else
                {
                    checkedListBoxControl_ENTRIES.Items.Add(messagetext);
                }
            }
        }

        /// <summary>
        /// Creates the local 2D view on first call, or when the previous view was disposed, and docks
        /// it in the lower split panel; later calls return the same module.
        /// </summary>
        public lorlaZa.graphicDataSourceModule GetGraphicDataView()
        {
            // The disposed check rebuilds the view after its host has been disposed. Because the
            // field is static, the view is docked in the panel of the instance that first called
            // this method.
            if (localGraphicControl2D == null || localGraphicControl2D.IsDisposed)
            {
                localGraphicControl2D = new lorlaZa.graphicControl2D();
                localGraphicControl2D.Dock = DockStyle.Fill;
                splitContainerControl1.Panel2.Controls.Add(localGraphicControl2D);
                splitContainerControl1.ResumeLayout();

                // localGI is refreshed only when the control is recreated, so it always belongs to
                // the current view.
                localGI = localGraphicControl2D.InitLocalGraphicModule();
            }
            return localGI;
        }
    }
}
