using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Edits a list of texts, one a line (the free tags of the volume grid's popup). Accepting
    /// closes the popup that holds the editor and hands the non-empty lines to Accepted.
    /// </summary>
    public class xctrlStringCollectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private MemoEdit memoEditItems;
        private SimpleButton simpleButtonAccept;

        public xctrlStringCollectionEditor()
        {
            InitializeComponent();
        }

        public event System.Action<System.Collections.Generic.IReadOnlyList<string>> Accepted;

        public object CurrentItems
        {
            get => GetItems();
            set => memoEditItems.Text = string.Join(Environment.NewLine, (value as IEnumerable<string>) ?? Enumerable.Empty<string>());
        }

        private List<string> GetItems()
        {
            return memoEditItems.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // The popup is closed first: accepting closes the grid's editor that owns it.
            List<string> items = GetItems();
            (Parent as PopupContainerControl)?.OwnerEdit?.ClosePopup();
            Accepted?.Invoke(items);
        }

        private void InitializeComponent()
        {
            memoEditItems = new MemoEdit { Name = "memoEditItems", Dock = DockStyle.Fill };
            simpleButtonAccept = new SimpleButton { Name = "simpleButtonAccept", Text = "OK", Dock = DockStyle.Bottom };
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            Controls.Add(memoEditItems);
            Controls.Add(simpleButtonAccept);
            Name = "xctrlStringCollectionEditor";
        }
    }
}
