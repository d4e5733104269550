/*
 * Builds DevExpress combo box repository items that list every value of an enum and show text
 * produced by a caller-supplied selector. The second overload gets the text from an attribute on
 * each enum field.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Reflection;

namespace veltaNia.garvotor_commonUI
{
	public static class UIHelpers
	{
		public static RepositoryItemComboBox ToRepositoryItem<TEnum>(Func<TEnum, string> displayTextSelector)
						where TEnum : Enum
		{
			if (displayTextSelector == null)
			{
				throw new ArgumentNullException(nameof(displayTextSelector));
			}

			var result = new RepositoryItemComboBox();
			// The text box cannot be typed into, so only listed values can be chosen.
			result.TextEditStyle = TextEditStyles.DisableTextEditor;

			result.AllowNullInput = DefaultBoolean.False;

			result.Items.AddRange((ICollection)Enum.GetValues(typeof(TEnum)));
			// Both events use the selector, so the edit value and the dropdown entries show the
			// same text.
			result.CustomDisplayText += (s, args) => args.DisplayText = displayTextSelector((TEnum)args.Value);
			result.CustomItemDisplayText += (s, args) => args.DisplayText = displayTextSelector((TEnum)args.Value);

			return result;
		}

		public static RepositoryItemComboBox ToRepositoryItem<TEnum, TAttribute>(Func<TAttribute, string> displayTextSelector)
							where TEnum : Enum
							where TAttribute : Attribute
		{
			// Finds the enum field by the value's name; GetCustomAttribute returns null when the
			// field lacks the attribute, and the selector then receives null.
			return ToRepositoryItem<TEnum>(e => displayTextSelector(
							typeof(TEnum).GetField(e.ToString()).GetCustomAttribute<TAttribute>()));
		}
	}
}
