/*
 * Counterpart of IGlobalChangeable: writes its changed data onto a given changeable object.
 */
namespace solsaBex
{
    public interface IGlobelDataTransferable
    {
        void SetChangedObjectDataTo(IGlobalChangeable changeableObject);
    }
}
