/*
 * Supplies the Language name and the texts of seven editor button strings from StringStore
 * entries. Any other id falls back to the base Localizer.
 */
using DevExpress.XtraEditors.Controls;

public class garvotorLocalizer : Localizer
{
	public garvotorLocalizer()
	{
	}

	public override string Language
	{
		get
		{
			// Each StringStore offset must be the start of an entry's length prefix.
			return A.StringStore.Get(512);
		}
	}

	public override string GetLocalizedString(StringId id)
	{
		switch (id)
		{
		case StringId.CloseButtonToolTip:
			return A.StringStore.Get(527);
		case StringId.CancelButtonToolTip:
			return A.StringStore.Get(542);
		case StringId.RemoveButtonToolTip:
			return A.StringStore.Get(561);
		case StringId.OK:
			return A.StringStore.Get(582);
		case StringId.Cancel:
			return A.StringStore.Get(591);
		case StringId.Remove:
			return A.StringStore.Get(596);
		case StringId.DefaultButtonToolTip:
			return A.StringStore.Get(609);
		default:
			return base.GetLocalizedString(id);
		}
	}
}
