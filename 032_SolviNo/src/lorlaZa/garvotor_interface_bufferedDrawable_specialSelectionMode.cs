namespace lorlaZa
{
    /// <summary>
    /// Marks a drawable whose graphic is always drawn directly into the display list, even when it
    /// keeps a draw buffer (see graphicToolFunctions.DrawObjectToDisplaylist).
    /// </summary>
    public interface garvotor_interface_bufferedDrawable_specialSelectionMode
    {
    }
}
