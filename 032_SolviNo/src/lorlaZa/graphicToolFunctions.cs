namespace lorlaZa
{
    using System.Collections.Generic;
    using System.Linq;

    using solvino.lorlaZa;

    /// <summary>
    /// This class is a static helper class for drawing, which converts a drawable object into a drawable object
    /// containing display list elements for visualization of the itesm.
    /// </summary>
    public class graphicToolFunctions
	{
		public graphicToolFunctions()
		{
		}
		/// <summary>
		/// Routes by interface: special-selection buffered objects always draw directly into GL,
		/// other buffered objects are copied from their own buffer, and everything else draws
		/// directly.
		/// </summary>
		public static void DrawObjectToDisplaylist(garvotor_interface_drawable drawobj, localDisplayList GL)
		{
			if (drawobj is garvotor_interface_bufferedDrawable_specialSelectionMode)
			{
				bool retcode = drawobj.drawObject(GL);
			}
			else if (drawobj is garvotor_interface_bufferedDrawable)
			{
				garvotor_interface_bufferedDrawable idrawable = (garvotor_interface_bufferedDrawable)drawobj;

				// The buffer is checked and possibly refreshed before its list is read, so the
				// copy reflects the object's current state.
				idrawable.GetDrawDataBuffer().CheckAndRedraw(drawobj);

				if (idrawable.GetDrawDataBuffer().OwnGL2D.listOfObjects.Count > 0)
				{
					// Appends the buffer's element references to GL; GL is never cleared here, so
					// callers own clearing between passes.
					GL.listOfObjects.AddRange(idrawable.GetDrawDataBuffer().OwnGL2D.listOfObjects);
				}
			}
			else
			{
				bool retcode = drawobj.drawObject(GL);
			}
		}

        /// <summary>
        /// Sets Width on every line-width element already in GL; elements added afterwards keep
        /// their own width.
        /// </summary>
        public static void SetDisplaylistLinewidth(localDisplayList GL, double width)
        {
            GL
                    .listOfObjects
                    .OfType<displayListLineWidth>()
                    .ToList()
                    .ForEach(x => x.Width = width); 
        }
	}
}
