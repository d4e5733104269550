/*
 * Builds a property grid that generates rows automatically. When constructed with sort true, it
 * turns off the grid's own property sort and hooks the descriptor event, which calls an optional
 * callback with the event arguments.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

public class garvotorPropertyGridControl : PropertyGridControl
{
	public delegate void DoWhenCustomPropertyDescriptors(CustomPropertyDescriptorsEventArgs e);

	/// <summary>
	/// This callback runs on every CustomPropertyDescriptors event while it is set; when it is
	/// null, the call is skipped.
	/// </summary>
	public DoWhenCustomPropertyDescriptors CallWhenCustomPropertyDescriptors;

	public garvotorPropertyGridControl(bool sort)
	{
		base.AutoGenerateRows = true;
		// With true, PropertySort is set to NoSort, and descriptor handling goes through the
		// handler below.
		if (sort)
		{
			base.OptionsBehavior.PropertySort = PropertySort.NoSort;
			base.CustomPropertyDescriptors += _CustomPropertyDescriptors;
		}
	}

	public garvotorPropertyGridControl()
	{
	}

	private void _CustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e)
	{
		PropertyDescriptorCollection properties = e.Properties.Sort();
		if (CallWhenCustomPropertyDescriptors != null)
		{
			CallWhenCustomPropertyDescriptors(e);
		}
	}
}
