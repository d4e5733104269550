/*
 * A fixed-size tool-window dialog hosts an xctrlInputHeightAtConnectingPoints that fills the form.
 * Heights go in and the result and cancel flag come out through static members of that control
 * class, not the hosted instance, so the values are shared by every instance. An optional callback
 * registered with SetCloseFormEvent runs when the form closes.
 */
using DevExpress.XtraEditors;
using talneRa;
using System.Windows.Forms;
using System.Drawing;
/// <summary>
/// Form for input of the height at connecting points
/// </summary>
public class garvotorInputHeightAtConnectingPoints : XtraForm
{
    public delegate void EventOnCloseForm();
    EventOnCloseForm CallEventOnCloseForm;

    // --- Constructors ---------------------------------------------------
    /// <summary>
    /// Form for input
    /// </summary>
    /// <param name="Title"></param>
    public garvotorInputHeightAtConnectingPoints(string Title)
    {
        InitializeComponent();
        this.Text = Title;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        CloseBox = false;
        AddControl(new xctrlInputHeightAtConnectingPoints());
    }

    /// <summary>
    /// Places the form at the given coordinates instead of centring it on its parent.
    /// </summary>
    public garvotorInputHeightAtConnectingPoints(string Title, int startPositionX, int startPositionY)
    {
        InitializeComponent();
        this.Text = Title;
        StartPosition = FormStartPosition.Manual;
        Location = new Point(startPositionX, startPositionY);
        MaximizeBox = false;
        CloseBox = false;
        AddControl(new xctrlInputHeightAtConnectingPoints());
    }

    public void SetCloseFormEvent(EventOnCloseForm function)
    {
        CallEventOnCloseForm = function;
    }

    /// <summary>
    /// Both constructors call this first so the closing handler is attached before the control is
    /// added.
    /// </summary>
    public void InitializeComponent()
    {
        this.FormClosing += frmDialog_FormClosing;
    }

    public void AddControl(XtraUserControl UserControl)
    {
        UserControl.Dock = DockStyle.Fill;
        // The form is the control's size plus a 20 by 30 margin, e.g. a 300x200 control gives a
        // 320x230 form, and that size is also the minimum.
        Size = new Size(UserControl.Size.Width + 20, UserControl.Size.Height + 30);
        MinimumSize = Size;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        UserControl.MaximumSize = Size.Empty;
        Controls.Add(UserControl);
    }

    /// <summary>
    /// The exception handler is set only when the first child control is the input control;
    /// otherwise nothing happens.
    /// </summary>
    public void SetInputException(garvotor_interface_InputException inputException)
    {
        if (Controls.Count > 0)
        {
            if (Controls[0] is xctrlInputHeightAtConnectingPoints)
            {
                ((xctrlInputHeightAtConnectingPoints)Controls[0]).inputException = inputException;
            }
        }
    }

    public void SetValues(double height1, double height2)
    {
        xctrlInputHeightAtConnectingPoints.Height1 = height1;
        xctrlInputHeightAtConnectingPoints.Height2 = height2;
    }

    public double GetValue()
    {
        return xctrlInputHeightAtConnectingPoints.ResultHeight;
    }

    public bool IsCanceled()
    {
        return xctrlInputHeightAtConnectingPoints.Canceled;
    }

    /// <summary>
    /// The control's parent must be an XtraForm, or the cast throws.
    /// </summary>
    public static void CloseForm(XtraUserControl control)
    {
        ((XtraForm)control.Parent).Close();
    }

    private void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (CallEventOnCloseForm != null)
            CallEventOnCloseForm();
    }
}
