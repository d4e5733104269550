/*
 * Declares one method that performs object selection through a callback object.
 */
namespace talbeNia
{
    public interface isl_interface_objectSelection 
    {
        void IF_ObjectSelectionPerform(garvotor_interface_objectSelectionCallback cb);
    }
}
