namespace solsaBex
{
    /// <summary>
    /// An undo item handed out by IF_CreateUndoItem; the undo tool casts it to its own item class.
    /// </summary>
    public interface garvotor_interface_BaseUndoItem
    {
    }
}
