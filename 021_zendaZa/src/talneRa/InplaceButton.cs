using DevExpress.XtraEditors.Controls;

namespace talneRa
{
	/// <summary>
	/// A button drawn in place of an editor, as held by InplaceEditorInfo.
	/// </summary>
	public class InplaceButton : EditorButton
	{
	}
}
