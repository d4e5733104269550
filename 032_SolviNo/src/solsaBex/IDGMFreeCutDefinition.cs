/*
 * Cut definition that reports changes to a registered receiver and can clear its object list.
 * GetLinePoints returns nothing, so it can only hand back its line ends through the two point
 * objects passed in.
 */
namespace solsaBex
{
    public interface IDGMFreeCutDefinition
    {
        void SetChangeNotification(dalbetia.dalbetia_object_interface receiver);
        void ClearObjectList();
        void GetLinePoints(InterfacePointBase pa, InterfacePointBase pe);
        bool GetIsSelectionCut();
    }
}
