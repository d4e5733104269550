/*
 * Holds the keys and module name that link a block reference to its block and module, and writes
 * them through the serialization callback before the base class data.
 */
using solsaBex;
using System;
using lorlaZa;
using caldero;
using galnono;


namespace BralaVel;

[Serializable]
public class CAD_BlockReference_Base : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
{
	public long ModuleKey;
	public string BlockReferenceKey = "";
	public string FunctionKey = "";
	public string ModuleName = "";

	public CAD_BlockReference_Base()
	{
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);
		cb.AddString(ref BlockReferenceKey);
		cb.AddString(ref FunctionKey);
		cb.AddString(ref ModuleName);
		cb.AddLong(ref ModuleKey);
		base.DefineSerializationData(cb);
	}
}
