/*
 * Shows a file's text, read with the encoding picked in the combo box. Each choice makes ShowFile
 * read the whole file again and store the encoding in CurrentEncoding. The caller reads
 * CurrentEncoding after OK closes the parent form with DialogResult.OK. Setting SelectedIndex to 0
 * at the end of the constructor fires the first read, so the file must exist and be readable when
 * the control is built, and the control must sit inside a form for OK to work.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// The text of a file read with the encoding chosen here, so that the one that shows it
    /// rightly can be picked before the file is imported (CurrentEncoding).
    /// </summary>
    public class xCtrlFilePreView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Code pages in combo order. ShowFile maps the combo index straight to this array, so both
        /// must keep the same order.
        /// </summary>
        private static readonly int[] CodePages = { 65001, 1252, 1200 };
        private readonly ComboBoxEdit comboBoxEditEncoding = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboBoxEditEncoding" };
        private readonly MemoEdit memoEditPreview = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEditPreview" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly string _fileName;

        public xCtrlFilePreView(string string1)
        {
            Name = "xCtrlFilePreView";
            Width = 500;
            Height = 400;
            _fileName = string1;
            memoEditPreview.Properties.ReadOnly = true;
            comboBoxEditEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (int codePage in CodePages)
                comboBoxEditEncoding.Properties.Items.Add(Encoding.GetEncoding(codePage).WebName);
            // Every change of selection reads the file again from disk. Nothing is cached.
            comboBoxEditEncoding.EditValueChanged += (s, e) => ShowFile();
            panelButtons.Controls.Add(butOK);
            Controls.Add(memoEditPreview);
            Controls.Add(comboBoxEditEncoding);
            Controls.Add(panelButtons);
            butOK.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            };
            // Set after the handler is attached, so that this first selection already fills the
            // preview.
            comboBoxEditEncoding.SelectedIndex = 0;
        }

        public System.Text.Encoding CurrentEncoding { get; set; }

        private void ShowFile()
        {
            // Math.Max maps an empty selection (index -1) to the first code page, so the array is
            // never indexed with -1.
            CurrentEncoding = Encoding.GetEncoding(CodePages[Math.Max(0, comboBoxEditEncoding.SelectedIndex)]);
            memoEditPreview.Text = File.ReadAllText(_fileName, CurrentEncoding);
        }
    }
}
