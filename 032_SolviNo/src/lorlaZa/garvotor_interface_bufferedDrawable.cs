/*
 * A drawable that can also hand out its DrawDataBuffer.
 */
using lorlaZa;


namespace lorlaZa
{	
    public interface garvotor_interface_bufferedDrawable : garvotor_interface_drawable
	{
		DrawDataBuffer GetDrawDataBuffer();

	}
}
