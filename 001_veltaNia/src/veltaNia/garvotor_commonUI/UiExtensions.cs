/*
 * Extension helpers for DevExpress WinForms controls: they recursively restyle CheckButtons and
 * add menu items in bulk. They also configure menu item images fluently, make the leaf rows of a
 * property grid editable, and show enum Description text in combo boxes.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace veltaNia.garvotor_commonUI
{
	public static class UiExtensions
	{
		/// <summary>
		/// Depth-first walk over child controls; the container itself is never restyled, but every
		/// nested level reached through HasChildren is.
		/// </summary>
		public static void SetCheckButtonStyles(Control container)
		{
			foreach (Control control in container.Controls)
			{
				if (control is CheckButton checkButton)
				{
					// The control's own look and feel must stop following the default before the
					// skin name set here takes effect.
					checkButton.LookAndFeel.UseDefaultLookAndFeel = false;
					checkButton.LookAndFeel.SkinName = "DevExpress Dark Style";
				}
				if (control.HasChildren)
				{
					SetCheckButtonStyles(control);
				}
			}
		}

		public static void AddRange(this DXMenuItemCollection itemCollection, params DXMenuItem[] items)
		{
			// The cast selects the IEnumerable overload; without it the array would bind to this
			// params overload again and recurse endlessly.
			AddRange(itemCollection, (IEnumerable<DXMenuItem>)items);
		}

		public static void AddRange(this DXMenuItemCollection itemCollection, IEnumerable<DXMenuItem> items)
		{
			if (itemCollection == null)
			{
				throw new ArgumentNullException(nameof(itemCollection));
			}
			if (items == null)
			{
				throw new ArgumentNullException(nameof(items));
			}
			// Both arguments are checked before anything is added, then items are added in
			// enumeration order.
			foreach (DXMenuItem item in items)
			{
				itemCollection.Add(item);
			}
		}

		public static DXMenuItem WithImageOptions(this DXMenuItem item, Action<DXMenuItemImageOptions> withOptions)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}
			if (withOptions == null)
			{
				throw new ArgumentNullException(nameof(withOptions));
			}
			// The callback changes the item's ImageOptions in place; returning the same item
			// allows chained calls.
			withOptions(item.ImageOptions);

			return item;
		}

		public static void SetAllPropertyGridRowsEditable(this PropertyGridControl propertyGrid)
		{
			// Only rows with no child rows are made editable, so category and parent rows keep
			// their ReadOnly setting.
			propertyGrid.Rows.TraverseTreeStructure(n => n, n => n, n => n.ChildRows, DataSelectorExtensions.TreeTraversion.PreOrder)
					.Where(r => r.ChildRows.Count == 0)
					.ForEach(r => r.Properties.ReadOnly = false);
		}

		public static void DisplayStringsFromEnumDescription(this RepositoryItemComboBox combo)
		{
			// Enum values show their DescriptionAttribute text, other values show ToString, and a
			// null value gives null text.
			combo.CustomDisplayText += (c, e) => e.DisplayText = e.Value is Enum value ? value.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
			combo.CustomItemDisplayText += (c, e) => e.DisplayText = e.Value is Enum value ? value.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
		}
	}
}
