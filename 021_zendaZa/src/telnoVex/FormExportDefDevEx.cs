/*
 * Shows exportTool.DefinitionTable in a grid and records the user's choice in
 * exportTool.PerformExport, which the caller reads after ShowDialog. exportTool must be set before
 * the form loads, because the grid is bound in Load and the buttons use it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace telnoVex
{
    /// <summary>
    /// Edits the export definitions (class/module to DWG layer) of the export tool's current
    /// template. OK saves them and starts the export, cancel exports nothing.
    /// </summary>
    public class FormExportDefDevEx : XtraForm
    {
        public ToolExport exportTool;

        private readonly DataGridView gridDefinitions;

        public FormExportDefDevEx()
        {
            Text = "DWG/DXF Export - Layerdefinition";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(600, 400);

            gridDefinitions = new DataGridView { Dock = DockStyle.Fill };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Text = "Exportieren", Left = 400, Top = 8, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 500, Top = 8, DialogResult = DialogResult.Cancel };
            // OK saves the definitions edited in the grid first and then sets PerformExport.
            // Closing by the title bar runs neither handler, so PerformExport keeps whatever value
            // it had.
            ok.Click += (s, e) =>
            {
                exportTool.SaveDefinitionData();
                exportTool.PerformExport = true;
            };
            cancel.Click += (s, e) => exportTool.PerformExport = false;
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(gridDefinitions);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // Binding happens in Load rather than in the constructor, because exportTool is only
            // assigned after the form is constructed.
            Load += (s, e) => gridDefinitions.DataSource = exportTool.DefinitionTable;
        }
    }
}
