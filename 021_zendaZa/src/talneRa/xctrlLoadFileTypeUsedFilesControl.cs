/*
 * Lists the files of one extension found in a configured folder, putting files named in the
 * used-files list ahead of the rest and highlighting them. The list can optionally start with a
 * placeholder "empty" entry. A toggle button limits the list to used files, and a search box
 * filters both groups by text. LoadFiles splits the files into the in-use and unused sets, and the
 * display, filter and draw methods all read those sets. SetUsedFiles therefore has to run before
 * LoadFiles to affect the split.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace talneRa
{
	public class xctrlLoadFileTypeUsedFilesControl : xctrlLoadFileTypeControl
	{
		private IContainer components;

		/// <summary>
		/// File names without folder or extension; AddFiles compares each file's bare name against
		/// this set.
		/// </summary>
		private HashSet<string> _usedFiles = new HashSet<string>();
		protected ISet<LocalFileInfoPresentationClass> _inUseFiles = new HashSet<LocalFileInfoPresentationClass>();
		protected ISet<LocalFileInfoPresentationClass> _unUsedFiles = new HashSet<LocalFileInfoPresentationClass>();

		protected Brush _backgroundBrushInUseFile = Brushes.LightBlue;

		protected bool _showOnlyUsedFiles;

		/// <summary>
		/// Placeholder entry that is shown first and belongs to neither set; null unless the
		/// constructor is asked to use it.
		/// </summary>
		protected LocalFileInfoPresentationClass _emptyItem = null;

		/// <summary>
		/// Pixel shift applied to the text of highlighted rows.
		/// </summary>
		protected int _textOffsetX = 3;
		protected int _textOffsetY = 0;

		public xctrlLoadFileTypeUsedFilesControl() : base()
		{
			ShowOnlyUsedFileButton();
			this.textEdit_Search.EditValueChanged += TextEdit_Search_EditValueChanged;
			checkButton_OnlyUsedFiles.Text = Variables._GetTextRes(3520);
			checkButton_OnlyUsedFiles.ImageOptions.Image = Management._Instance.GetImage(ImageRegistry.Search, true, 24, 24);
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the search handler and button setup
		/// always run.
		/// </summary>
		public xctrlLoadFileTypeUsedFilesControl(bool useEmptyItem, string emptyItemDisplayString = "---") : this()
		{
			if (useEmptyItem)
			{
				_emptyItem = new EmptyFileInfoPresentation(emptyItemDisplayString);
			}
		}

		public IReadOnlyCollection<string> UsedFiles => _usedFiles.ToList().AsReadOnly();

		public int TextOffsetX => _textOffsetX;
		public int TextOffsetY => _textOffsetY;

		/// <summary>
		/// Does nothing when the option is not configured. If the folder is missing, it shows a
		/// message with the path and returns with the list and both sets already cleared.
		/// </summary>
		protected override void LoadFiles()
		{
			if (!option.IsConfigured())
			{
				return;
			}
			this.listBoxControl_LoadedFiles.Items.Clear();
			_inUseFiles.Clear();
			_unUsedFiles.Clear();
			string[] strArrFiles;
			try
			{
				strArrFiles = System.IO.Directory.GetFiles(option.ConfigPath, "*." + option.FileExt);
			}
			catch (DirectoryNotFoundException ex)
			{
				var r = garvotorMessageBox.ShowMessage(Variables._GetTextRes(3335) + option.ConfigPath, null);
				return;
			}
			AddFiles(strArrFiles);
		}

		/// <summary>
		/// Sorts each path into one of the two sets by its bare name, so "C:\cfg\alpha.xml" counts
		/// as used when "alpha" is in _usedFiles. The list then holds the empty item, the in-use
		/// files, and the unused files, in that order.
		/// </summary>
		private void AddFiles(string[] strArrFiles)
		{
			if (strArrFiles == null)
				throw new ArgumentNullException("strArrFiles");
			for (int i = 0; i < strArrFiles.Length; i++)
			{
				FileInfo fileInfo = new FileInfo(strArrFiles[i]);
				if (_usedFiles.Contains(Path.GetFileNameWithoutExtension(fileInfo.FullName)))
				{
					_inUseFiles.Add(new LocalFileInfoPresentationClass(fileInfo));
				}
				else
				{
					_unUsedFiles.Add(new LocalFileInfoPresentationClass(fileInfo));
				}
			}

			if (_emptyItem != null)
				listBoxControl_LoadedFiles.Items.Add(_emptyItem);
			listBoxControl_LoadedFiles.Items.AddRange(_inUseFiles.ToArray());
			listBoxControl_LoadedFiles.Items.AddRange(_unUsedFiles.ToArray());

			// With nothing in use the toggle has no effect, so its button is hidden.
			if (_inUseFiles.Any() == false)
			{
				HideOnlyUsedFileButton();
			}
		}

		/// <summary>
		/// Rebuilds the list from the in-use set and then restores the prior selection.
		/// </summary>
		public void ShowOnlyUsedFiles()
		{
			_showOnlyUsedFiles = true;
			var selectedItem = listBoxControl_LoadedFiles.SelectedItem;
			listBoxControl_LoadedFiles.Items.Clear();
			if (_emptyItem != null)
				listBoxControl_LoadedFiles.Items.Add(_emptyItem);
			listBoxControl_LoadedFiles.Items.AddRange(_inUseFiles.ToArray());
			listBoxControl_LoadedFiles.SelectedItem = selectedItem;
		}

		public void ShowAllFiles()
		{
			_showOnlyUsedFiles = false;
			var selectedItem = listBoxControl_LoadedFiles.SelectedItem;
			listBoxControl_LoadedFiles.Items.Clear();
			if (_emptyItem != null)
				listBoxControl_LoadedFiles.Items.Add(_emptyItem);
			listBoxControl_LoadedFiles.Items.AddRange(_inUseFiles.ToArray());
			listBoxControl_LoadedFiles.Items.AddRange(_unUsedFiles.ToArray());
			listBoxControl_LoadedFiles.SelectedItem = selectedItem;
		}

		/// <summary>
		/// Replaces the set rather than merging into it, and duplicates collapse; the change only
		/// shows after the next LoadFiles.
		/// </summary>
		public void SetUsedFiles(IEnumerable<string> usedFiles)
		{
			_usedFiles = usedFiles.ToHashSet();
		}

		/// <summary>
		/// Only in-use rows get custom drawing, unless they are selected. Unused rows are left to
		/// the default drawing, and the empty item is drawn the default way.
		/// </summary>
		protected override void listBoxControl_LoadedFiles_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			if (NoCustomDraw(e))
			{
				return;
			}

			var currentItem = (LocalFileInfoPresentationClass)e.Item;
			if (_inUseFiles.Contains(currentItem))
			{
				DrawInUseFile(sender, e);
			}
			else if (_unUsedFiles.Contains(currentItem))
			{
				DrawUnUsedFile(sender, e);
			}
			else if (currentItem == _emptyItem)
			{
				DefaultDraw(e);
			}
		}

		/// <summary>
		/// In used-only mode every row is in use, so the highlight would add nothing and the
		/// default drawing is used. Non-file items and empty sets also fall back to the default.
		/// </summary>
		private bool NoCustomDraw(ListBoxDrawItemEventArgs e)
		{
			if (_showOnlyUsedFiles)
			{
				return true;
			}

			if (e.Item is LocalFileInfoPresentationClass == false)
			{
				return true;
			}
			if (_inUseFiles.Any() == false)
			{
				if (_unUsedFiles.Any() == false)
				{
					return true;
				}
			}
			return false;
		}

		protected void DefaultDraw(ListBoxDrawItemEventArgs e)
		{
			e.DefaultDraw();
			e.Handled = true;
		}

		protected virtual void DrawInUseFile(object sender, ListBoxDrawItemEventArgs e)
		{
			bool selected = (e.State & DrawItemState.Selected) != 0;
			if (selected)
			{
				DefaultDraw(e);
				return;
			}

			DrawText(sender as ListBoxControl, e, _backgroundBrushInUseFile, _textOffsetX, _textOffsetY);

			e.Handled = true;
		}

		/// <summary>
		/// Fills the whole row with the brush and then draws the item text inside the row shifted
		/// by the offsets, using the row's own font and colour.
		/// </summary>
		private void DrawText(BaseListBoxControl control, ListBoxDrawItemEventArgs e, Brush backgroundBrush, int textOffsetX, int textOffsetY)
		{
			string str = control.GetItemText(e.Index);
			e.Cache.FillRectangle(backgroundBrush, e.Bounds);
			Rectangle textBounds = new Rectangle(e.Bounds.Location, e.Bounds.Size);
			textBounds.Offset(textOffsetX, textOffsetY);
			e.Cache.DrawString(str, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), textBounds, e.Appearance.GetStringFormat());
		}

		protected virtual void DrawUnUsedFile(object sender, ListBoxDrawItemEventArgs e)
		{
			// Handled stays false so the list box draws the row itself.
			e.Handled = false;
		}

		protected override void checkButton_OnlyUsedFiles_CheckedChanged(object sender, EventArgs e)
		{
			if (checkButton_OnlyUsedFiles.Checked)
			{
				ShowOnlyUsedFiles();
			}
			else
			{
				ShowAllFiles();
			}
		}

		/// <summary>
		/// The search is case-insensitive and trimmed, and it matches on each item's ToString.
		/// While text is entered, results come from both sets regardless of the toggle, and the
		/// empty item is left out. Clearing the text brings back the toggle's view. BeginUpdate and
		/// EndUpdate bundle the changes into a single repaint.
		/// </summary>
		private void TextEdit_Search_EditValueChanged(object sender, EventArgs e)
		{
			listBoxControl_LoadedFiles.BeginUpdate();
			string searchText = this.textEdit_Search.Text.Trim().ToLower();

			if (string.IsNullOrEmpty(searchText))
			{
				if (checkButton_OnlyUsedFiles.Checked)
				{
					ShowOnlyUsedFiles();
				}
				else
				{
					ShowAllFiles();
				}
			}
			else
			{
				var filteredItems = _inUseFiles.Concat(_unUsedFiles).OfType<LocalFileInfoPresentationClass>().Where(item => item.ToString().ToLower().Contains(searchText)).ToArray();
				listBoxControl_LoadedFiles.Items.Clear();
				listBoxControl_LoadedFiles.Items.AddRange(filteredItems);
			}
			listBoxControl_LoadedFiles.EndUpdate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Reorders the inherited layout's child controls and sets the toggle button's location.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)listBoxControl_LoadedFiles).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2345, 103, 650, 400);
			layoutControl1.Controls.SetChildIndex(this.listBoxControl_LoadedFiles, 0);
			layoutControl1.Controls.SetChildIndex(this.checkButton_OnlyUsedFiles, 0);

			checkButton_OnlyUsedFiles.Location = new Point(6, 362);
			// 
			// xctrlLoadFileTypeUsedFilesControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "xctrlLoadFileTypeUsedFilesControl";
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)listBoxControl_LoadedFiles).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Placeholder entry with no file behind it. ToString returns the display string, which
		/// defaults to "---".
		/// </summary>
		private class EmptyFileInfoPresentation : LocalFileInfoPresentationClass
		{
			protected string _displayString = "---";
			public EmptyFileInfoPresentation() : base()
			{
			}
			public EmptyFileInfoPresentation(string displayString) : this()
			{
				_displayString = displayString;
			}
			public override string ToString()
			{
				return _displayString;
			}
		}
	}
}
