/*
 * Extends IPointCloudUI with message display and clearing, plus a fill-combobox call and a
 * set-current call for each of reduce areas, axes and control cuts.
 */
namespace renreTra.UserInterface
{
    /// <summary>
    /// Interface zum Benutzerinterface
    /// </summary>
    public interface InputHandlerConnectionUI : IPointCloudUI
    {
        void DisplayMessage(string text);

        void ClearMessage();

        void ReduceAreaFillCombobox();

        void ReduceAreaSetCurrent(DataStructures.CloudReduceBase area);

        void AxisFillCombobox();

        void AxisSetCurrent(DataStructures.ICloudAxis axis);

        void ControlCutFillCombobox();

        void ControlCutSetCurrent(DataStructures.ICloudControlCut controlCut);
    }
}
