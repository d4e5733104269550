/*
 * Lets an object render itself onto a canvas it is handed and report the outcome as a bool.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

using System.Xml.Serialization;




using GeometrieManager;


using solsaBex;

using solvino.lorlaZa;

using lorlaZa;
using caldero;



namespace solvino.lorlaZa.Interfaces
{
    public interface GraphicCanvasDrawingObjectInterface
	{
		// Display 
		bool DrawToDrawingCanvas( GraphicCanvasDrawingInterface canvas);
	
	}
}
