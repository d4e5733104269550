using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace fennoNor.garvotor_IPC
{
    /// <summary>
    /// TC - Comunication interface class
    /// 
    /// It must be derived from the ServiceBase class
    /// 
    /// TI - Interface class
    /// 
    /// It must be derived from the IServiceBase interface
    /// 
    /// This template class simplifies the use of IPC calls.
    ///
    /// All one needs to do is to call the StartServer() function, e.g.
    /// 
    /// ServerHostBase hostonly = new ServerHostBase&lt;ServiceImplementation, IServiceImplementation&gt;();
    /// 
    /// if( !hostonly.StartServer(uniquestring)) { Console.WriteLine("Host couldnt be started, why?"); }
    /// 
    /// and the rest is done automatically.
    /// </summary>
    public class ServerHostBase<TC, TI>
    {
        /// <summary>
        /// Call the server host
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        public bool StartServer(string hostname)
        {
            try {
                NetNamedPipeBinding binding = new NetNamedPipeBinding();

                // Raising every quota to Int32.MaxValue stops large serialized containers from
                // being rejected by the binding's default limits, such as the 65536-byte default
                // for MaxReceivedMessageSize.
                int maxvalue = System.Int32.MaxValue;
                binding.MaxBufferSize             = maxvalue;
                binding.MaxBufferPoolSize         = maxvalue;
                binding.MaxReceivedMessageSize             = maxvalue;
                binding.ReaderQuotas.MaxStringContentLength  = maxvalue;
                binding.ReaderQuotas.MaxBytesPerRead         = maxvalue;
                binding.ReaderQuotas.MaxArrayLength          = maxvalue;
                binding.ReaderQuotas.MaxDepth                = maxvalue;
                binding.ReaderQuotas.MaxNameTableCharCount   = maxvalue;

                ServiceHost host = new ServiceHost(
                typeof( TC ),
                    new Uri(@"net.pipe://localhost/" + hostname));

                ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof( TI ), binding, hostname);
                // The host is only reachable after Open succeeds; a pipe name already in use makes
                // Open throw, which ends in the catch below.
                host.Open( );

                // True is returned only when Open completed and the description holds at least one
                // endpoint.
                if(host.Description.Endpoints.Count > 0) {
                    return true;
                }
            }
            catch {
            }
            // Every exception is swallowed here, so the caller sees only false and no reason.
            return false;
        }
    }
}
