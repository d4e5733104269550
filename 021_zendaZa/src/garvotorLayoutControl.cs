/*
 * Builds a LayoutControl whose root is a borderless group without a caption. User controls are
 * added either straight into the root or inside a new captioned child group, and each item is
 * tagged with a string key. Controls can be removed by key, which searches nested groups, or by
 * instance, which searches only the root level.
 */
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

public class garvotorLayoutControl : LayoutControl
{
	/// <summary>
	/// initLayoutControl installs this group as Root, and AddControl and
	/// RemoveControl(XtraUserControl) work on it directly.
	/// </summary>
	public LayoutControlGroup myGroup = new LayoutControlGroup();

	public garvotorLayoutControl()
	{
		initLayoutControl();
		base.Dock = System.Windows.Forms.DockStyle.Fill;
	}

	public void initLayoutControl()
	{
		((System.Windows.Forms.Control)this).SuspendLayout();
		base.Dock = System.Windows.Forms.DockStyle.Fill;
		myGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		myGroup.GroupBordersVisible = false;
		myGroup.TextVisible = false;
		myGroup.Padding = new Padding(2);
		base.Root = myGroup;
		((System.Windows.Forms.Control)this).ResumeLayout();
	}

	public void AddControl(string Key, XtraUserControl userControl)
	{
		AddControl(Key, userControl, autoScrollBar: true);
	}

	public void AddControl(string Key, XtraUserControl userControl, bool autoScrollBar)
	{
		// Changes are batched between BeginUpdate and EndUpdate, and BestFit runs only after the
		// batch is applied.
		BeginUpdate();
		base.Controls.Add(userControl);
		AddItemToGroup(myGroup, Key, userControl, autoScrollBar);
		EndUpdate();
		BestFit();
	}

	private void AddItemToGroup(LayoutControlGroup group, string Key, XtraUserControl userControl, bool autoScrollBar)
	{
		LayoutControlItem layoutControlItem = group.AddItem();
		layoutControlItem.Control = userControl;
		layoutControlItem.TextVisible = false;
		// autoScrollBar only toggles the control's vertical scrolling.
		userControl.VerticalScroll.Enabled = autoScrollBar;
		// The key is stored in Tag and nothing checks it for duplicates, so removing by key
		// removes every item that matches.
		layoutControlItem.Tag = Key;
	}

	public void AddControlWithGroup(string Key, string HeaderText, XtraUserControl userControl)
	{
		AddControlWithGroup(Key, HeaderText, userControl, autoScrollBar: true);
	}

	public void AddControlWithGroup(string Key, string HeaderText, XtraUserControl userControl, bool autoScrollBar)
	{
		BeginUpdate();
		LayoutControlGroup layoutControlGroup = myGroup.AddGroup(HeaderText);
		layoutControlGroup.Padding = new Padding(2);
		AddItemToGroup(layoutControlGroup, Key, userControl, autoScrollBar);
		EndUpdate();
		BestFit();
	}

	/// <summary>
	/// The loop walks backward so that RemoveAt does not shift the indices still to be visited, and
	/// it recurses into nested groups. For example, with items [a(key X), g, b(key X)], index 2 is
	/// removed, group g is searched, and then index 0 is removed.
	/// </summary>
	private bool removeControlFromGroup(string Key, LayoutControlGroup group)
	{
		try
		{
			for (int num = ((CollectionBase)group.Items).Count - 1; num > -1; num--)
			{
				if (group.Items[num].Tag != null && group.Items[num].Tag.ToString() == Key)
				{
					// The cast throws if a matching item is not a LayoutControlItem, and the catch
					// below turns that into false.
					LayoutControlItem control = (LayoutControlItem)(object)group.Items[num];
					((System.Windows.Forms.Control)this).Controls.Remove(control.Control);
					group.RemoveAt(num);
				}
				else if (group.Items[num].IsGroup)
				{
					removeControlFromGroup(Key, group.Items[num] as LayoutControlGroup);
				}
			}
			return true;
		}
		catch
		{
		}
		return false;
	}

	public bool RemoveControl(string Key)
	{
		try
		{
			// The helper catches its own exceptions and its result is discarded, so this returns
			// true whether or not any key matched.
			_ = removeControlFromGroup(Key, myGroup);
		}
		catch
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only root-level items are searched, so a control placed inside a captioned group returns
	/// false; the first match from the end is removed.
	/// </summary>
	public bool RemoveControl(XtraUserControl userControl)
	{
		try
		{
			for (int num = ((CollectionBase)myGroup.Items).Count - 1; num > -1; num--)
			{
				LayoutControlItem layoutControlItem = myGroup.Items[num] as LayoutControlItem;
				if (layoutControlItem != null && layoutControlItem.Control == userControl)
				{
					((System.Windows.Forms.Control)this).Controls.Remove(userControl);
					myGroup.RemoveAt(num);
					return true;
				}
			}
			return false;
		}
		catch
		{
		}
		return false;
	}
}
