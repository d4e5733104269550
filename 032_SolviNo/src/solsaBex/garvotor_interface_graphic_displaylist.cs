namespace solsaBex
{
    /// <summary>
    /// A display list to draw into; callers cast it to lorlaZa.localDisplayList.
    /// </summary>
    public interface garvotor_interface_graphic_displaylist
    {
    }
}
