/*
 * Represents a circle by its center and radius. Transforms move only the center, and the
 * containment test checks only the center point. The point interface exposes the center as a 2D
 * point: Z always reads as zero and writes to it are discarded, even when a constructor has set
 * CenterVertex.Z.
 */
using System;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel;

[Serializable]
public class CAD_Circle :
	CAD_Curve,
	SerializationInterface,
	garvotor_interface_drawable,
	garvotor_interface_transformable,
	InterfacePointBase,
	garvotor_interface_CADLAYER_Circle,
	garvotor_interface_CADLAYER_Curve
{
	public CAD_Vertex_3D CenterVertex = new();
	/// <summary>
	/// Direction is serialized with the circle, but drawing, transforms and the containment test
	/// here do not use it.
	/// </summary>
	public CAD_Vertex_3D Direction = new();
	/// <summary>
	/// new() on a double yields 0, so a circle from the default constructor has radius zero until
	/// one is set.
	/// </summary>
	public double Radius = new();

	public CAD_Circle()
	{
	}


	public CAD_Circle(double xc, double yc, double radius)
	{
		CenterVertex.X = xc;
		CenterVertex.Y = yc;
		Radius = radius;
	}


	public CAD_Circle(double xc, double yc, double zc, double radius)
	{
		CenterVertex.X = xc;
		CenterVertex.Y = yc;
		CenterVertex.Z = zc;
		Radius = radius;
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);
		cb.AddObject(CenterVertex);
		cb.AddObject(Direction);
		cb.AddDouble(ref Radius);
		base.DefineSerializationData(cb);
	}

	public override string ToString()
	{
		return "Kreis";
	}

	public override bool drawObject(localDisplayList GL)
	{
		// The circle is drawn from the center's X and Y only.
		GL.AddCircle2D(CenterVertex.X, CenterVertex.Y, Radius, LineWidth);
		GL.SetConnectedObject(this);
		return true;
	}

	public override void Transform(transformationDefinitionBase transform)
	{
		CenterVertex.Transform(transform);
	}


	public override void TransformProject(transformationDefinitionBase transform)
	{
		CenterVertex.TransformProject(transform);
	}

	public double X
	{
		get => CenterVertex.X;
		set => CenterVertex.X = value;
	}

	public double Y
	{
		get => CenterVertex.Y;
		set => CenterVertex.Y = value;
	}

	public double Z
	{
		get => 0;
		set
		{
		}
	}

	public bool Is3D => false;

	public override InsideTypeDef CheckInside(GeoToolInside tool)
	{
		var ret = InsideTypeDef.IsOutside;
		if (tool.CheckPointInside(CenterVertex))
		{
			ret = InsideTypeDef.IsInside;
		}

		return ret;
	}

	public garvotor_interface_CADLAYER_Vertex3D IF_GetCenterVertex()
	{
		return CenterVertex;
	}

	public double IF_GetRadius()
	{
		return Radius;
	}
}
