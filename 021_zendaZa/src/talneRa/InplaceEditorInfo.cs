/*
 * Describes one in-place item in a layout, either a repository editor with its edit value or an
 * InplaceButton, along with its size, bounds, indent, alignment and a flag for ignoring the
 * button. Callers set the layout properties afterwards and can raise MouseDown through
 * CallMouseDown.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Drawing;

namespace talneRa
{
	public class InplaceEditorInfo
	{
		private RepositoryItem _edit;
		private InplaceButton _button;
		private Object _editValue;
		private Size _itemSize;
		private Rectangle _bounds;
		private int _indent;
        private EditorAlignment _alignment;
		private bool _ignoreButton;
		public event EventHandler MouseDown;

		/// <summary>
		/// Editor form: the button stays null, and bounds, indent and alignment keep their defaults
		/// until they are set.
		/// </summary>
		public InplaceEditorInfo(RepositoryItem edit, Size size, Object value)
		{
			_edit = edit;
			_itemSize = size;
			_editValue = value;
		}

		/// <summary>
		/// Button form: the editor and edit value stay null.
		/// </summary>
		public InplaceEditorInfo(InplaceButton button, Size size)
		{
			_button = button;
			_itemSize = size;
		}

		public RepositoryItem Edit
		{
			get { return _edit; }
			set { _edit = value; }
		}

		public InplaceButton Button
		{
			get { return _button; }
			set { _button = value; }
		}
		public Object EditValue
		{
			get { return _editValue; }
			set { _editValue = value; }
		}

		public Size ItemSize
		{
			get { return _itemSize; }
			set { _itemSize = value; }
		}

		public Rectangle Bounds
		{
			get { return _bounds; }
			set { _bounds = value; }
		}

		public int Indent
		{
			get { return _indent; }
			set { _indent = value; }
		}

		public EditorAlignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; }
		}
		
		public bool IgnoreButton
		{
			get { return _ignoreButton; }
			set { _ignoreButton = value; }
		}

		/// <summary>
		/// Raises MouseDown with this instance as sender; does nothing when no handler is attached.
		/// </summary>
		public void CallMouseDown()
		{
			MouseDown?.Invoke(this, new EventArgs());
		}
	}
}
