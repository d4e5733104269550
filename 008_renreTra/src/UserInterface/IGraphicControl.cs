using renreTra.DataStructures;
using static renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings;

namespace renreTra.UserInterface
{
    /// <summary>
    /// Interface to a graphic control within the graphic point cloud system. It is used of the components of a dock panel to 
    /// register and unregister themself to the main drawing control for the point cloud.
    /// </summary>
    public interface IGraphicControl
    {
        /// <summary>
        /// Must be paired with UnregisterControl when the panel goes away.
        /// </summary>
        void RegisterControl();

        void UnregisterControl();

        void ClearAll();

        void InitializeGraphicViewDefinitionByCloudData();

        void RedrawAll();

        void RedrawTemp();

        void RedrawAdditional();

        /// <summary>
        /// Drawing code checks this to abort the current pass, either for cancel or for a pending
        /// restart.
        /// </summary>
        bool HasDrawingCancelledOrRestart();

        DisplayColorValuesDefinition GetCurrentColorMode();

        /// <summary>
        /// Hides point data while other content still redraws; undo with EnableDisplayPointdata.
        /// </summary>
        void DisableDisplayPointdata();

        void EnableDisplayPointdata();
    }
}
