namespace solsaBex
{
    /// <summary>
    /// A building part (wall) handed to the line edit functions of the building module.
    /// </summary>
    public interface garvotor_interface_HB_Bauteil
    {
    }
}
