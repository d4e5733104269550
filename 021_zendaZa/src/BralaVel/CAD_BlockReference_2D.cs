/*
 * Places a block reference at a 2D insert point with a rotation angle and a scale factor.
 * Transforms move only the insert point, and drawing adds nothing and returns false.
 */
using System;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel;

[Serializable]
public class CAD_BlockReference_2D : CAD_BlockReference_Base, SerializationInterface, garvotor_interface_transformable
{
	public CAD_Vertex_2D InsertPoint = new();
	public double RotationAngle = 0.0;
	public double ScaleFactor = 1.0f;
	/// <summary>
	/// The layer reference is left out of serialization, both by the attribute and in
	/// DefineSerializationData.
	/// </summary>
	[NonSerialized]
	public CAD_ObjectLayer? CurrentLayer;

	public CAD_BlockReference_2D()
	{
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);

		cb.AddObject(InsertPoint);
		cb.AddDouble(ref RotationAngle);
		cb.AddDouble(ref ScaleFactor);
		base.DefineSerializationData(cb);
	}

	public override void Transform(transformationDefinitionBase transform)
	{
		InsertPoint.Transform(transform);
	}


	public override void TransformProject(transformationDefinitionBase transform)
	{
		InsertPoint.TransformProject(transform);
	}

	public override bool drawObject(localDisplayList displaylist)
	{
		return false;
	}
}
