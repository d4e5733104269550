using GeometrieManager;

namespace GraphicManager_EQPPLT
{
	/// <summary>
	/// Summary description for GMGeomTextFont.
	/// </summary>
	public class GMGeomTextFont : GMGeomBase
	{
		/* Constructor*/		
		public GMGeomTextFont ()
		{
		}
	}
}
