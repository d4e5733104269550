/*
 * DA11 quantity object with a settable name and station.
 */
namespace solsaBex
{
    public interface garvotor_interface_DA11_mengenObj
    {
        string ObjectName { get; set; }

        double IF_GetStation();
        void IF_SetStation(double value);
    }
}
