/*
 * Declares the user interface calls available to point cloud code: raising the main window,
 * editing a point, a line or any UserControl, closing or saving edits, and a wait form.
 */
using renreTra.DataStructures;
using System.Windows.Forms;

namespace renreTra.UserInterface
{
    /// <summary>
    /// Interface to user interface functions.
    /// </summary>
    public interface IPointCloudUI
    {
        void BringMainWindowToFront();

        /// <summary>
        /// The previous point defaults to null, so callers may pass only the current one.
        /// </summary>
        void ShowPointDataEdit(ICloudPointNamed currentPoint, ICloudPointNamed previousPoint = null);

        void ShowLineDataEdit(ICloudLine currentLine, ICloudLine previousLine = null);

        void ShowUserControlEdit(UserControl control, string headertext);

        void CloseEditData(bool abort);

        void SaveEditData(ICloudPointNamed currentPoint);

        void SaveEditData(ICloudLine currentLine);

        void ShowWaitForm();

        void CloseWaitForm();

        void SetWaitFormCaption(string caption);

        void SetWaitFormDescription(string description);
    }
}
