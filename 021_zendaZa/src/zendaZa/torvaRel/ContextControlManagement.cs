/*
 * Shows user controls in small floating windows and keeps every window it opens in the shared
 * static Forms list, in the order they were opened. A caller wraps a control in a
 * ContextControlForm, gives it a location and calls Show. Show builds the window from the form
 * factory, sizes it around the control and puts it on screen. ShowFormAtRightSide chains each new
 * window to the right of the last one, and RemoveLastControl and CloseAllForms close windows taken
 * from the list. GlobalOwnerForm becomes the owner of every window the two Show methods create.
 * The nested interfaces declare callbacks that hosted controls and forms can implement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace zendaZa.torvaRel;

public partial class ContextControlManagement
{
  /// <summary>
  /// Static and shared by all callers; its last entry is the window ShowFormAtRightSide places
  /// against and the one RemoveLastControl closes.
  /// </summary>
  public static List<ContextControlManagement.ContextControlForm> Forms = new List<ContextControlManagement.ContextControlForm>();
  public static Form GlobalOwnerForm = null;

  public static void ShowFormAtCursorPosition(UserControl control, string text)
  {
    ContextControlManagement.ContextControlForm controlForm = new ContextControlManagement.ContextControlForm(control, ContextControlManagement.GlobalOwnerForm)
    {
      FormText = text
    };
    ContextControlManagement.Forms.Add(controlForm);
    // The location has to be set before Show, because Show copies it into the window only once.
    controlForm.Location = Cursor.Position;
    controlForm.Show();
  }

  public static void ShowFormAtRightSide(UserControl control, string text)
  {
    ContextControlManagement.ContextControlForm controlForm = new ContextControlManagement.ContextControlForm(control, ContextControlManagement.GlobalOwnerForm);
    controlForm.FormText = text;
    if (ContextControlManagement.Forms.Count > 0)
    {
      // The last entry is read before the new one is added, so it must already have been shown for
      // its InternalForm to exist.
      ContextControlManagement.ContextControlForm form = ContextControlManagement.Forms.Last<ContextControlManagement.ContextControlForm>();
      ContextControlManagement.Forms.Add(controlForm);
      // The new window starts one pixel right of the last window's right edge, at the same top;
      // e.g. a last window at (100, 50) that is 302 wide puts the new one at (403, 50).
      controlForm.Location = new System.Drawing.Point(form.InternalForm.Location.X + form.InternalForm.Size.Width + 1, form.InternalForm.Location.Y);
    }
    else
    {
      ContextControlManagement.Forms.Add(controlForm);
      // With no window open yet, the first one starts at the mouse cursor.
      controlForm.Location = Cursor.Position;
    }
    controlForm.Show();
  }

  public static void RemoveLastControl()
  {
    if (ContextControlManagement.Forms.Count <= 0)
      return;
    ContextControlManagement.ContextControlForm controlForm = ContextControlManagement.Forms.Last<ContextControlManagement.ContextControlForm>();
    controlForm.InternalForm.Close();
    bool flag = ContextControlManagement.Forms.Remove(controlForm);
  }

  public static void CloseAllForms()
  {
    // Each close is wrapped on its own, so one failure, such as an entry never shown whose
    // InternalForm is still null, does not stop the others.
    foreach (ContextControlManagement.ContextControlForm controlForm in ContextControlManagement.Forms)
    {
      try
      {
        controlForm.InternalForm.Close();
      }
      catch (Exception ex)
      {
      }
    }
  }

  public class ContextControl
  {
    public UserControl InternalControl;
    public ContextControlManagement.ContextControl ParentControl;
    public ContextControlManagement.ContextControl CurrentSubControl;
    /// <summary>
    /// In the corner numbering of GetPointByMatrix, 7 is the top-left corner and 9 the top-right.
    /// </summary>
    public int OwnDockPoint = 7;
    public int ParentDockPoint = 9;

    public ContextControl(UserControl control) => this.InternalControl = control;
  }

  public class ContextControlForm
  {
    /// <summary>
    /// Null until Show creates it; members that read it need Show to have run first.
    /// </summary>
    public Form InternalForm;
    public Form OwnerForm;
    public ContextControlManagement.ContextControl UsedControl;
    public string FormText = string.Empty;
    public System.Drawing.Point Location;

    public ContextControlForm(UserControl control, Form owner)
    {
      this.UsedControl = new ContextControlManagement.ContextControl(control);
      this.OwnerForm = owner;
    }

    public ContextControlForm(ContextControlManagement.ContextControl control) => this.UsedControl = control;

    public void Show()
    {
      // A new window is made on each call, so calling Show twice opens a second window and
      // replaces the reference to the first.
      this.InternalForm = CommonDataGraphicViewBase.controlsource.ICreateControlForm();
      this.InternalForm.Owner = this.OwnerForm;
      this.InternalForm.Controls.Clear();
      this.InternalForm.Controls.Add((Control) this.UsedControl.InternalControl);
      this.InternalForm.ControlBox = true;
      this.InternalForm.TopMost = true;
      this.InternalForm.Text = this.FormText;
      this.InternalForm.SizeGripStyle = SizeGripStyle.Hide;
      this.InternalForm.FormBorderStyle = FormBorderStyle.FixedDialog;
      // The border style is set before this line, so the difference between outer and client
      // height covers the FixedDialog title bar and borders; e.g. a 300 x 200 control with a
      // difference of 39 gives a 302 x 241 window.
      int num = this.InternalForm.Height - this.InternalForm.ClientRectangle.Height;
      System.Drawing.Size size = this.UsedControl.InternalControl.Size;
      this.InternalForm.Size = new System.Drawing.Size(size.Width + 2, size.Height + num + 2);
      this.InternalForm.Opacity = 0.8;
      // A manual start position makes the window use the Location set below instead of a position
      // the system chooses.
      this.InternalForm.StartPosition = FormStartPosition.Manual;
      this.InternalForm.Location = this.Location;
      this.InternalForm.Show();
    }

    /// <summary>
    /// Maps 1 to 9, laid out like a numeric keypad, to a point on the window's outer frame: 1, 4
    /// and 7 take the left edge, 2, 5 and 8 the middle, 3, 6 and 9 the right; 7, 8 and 9 take the
    /// top, 4, 5 and 6 the middle, 1, 2 and 3 the bottom. E.g. a window at (100, 50) sized 200 x 80
    /// gives (300, 90) for 6. Any other number leaves both coordinates at 0.
    /// </summary>
    public System.Drawing.Point GetPointByMatrix(int matrix)
    {
      System.Drawing.Point point = new System.Drawing.Point();
      System.Drawing.Point location = this.InternalForm.Location;
      System.Drawing.Size size = this.InternalForm.Size;
      if (matrix == 1 || matrix == 4 || matrix == 7)
        point.X = location.X;
      else if (matrix == 2 || matrix == 5 || matrix == 8)
        point.X = location.X + size.Width / 2;
      else if (matrix == 3 || matrix == 6 || matrix == 9)
        point.X = location.X + size.Width;
      if (matrix == 1 || matrix == 2 || matrix == 3)
        point.Y = location.Y + size.Height;
      else if (matrix == 4 || matrix == 5 || matrix == 6)
        point.Y = location.Y + size.Height / 2;
      else if (matrix == 7 || matrix == 8 || matrix == 9)
        point.Y = location.Y;
      return point;
    }
  }

  public interface IControlFormCloseEvent
  {
    void ICallControlEventFormClose();
  }

  /// <summary>
  /// The management a context form is connected to (handed to IFormConnectManagement).
  /// </summary>
  public interface IContextControlManagement
  {
  }

  public interface IFormConnectManagement
  {
    void IConnectControlManagement(ContextControlManagement.IContextControlManagement ccm);
  }

  public interface IControlLoadEvent
  {
    void ICallControlEventLoad();
  }

  public interface IControlParentForm
  {
    void ICallFormClose();
  }

  public interface IControlParentFormConnection
  {
    void ISetParentFormConnection(ContextControlManagement.IControlParentForm parent);
  }

  public interface IControlState
  {
    bool IsControlClosed();
  }
}
