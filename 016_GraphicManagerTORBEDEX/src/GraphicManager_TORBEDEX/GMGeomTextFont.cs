using GeometrieManager;

namespace GraphicManager_TORBEDEX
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
