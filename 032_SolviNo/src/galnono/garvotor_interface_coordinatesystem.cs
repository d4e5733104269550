/*
 * Extends the transformable contract with a call that fills a passed CoordinateSystem3D and
 * reports success.
 */
using GeometrieManager;

using solsaBex;

using lorlaZa;




using galnono;


namespace galnono 
{
	public interface garvotor_interface_coordinatesystem:garvotor_interface_transformable
	{
		bool GetCoordinateSystem(CoordinateSystemTool.CoordinateSystem3D coordsys);
	}
}
