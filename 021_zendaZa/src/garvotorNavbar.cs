/*
 * Builds a navigation-pane nav bar that hides the active group from the pane's group list and
 * shows all the others. Group headers use a font named by a StringStore entry at 12pt bold, and
 * the pane header uses the same font at 10pt bold.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

public class garvotorNavbar : NavBarControl
{
	public garvotorNavbar()
	{
		base.ActiveGroupChanged += new NavBarGroupEventHandler(garvotorActiveGroupChanged);
		((DevExpress.XtraNavBar.Collection)Groups).CollectionChanged += new CollectionChangeEventHandler(navBarGroupsCollectionChanged);
		base.OptionsNavPane.ShowExpandButton = false;
		base.OptionsNavPane.ShowOverflowButton = false;
		base.OptionsNavPane.ShowOverflowPanel = false;
		base.View = (BaseViewInfoRegistrator)new SkinNavigationPaneViewInfoRegistrator();
		Appearance.NavigationPaneHeader.Options.UseFont = true;
		Appearance.NavigationPaneHeader.Font = new Font(A.StringStore.Get(495), 10f, FontStyle.Bold);
	}

	/// <summary>
	/// Every group is shown first and then only the newly active one is hidden. For example, with
	/// three groups, activating the second leaves the first and third visible.
	/// </summary>
	public void garvotorActiveGroupChanged(object sender, NavBarGroupEventArgs e)
	{
		IEnumerator enumerator = ((CollectionBase)Groups).GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				((NavBarGroup)enumerator.Current).NavigationPaneVisible = true;
			}
		}
		finally
		{
			if (enumerator is IDisposable disposable)
			{
				disposable.Dispose();
			}
		}
		e.Group.NavigationPaneVisible = false;
	}

	public void navBarGroupsCollectionChanged(object sender, CollectionChangeEventArgs e)
	{
		// A newly added group is not yet active, so the active group (or group 0 before any group is
		// active) is hidden on every change to match the pane's state.
		if (((CollectionBase)Groups).Count > 0)
		{
			(ActiveGroup ?? Groups[0]).NavigationPaneVisible = false;
		}
		// Only the group named by the change event gets the 12pt bold header font.
		if (e.Element is NavBarGroup)
		{
			NavBarGroup navBarGroup = e.Element as NavBarGroup;
			((NavElement)navBarGroup).Appearance.Font = new Font(A.StringStore.Get(495), 12f, FontStyle.Bold);
			((NavElement)navBarGroup).Appearance.Options.UseFont = true;
		}
	}

	private void InitializeComponent()
	{
		((System.ComponentModel.ISupportInitialize)this).BeginInit();
		SuspendLayout();
		((NavBarControl)this).OptionsNavPane.ExpandedWidth = 140;
		((System.ComponentModel.ISupportInitialize)this).EndInit();
		ResumeLayout(performLayout: false);
	}
}
