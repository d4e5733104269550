/*
 * Names a block by BlockKey and keeps its member CAD objects in an untyped list, which is written
 * as a whole after the key. AddObject appends with no duplicate or null check.
 */
using System;
using System.Collections;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;


namespace BralaVel;

[Serializable]
public class CAD_Block_Base : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
{
	public string BlockKey = "";

	public ArrayList CADObjectList = new();

	public CAD_Block_Base()
	{
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);
		cb.AddString(ref BlockKey);
		cb.AddArrayList(CADObjectList);
		base.DefineSerializationData(cb);
	}

	public void AddObject(CAD_Data_Base obj)
	{
		CADObjectList.Add(obj);
	}
}
