/*
 * Lets an object handle selection of one of its subcurves.
 */
using GeometrieManager;

using solsaBex;


using lorlaZa;




namespace lorlaZa 
{
	public interface garvotor_interface_subcurveSelect
	{
		bool SubcurveSelection(graphicInteractiveContextSubcurveData data);



	}
}
