/*
 * Supplies the hooks for a long-running point cloud task: drawing is locked for the whole run and
 * released afterwards, and progress text goes to the application's wait form.
 */
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
  public class TaskDescriptionPointcloud : solvino.garvotor_taskManager.taskDescriptionBase
  {
    public TaskDescriptionPointcloud()
    {
     
    }

    public override void EventBeforeTaskPerforming()
    {
      PointCloudApplication.Instance.LockAllDrawingActions();
    }

    public override void EventAfterTaskPerforming()
    {
      PointCloudApplication.Instance.UnlockAllDrawingActions();
    }

    public override void StartProgressBar(string text)
    {
      // The wait form is shown before its text is set; UpdateProgressBar only changes the text, so
      // it expects the form to be open already.
      PointCloudApplication.Instance.ConnectionUI.ShowWaitForm();
      PointCloudApplication.Instance.ConnectionUI.SetWaitFormDescription(text);
    }

    public override void UpdateProgressBar(string text)
    {
      PointCloudApplication.Instance.ConnectionUI.SetWaitFormDescription(text);
    }

    public override void StopProgressBar()
    {
      PointCloudApplication.Instance.ConnectionUI.CloseWaitForm();
    }
  }
}
