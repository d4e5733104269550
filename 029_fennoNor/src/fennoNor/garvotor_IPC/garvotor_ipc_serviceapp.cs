/*
 * Server side of the pipe: ServiceBase implements IServiceBase and unpacks each incoming stream
 * into a SerializationContainer. Every object that is a FunctionBaseClass has PerformFunction run
 * on the server. Only when none is found does the whole container go to the virtual
 * ConsumeTransferSerializationContainer for derived services. FunctionBaseClass is the base for
 * such remote calls, which clients send through SendFunction.
 */
using System.ServiceModel;
using System.ServiceModel.Description;

using caldero;

namespace fennoNor.garvotor_IPC
{
    /// <summary>
    /// Basic implementation of communication interface
    /// </summary>
    public class ServiceBase : fennoNor.garvotor_IPC.IServiceBase
    {
        /// <summary>
        /// Base class constructor
        /// </summary>
        public ServiceBase( )
        {
        }

        /// <summary>
        /// Required implementation of IServiceBase interface
        /// </summary>
        public void EstablishConnection()
        {
        }

        /// <summary>
        /// Entry point for all client-to-server transfers
        /// </summary>
        /// <param name="transport"></param>
        public void TransferSerializationContainer(TransferSerializationContainer transport)
        {
            SerializationContainer container = new SerializationContainer();
            bool                   noprocess = container.ReadFromMemoryStream(transport.DataStream);
            bool                   process   = true;

            // Functions run in container order. If a container mixes functions and other objects,
            // only the functions run: for {FunctionA, DataB}, A runs, process becomes false, and
            // DataB is never passed on.
            foreach( SerializationInterface obj in container.GetObjects( ) )
            {
                FunctionBaseClass theClass  = obj as FunctionBaseClass;
                if(theClass != null) {
                    theClass.PerformFunction();
                    process = false;
                }
            }
            // An empty container leaves process true, so the consumer is still called, with no
            // objects.
            if(process) {
                ConsumeTransferSerializationContainer(container, transport);
            }
        }

        /// <summary>
        /// Implement this in the derived class, when you need this function.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="transport"></param>
        public virtual void ConsumeTransferSerializationContainer(SerializationContainer container, TransferSerializationContainer transport)
        { }
    }

    /// <summary>
    /// This is for transmitting remote function calls to the serverside
    /// </summary>
    public class FunctionBaseClass : global::caldero.SerializationInterface
    {
        /// <summary>
        /// Base class constructor
        /// </summary>
        public FunctionBaseClass( )
        {
        }

        /// <summary>
        /// You can override SerializationInterface member
        ///
        /// If so, make sure to call base.DefineSerializationData(cb),
        /// </summary>
        /// <param name="cb"></param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Derived overrides must call this base version so version 1 is handled before their
            // own fields.
            cb.HandleVersion(1);
        }

        /// <summary>
        /// Override to implement client-to-server communication functionality
        /// </summary>
        public virtual void PerformFunction()
        {
        }
    }
}
