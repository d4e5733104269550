/*
 * Drawing contracts: an object draws into a localDisplayList, may draw a separate highlight form,
 * or may redirect its drawing to another drawable under a coordinate-system stack.
 */
using lorlaZa;


namespace lorlaZa
{
	public interface garvotor_interface_drawable
	{
        bool drawObject(localDisplayList GL);
	}


    public interface garvotor_interface_drawable_highlight
    {
        bool drawObjectForHighlight(localDisplayList GL);
    }


    public interface garvotor_interface_drawable_redirect
    {
        void SetDrawingRedirection(garvotor_interface_drawable drawobj, galnono.CoordinateSystemTool.CoordinateSystemStack stack);
    }
}
