/*
 * Builds a small fixed dialog around a new xctrlText input control. The value and the cancel state
 * are read and written through static members of xctrlText rather than the hosted instance, so
 * every dialog shares them. An optional callback runs when the form is closing.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using talneRa;

public class garvotorInputValue : XtraForm
{
	public delegate void EventOnCloseForm();

	private EventOnCloseForm CallEventOnCloseForm;

	public garvotorInputValue(string Title)
	{
		InitializeComponent();
		base.Text = Title;
		base.StartPosition = FormStartPosition.CenterParent;
		base.MaximizeBox = false;
		CloseBox = false;
		AddControl(new xctrlText());
	}

	/// <summary>
	/// Manual start position is used so that the given screen coordinates take effect.
	/// </summary>
	public garvotorInputValue(string Title, int startPositionX, int startPositionY)
	{
		InitializeComponent();
		base.Text = Title;
		base.StartPosition = FormStartPosition.Manual;
		base.Location = new Point(startPositionX, startPositionY);
		base.MaximizeBox = false;
		CloseBox = false;
		AddControl(new xctrlText());
	}

	public void SetCloseFormEvent(EventOnCloseForm function)
	{
		CallEventOnCloseForm = function;
	}

	public void InitializeComponent()
	{
		FormClosing += frmDialog_FormClosing;
	}

	public void AddControl(XtraUserControl UserControl)
	{
		UserControl.Dock = DockStyle.Fill;
		// The window gets 20 pixels more width and 30 more height than the control, and that size
		// also becomes the minimum.
		base.Size = new Size(UserControl.Size.Width + 20, UserControl.Size.Height + 30);
		MinimumSize = base.Size;
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		UserControl.MaximumSize = Size.Empty;
		base.Controls.Add(UserControl);
	}

	public void SetInputException(garvotor_interface_InputException inputException)
	{
		// Only the first child control is checked, and only when it is an xctrlText.
		if (base.Controls.Count > 0 && base.Controls[0] is xctrlText)
		{
			((xctrlText)base.Controls[0]).inputException = inputException;
		}
	}

	public void SetValue(double value)
	{
		// Val is static on xctrlText, so this value is shared across all dialogs.
		xctrlText.Val = value;
	}

	public double GetValue()
	{
		return xctrlText.Val;
	}

	public bool IsCanceled()
	{
		return xctrlText.Canceled;
	}

	/// <summary>
	/// The control's direct parent must be an XtraForm; otherwise the cast or the Close call
	/// throws.
	/// </summary>
	public static void CloseForm(XtraUserControl control)
	{
		((Form)(XtraForm)control.Parent).Close();
	}

	private void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (CallEventOnCloseForm != null)
		{
			CallEventOnCloseForm();
		}
	}
}
