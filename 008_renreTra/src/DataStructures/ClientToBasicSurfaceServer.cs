/*
 * Forwards a single request through ServiceProxyBase's Channel to a BridgeToBasicSurfaceDefinition
 * service. The start and end Point3D are passed by ref, so the service can replace them, and its
 * bool result is returned as is.
 */
using System.ServiceModel;
using fennoNor.garvotor_IPC;
using solvino;
using System.Windows.Forms;
using System.ServiceModel.Description;


namespace renreTra.DataStructures
{
	#region client
	public class ClientToBasicSurfaceServer : ServiceProxyBase<BridgeToBasicSurfaceDefinition>
	{
		public ClientToBasicSurfaceServer(string endpointname) : base(endpointname)
		{
		}

		public bool SelectTransformationPoints(ref Point3D startpoint, ref Point3D endpoint)
		{
			return Channel.SelectTransformationPoints(ref startpoint, ref endpoint);
		}
	}
#endregion
}
