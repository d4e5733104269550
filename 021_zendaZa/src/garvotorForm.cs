/*
 * Hosts one XtraUserControl in a dialog and sizes the client area to fit its content, measuring
 * any LayoutControl inside it. The titled constructors wire Load, Shown and FormClosing;
 * AddControl then picks the border style, sizes the form and docks the control. On Shown the size
 * is measured again, and direct children that implement the load and shown interfaces are
 * notified. On closing, an optional callback runs first, and then a veto handler can cancel the
 * close.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using garvotor_Imagemanagement;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

public class garvotorForm : XtraForm
{
	public delegate bool ValidEventHandler();

	public delegate void EventOnCloseForm();

	public delegate void EventOnShownForm();

	/// <summary>
	/// This is a reentrancy guard, because setting ClientSize inside AdjustFormSize can raise
	/// resize handling again.
	/// </summary>
	private bool isAdjustingSize;

	/// <summary>
	/// OnUserControlSizeChanged uses this last size to skip events that leave the size unchanged.
	/// </summary>
	private Size lastControlSize;

	/// <summary>
	/// This is the veto handler: returning false cancels closing. SetCloseFormCallback replaces it,
	/// while the OnCloseForm event combines handlers into it.
	/// </summary>
	private ValidEventHandler onCloseFormHandler;

	/// <summary>
	/// This value is added to the measured width in CalculateOptimalSize.
	/// </summary>
	private const int controlDefaultWidthDifference = 2;

	private const int controlDefaultHeightDifference = 32;

	private EventOnShownForm CallEventOnShownForm;

	private EventOnCloseForm CallEventOnCloseForm;

	private bool _maximizeBox = true;

	/// <summary>
	/// This stays true until AddControl finishes, so size-change handling is skipped during setup.
	/// </summary>
	private bool isInitializing = true;

	/// <summary>
	/// When several handlers are combined, the closing check sees only the return value of the last
	/// one invoked.
	/// </summary>
	private event ValidEventHandler OnCloseForm
	{
		add
		{
			ValidEventHandler observed = onCloseFormHandler;
			ValidEventHandler expected;
			do
			{
				expected = observed;
				// Lock-free add: retries until no other thread replaced onCloseFormHandler in between the
				// read and the swap.
				ValidEventHandler updated = (ValidEventHandler)Delegate.Combine(expected, value);
				observed = System.Threading.Interlocked.CompareExchange(ref onCloseFormHandler, updated, expected);
			}
			while ((object)observed != expected);
		}
		remove
		{
			ValidEventHandler observed = onCloseFormHandler;
			ValidEventHandler expected;
			do
			{
				expected = observed;
				ValidEventHandler updated = (ValidEventHandler)Delegate.Remove(expected, value);
				observed = System.Threading.Interlocked.CompareExchange(ref onCloseFormHandler, updated, expected);
			}
			while ((object)observed != expected);
		}
	}

	/// <summary>
	/// This constructor does not call InitializeComponent, so Load, Shown and FormClosing are not
	/// wired.
	/// </summary>
	public garvotorForm()
	{
	}

	public garvotorForm(string Title, bool maximizeBox, bool closeable, bool isTopMost)
		: this(Title, maximizeBox, closeable)
	{
		base.TopMost = isTopMost;
	}

	/// <summary>
	/// ShowIcon starts false here; AddControl reads it to choose the border style, and AddIcon
	/// turns it on.
	/// </summary>
	public garvotorForm(string Title, bool maximizeBox, bool closeable)
	{
		InitializeComponent();
		_maximizeBox = maximizeBox;
		base.Text = Title;
		base.StartPosition = FormStartPosition.CenterScreen;
		base.MaximizeBox = maximizeBox;
		CloseBox = closeable;
		IconOptions.ShowIcon = false;
	}

	public garvotorForm(string Title, bool maximizeBox, bool closeable, XtraUserControl control)
		: this(Title, maximizeBox, closeable)
	{
		AddControl(control);
		base.TopMost = true;
	}

	/// <summary>
	/// AddIcon must run before AddControl so that the border style is chosen with the icon shown.
	/// </summary>
	public garvotorForm(string Title, bool maximizeBox, bool closeable, XtraUserControl control, string iconName)
		: this(Title, maximizeBox, closeable)
	{
		AddIcon(iconName);
		AddControl(control);
		base.TopMost = true;
	}

	/// <summary>
	/// Calling this twice would subscribe each handler twice, and every event would then run twice.
	/// </summary>
	public void InitializeComponent()
	{
		Load += frmDialog_FormLoad;
		Shown += frmDialog_FormShown;
		FormClosing += frmDialog_FormClosing;
	}

	public void AddIcon(string iconName)
	{
		base.IconOptions.ShowIcon = true;
		try
		{
			// Any failure while loading the image or building the icon is swallowed, which leaves
			// ShowIcon true and the icon unchanged.
			Bitmap bitmap = new Bitmap(Management._Instance.GetImage(iconName));
			bitmap.SetResolution(16f, 16f);
			base.Icon = Icon.FromHandle(bitmap.GetHicon());
		}
		catch (Exception)
		{
		}
	}

	public void ClosingRequested(object sender, EventArgs e)
	{
		Close();
	}

	public void AddControl(XtraUserControl userControl)
	{
		base.MaximizeBox = _maximizeBox;
		base.MinimizeBox = _maximizeBox;
		// When maximizing is allowed the style is Sizable with an icon and SizableToolWindow
		// without one. Otherwise it is FixedSingle with an icon and FixedToolWindow without one.
		FormBorderStyle formBorderStyle = ((!_maximizeBox) ? ((base.IconOptions.ShowIcon ? FormBorderStyle.FixedSingle : FormBorderStyle.FixedToolWindow)) : ((base.IconOptions.ShowIcon) ? FormBorderStyle.Sizable : FormBorderStyle.SizableToolWindow));
		base.FormBorderStyle = formBorderStyle;
		Size size = CalculateOptimalSize(userControl);
		base.ClientSize = size;
		// MinimumSize is an outer size: the measured client size plus the frame read after
		// ClientSize was set. For example, a 400x300 measurement with a frame 16 wide and 39 tall
		// gives a minimum of 416x339.
		MinimumSize = new Size(size.Width + (base.Width - base.ClientSize.Width), size.Height + (base.Height - base.ClientSize.Height));
		base.Controls.Add(userControl);
		userControl.Dock = DockStyle.Fill;
		userControl.Visible = true;
		isInitializing = false;
	}

	private void OnUserControlSizeChanged(object sender, EventArgs e)
	{
		// This returns early during setup, while an adjustment is already running, or when the
		// sender is not an XtraUserControl.
		if (isInitializing || isAdjustingSize || !(sender is XtraUserControl xtraUserControl))
		{
			return;
		}
		Size size = xtraUserControl.Size;
		if (size != lastControlSize)
		{
			AdjustFormSize();
			lastControlSize = xtraUserControl.Size;
		}
	}

	/// <summary>
	/// Every XtraUserControl child is measured again and applied to ClientSize, so with several
	/// such children the last one measured wins.
	/// </summary>
	public void AdjustFormSize()
	{
		if (isAdjustingSize)
		{
			return;
		}
		// The guard is set before the work and cleared in finally, so an exception cannot leave it
		// stuck at true.
		isAdjustingSize = true;
		try
		{
			IEnumerator enumerator = base.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (current is XtraUserControl xtraUserControl)
					{
						Size size = CalculateOptimalSize(xtraUserControl);
						// Compares against the client size, since CalculateOptimalSize measures
						// content and the frame is added by the form.
						if (size != base.ClientSize)
						{
							base.ClientSize = size;
						}
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
		}
		finally
		{
			isAdjustingSize = false;
		}
	}

	public void SetShownFormEvent(EventOnShownForm function)
	{
		CallEventOnShownForm = function;
	}

	public void SetCloseFormEvent(EventOnCloseForm function)
	{
		CallEventOnCloseForm = function;
	}

	/// <summary>
	/// When the control directly holds a LayoutControl, the height is the lowest bottom among
	/// visible item controls and visible groups, but at least the root's minimum height. The width
	/// is the widest visible group or the LayoutControl width, whichever is larger. Otherwise the
	/// control's own size is used, and the width gets 2 added either way. For example, bottoms of
	/// 120 and 250 with a root minimum of 200 give a height of 250, and a 380-wide group in a
	/// 400-wide layout gives a width of 402.
	/// </summary>
	private Size CalculateOptimalSize(XtraUserControl xtraUserControl)
	{
		int width = 0;
		int height = 0;
		if (xtraUserControl.Controls.OfType<LayoutControl>().FirstOrDefault() is LayoutControl layoutControl)
		{
			int lowestBottom = 0;
			foreach (BaseLayoutItem item in (CollectionBase)layoutControl.Items)
			{
				// A group whose Visibility is Never adds nothing, neither its bounds nor its
				// width.
				if (item is LayoutControlGroup layoutControlGroup && layoutControlGroup.Visibility == LayoutVisibility.Never)
				{
					continue;
				}
				if (item is LayoutControlItem layoutControlItem && layoutControlItem.Control != null && layoutControlItem.Control.Visible)
				{
					lowestBottom = Math.Max(lowestBottom, layoutControlItem.Control.Bounds.Bottom);
				}
				LayoutControlGroup visibleGroup = item as LayoutControlGroup;
				if (visibleGroup != null && visibleGroup.Visibility != LayoutVisibility.Never)
				{
					lowestBottom = Math.Max(lowestBottom, visibleGroup.Bounds.Bottom);
					width = Math.Max(width, visibleGroup.Width);
				}
			}
			int contentHeight = Math.Max(lowestBottom, layoutControl.Root.MinSize.Height);
			width = Math.Max(width, layoutControl.Width);
			height = Math.Max(height, contentHeight);
		}
		else
		{
			width = xtraUserControl.Width;
			height = xtraUserControl.Height;
		}
		return new Size(width + controlDefaultWidthDifference, height);
	}

	/// <summary>
	/// The callback is attached only when the control's direct parent is a garvotorForm; otherwise
	/// nothing happens.
	/// </summary>
	public static void SetLocationChangedCallback(XtraUserControl control, EventHandler function)
	{
		if (control.Parent is garvotorForm parentForm)
		{
			parentForm.LocationChanged += function;
		}
	}

	/// <summary>
	/// This replaces any handlers already added through OnCloseForm instead of combining with them.
	/// </summary>
	public static void SetCloseFormCallback(XtraUserControl control, ValidEventHandler function)
	{
		if (control.Parent is garvotorForm parentForm)
		{
			parentForm.onCloseFormHandler = function;
		}
	}

	public void FormClose()
	{
		Close();
	}

	/// <summary>
	/// ParentForm finds the form even when the control is nested deeper; with no form, nothing
	/// happens.
	/// </summary>
	public static void CloseForm(XtraUserControl control)
	{
		Form parentForm = control.ParentForm;
		if (parentForm == null)
		{
			return;
		}
		parentForm.Close();
	}

	public static void HideForm(XtraUserControl control)
	{
		Form parentForm = control.ParentForm;
		if (parentForm == null)
		{
			return;
		}
		parentForm.Hide();
	}

	private void frmDialog_FormLoad(object sender, EventArgs e)
	{
		// Only direct children of the form are checked for the interface.
		foreach (garvotorFormLoadInterface item in base.Controls.OfType<garvotorFormLoadInterface>())
		{
			item.CallOnFormLoad();
		}
	}

	private void frmDialog_FormShown(object sender, EventArgs e)
	{
		// The size is measured again here, once the layout exists, before the children are
		// notified.
		AdjustFormSize();
		foreach (garvotorFormShownInterface item in base.Controls.OfType<garvotorFormShownInterface>())
		{
			item.CallOnFormShown();
		}
	}

	private void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The callback runs even when the veto handler below then cancels the close.
		if (CallEventOnCloseForm != null)
		{
			CallEventOnCloseForm();
		}
		if (onCloseFormHandler != null && !onCloseFormHandler())
		{
			e.Cancel = true;
		}
	}
}
