/*
 * Contract for any object that draws itself onto a given canvas.
 */
namespace renreTra.DataStructures
{
    public interface garvotor_drawableObject
    {
        void drawObject(garvotor_drawingCanvas canvas);
    }
}
