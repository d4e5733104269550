namespace talbeNia
{
    /// <summary>
    /// Callback handed to IF_ObjectSelectionPerform; the selected object reports through it.
    /// </summary>
    public interface garvotor_interface_objectSelectionCallback
    {
    }
}
