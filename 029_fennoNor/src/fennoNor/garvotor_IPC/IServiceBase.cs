/*
 * WCF service contract with two operations: one opens the connection and one passes a
 * TransferSerializationContainer. Neither sets IsOneWay, so both are request-reply calls.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using fennoNor.garvotor_IPC;
using fennoNor.garvotor_common;

namespace fennoNor.garvotor_IPC
{
    [ServiceContract]
    public interface IServiceBase
    {
        [OperationContract]
        void EstablishConnection();

        [OperationContract]
        void TransferSerializationContainer(TransferSerializationContainer container);
    }
}
