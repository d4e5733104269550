using System.IO;

using System.ServiceModel;
using System.ServiceModel.Description;

using caldero;

namespace fennoNor.garvotor_IPC
{
    /// <summary>
    /// T - interface based to IServiceBase
    ///
    /// </summary>
    public class ServiceProxyBase<T> : ClientBase<T> where T : class, fennoNor.garvotor_IPC.IServiceBase
    {
        public ServiceProxyBase(string endpointname) : base(
            new ServiceEndpoint(
                ContractDescription.GetContract(typeof(T)),
                new NetNamedPipeBinding(),
                new EndpointAddress("net.pipe://localhost/" + endpointname + "/" + endpointname)))
        {
        }

        /// <summary>
        /// Calling this function forces the implementation of the IServiceBase interface to be called, which means
        /// it will call EstablishConnection() on server side.
        /// </summary>
        public void InvokeEstablishConnection()
        {
            // The call reaches the server's EstablishConnection; ServiceBase's version of it does
            // nothing.
            Channel.EstablishConnection();
        }

        /// <summary>
        /// The function string travels beside the data; ServiceBase hands the whole transport to
        /// ConsumeTransferSerializationContainer, so a derived service can read it.
        /// </summary>
        public void Transfer(SerializationContainer container, string functioninfo = "")
        {
            fennoNor.garvotor_IPC.TransferSerializationContainer transport = new fennoNor.garvotor_IPC.TransferSerializationContainer();
            transport.DataStream        = new MemoryStream();
            transport.FunctionInformationString = functioninfo;

            // The whole container is written into a fresh MemoryStream, which becomes the payload
            // the server reads with ReadFromMemoryStream.
            container.WriteToMemoryStream(transport.DataStream);

            TransferSerializationContainer(transport);
        }

        public void SendFunction(FunctionBaseClass function)
        {
            // Because this container holds a FunctionBaseClass, the server runs PerformFunction on
            // it and skips ConsumeTransferSerializationContainer.
            SerializationContainer container = new SerializationContainer();
            container.AddObject(function);
            Transfer(container);
        }

        public void TransferSerializationContainer(fennoNor.garvotor_IPC.TransferSerializationContainer transport)
        {
            Channel.TransferSerializationContainer(transport);
        }

        /// <summary>
        /// Closes T to the base IServiceBase contract, for clients that need only the standard
        /// transfer and connection calls.
        /// </summary>
        public class ClientToServerStandardImplementation :
            fennoNor.garvotor_IPC.ServiceProxyBase<fennoNor.garvotor_IPC.IServiceBase>
        {
            public ClientToServerStandardImplementation(string endpointname) : base(endpointname)
            {
            }
        }
    }
}
