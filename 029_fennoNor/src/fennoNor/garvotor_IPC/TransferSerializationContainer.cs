/*
 * A data contract that carries a function description string and a memory stream, both serialized
 * as data members.
 */
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;


namespace fennoNor.garvotor_IPC

{
	[DataContract]
	public class TransferSerializationContainer {
		[DataMember]
		public string FunctionInformationString = string.Empty;
		[DataMember]
		public MemoryStream DataStream;
	}
}
