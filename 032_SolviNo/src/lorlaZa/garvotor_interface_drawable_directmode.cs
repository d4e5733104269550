namespace lorlaZa
{
    /// <summary>
    /// An object that draws itself directly onto the bitmap or device context; the display list
    /// keeps only a reference to it (see displayObjectDirectDraw).
    /// </summary>
    public interface garvotor_interface_drawable_directmode
    {
    }
}
