/*
 * Declares nested types of the main form: a delegate for showing alert text with a hot-tracked
 * text and notification type on a form, a delegate taking a modal flag, and a one-method
 * interface.
 */
using System.Windows.Forms;
using solvino.garvotor_common;
using fennoNor.garvotor_common;
using talneRa;

namespace lorsaTra;

/// <summary>
///   Hauptformular der Anwendung.
/// </summary>
public partial class MainForm : garvotorRibbonBase, IMainForm, IFormRoot
{
    internal delegate void AlertControlShowtext(
        Form instance,
        string text,
        string hotTrackedText,
        CustomAlertControl.NotificationType notificationType);

    public delegate void DelegatePerformDisplayExternal3D(bool modal);

    public interface IControlFormAddToDockEvent
    {
        void IPrepareControlForDockPanel();
    }
}
