/*
 * Keeps blocks in an untyped list, finds and removes them by BlockKey, and can drop the blocks
 * that a layer does not reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;


namespace BralaVel;

[Serializable]
public class CAD_Block_List : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable
{
	public ArrayList CADBlockList = new();

	public CAD_Block_List()
	{
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);
		cb.AddArrayList(CADBlockList);
		base.DefineSerializationData(cb);
	}

	public void Clear()
	{
		CADBlockList.Clear();
	}

	public void ClearUnreferencedBlocks(CAD_ObjectLayer layer)
	{
		// Matches are collected first and removed afterwards, because removing from an ArrayList
		// while it is being enumerated makes the enumerator throw.
		var toRemove = new List<CAD_Block_Base>();
		foreach (CAD_Block_Base block in CADBlockList)
			if (!layer.HasReference(block))
				toRemove.Add(block);
		foreach (var current in toRemove)
		{
			CADBlockList.Remove(current);
		}
	}

	public void AddLayer(CAD_Block_Base block, string name)
	{
		block.BlockKey = name;
		// Appends even if a block with that name already exists; GetBlock then returns the one
		// added earlier.
		var rv = CADBlockList.Add(block);
	}

	public CAD_Block_Base? GetBlock(string name)
	{
		CAD_Block_Base? ret = null;
		foreach (CAD_Block_Base actBlock in CADBlockList)
		{
			if (actBlock.BlockKey.CompareTo(name) == 0)
			{
				ret = actBlock;
				break;
			}
		}

		return ret;
	}

	public void RemoveBlock(string name)
	{
		CAD_Block_Base? actObject;
		// The lookup repeats until no match is left, so every block with the name is removed.
		while ((actObject = GetBlock(name)) != null)
			CADBlockList.Remove(actObject);
	}
}
