/*
 * Lets an object report whether it can be removed and remove itself using given data.
 */
using GeometrieManager;

using solsaBex;


using lorlaZa;


using galnono;


namespace lorlaZa 
{
    public interface garvotor_interface_remove
    {
        bool RemoveObject(garvotor_interface_remove_data data);

        bool IsRemoveableObject();
    }
}
