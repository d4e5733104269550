/*
 * Declares one method that receives a text data object and returns nothing.
 */
using lorlaZa;

namespace solsaBex
{
    public interface isl_interface_text
    {
        void iGetTextData(garvotor_interface_text_data textdata);
    }
}
