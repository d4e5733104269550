// Stand-in for DevExpress XtraBars (WinForms bars library): an editor in a bar, shown as a hosted WinForms editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// An editor in a bar or ribbon: the repository item's editor (or, failing that, a text or combo box) hosted in the strip.
    /// The item holds the value; editing it sets <see cref="EditValue"/> and raises <see cref="EditValueChanged"/>.
    /// </summary>
    public class BarEditItem : BarItem
    {
        /// <summary>The caption and the editor side by side.</summary>
        sealed class EditorPanel : Panel { public Control Editor; }

        object editValue;
        RepositoryItem edit;
        bool syncing;
        public BarEditItem() { }
        public BarEditItem(BarManager manager) : base(manager) { }
        public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager) { this.edit = edit; }

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get => edit; set { edit = value; UpdateViews(); } }
        public int EditWidth { get; set; }
        /// <summary>
        /// In this stub EditHeight, CaptionAlignment and AutoFillWidthInMenu are stored but never
        /// read. DevExpress uses them to size the editor and to place its caption.
        /// </summary>
        public int EditHeight { get; set; }
        public DevExpress.Utils.HorzAlignment CaptionAlignment { get; set; }
        public DevExpress.Utils.DefaultBoolean AutoFillWidthInMenu { get; set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (!syncing) UpdateViews();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            Control editor = null;
            try
            {
                var m = edit?.GetType().GetMethod("CreateEditor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                editor = m?.Invoke(edit, null) as Control;
            }
            catch { editor = null; }
            if (editor == null)
            {
                var items = edit?.GetType().GetProperty("Items")?.GetValue(edit) as IEnumerable;
                if (items != null)
                {
                    var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    foreach (var i in items) cb.Items.Add(i);
                    editor = cb;
                }
                else editor = new TextBox();
            }
            editor.Width = EditWidth > 0 ? EditWidth : 100;
            editor.MinimumSize = new System.Drawing.Size(editor.Width, 0);
            Control hosted = editor;
            if (!string.IsNullOrEmpty(Caption) && kind != ViewKind.Menu)
            {
                var label = new Label { Text = HtmlLessCaption, AutoSize = true, Dock = DockStyle.Left, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, Padding = new Padding(0, 4, 4, 0) };
                var panel = new EditorPanel { Editor = editor, Height = Math.Max(editor.Height, 22) };
                editor.Dock = DockStyle.Fill;
                panel.Controls.Add(editor);
                panel.Controls.Add(label);
                panel.Width = editor.Width + TextRenderer.MeasureText(label.Text, label.Font).Width + 8;
                panel.MinimumSize = panel.Size;
                hosted = panel;
            }
            var host = new ToolStripControlHost(hosted) { AutoSize = false, Width = hosted.Width, Height = Math.Max(hosted.Height, 22) };
            WireEditor(editor);
            return host;
        }

        static PropertyInfo EditValueProperty(Control editor) => editor.GetType().GetProperties().FirstOrDefault(x => x.Name == "EditValue");

        void WireEditor(Control editor)
        {
            var ev = editor.GetType().GetEvents().FirstOrDefault(x => x.Name == "EditValueChanged");
            if (ev != null && ev.EventHandlerType == typeof(EventHandler))
                ev.AddEventHandler(editor, new EventHandler((s, e) => FromEditor(editor)));
            else if (editor is ComboBox cb) cb.SelectedIndexChanged += (s, e) => FromEditor(editor);
            else editor.TextChanged += (s, e) => FromEditor(editor);
        }

        void FromEditor(Control editor)
        {
            if (syncing) return;
            object v;
            var p = EditValueProperty(editor);
            if (p != null) v = p.GetValue(editor);
            else if (editor is ComboBox cb) v = cb.SelectedItem;
            else v = editor.Text;
            syncing = true;
            try { EditValue = v; } finally { syncing = false; }
        }

        internal override void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            base.ApplyView(v, link, kind);
            if (!(v is ToolStripControlHost host)) return;
            var editor = host.Control is EditorPanel ep ? ep.Editor : host.Control;
            if (editor == null || syncing) return;
            syncing = true;
            try
            {
                var p = EditValueProperty(editor);
                if (p != null && p.CanWrite) p.SetValue(editor, editValue);
                else if (editor is ComboBox cb) cb.SelectedItem = editValue;
                else editor.Text = editValue?.ToString() ?? "";
            }
            catch { }
            finally { syncing = false; }
        }
    }
}
