namespace solvino.lorlaZa.Interfaces
{
    /// <summary>
    /// Marks a canvas-drawing object that draws in screen (pixel) coordinates, so it stays in place
    /// on the screen when the view is panned.
    /// </summary>
    public interface GraphicCanvasDrawingLocalObjectInterface
    {
    }
}
