/*
 * Two change callbacks for viewer data: the main control gets a bare notification, and the user
 * control receives the ViewerDataContainer.
 */
namespace lorlaZa
{
    public interface IFViewerDataContainerMainControl
    {
        void IFViewerDataContainerChangeEvent();
    }

    public interface IFViewerDataContainerUserControl
    {
        void IFViewerDataContainerChangeEvent(ViewerDataContainer data);
    }
}
