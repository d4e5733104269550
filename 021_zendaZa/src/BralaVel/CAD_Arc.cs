/*
 * Models a planar arc as start, center and end vertices plus a signed radius, with optional start
 * and end angles that are kept up to date only while UseAngle is set. Transforms move all three
 * vertices and then derive the angles again from the moved center. Drawing and sub-curve selection
 * pass on only the endpoints and the signed radius, so the sign of Radius carries the direction,
 * and Reverse relies on this by negating it.
 */
using System;
using DotSpatial.Topology;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel;

[Serializable]
public class CAD_Arc :
	CAD_Curve,
	SerializationInterface,
	garvotor_interface_transformable,
	garvotor_interface_drawable,
	garvotor_interface_subcurveSelect,
	garvotor_interface_CADLAYER_Arc,
	garvotor_interface_CADLAYER_Curve
{
	/// <summary>
	/// Radius gibt den Radius des Bogens, mit einem Vorzeichen für die Bogenrichtung, positiv im Uhrzeigersinn an.
	/// </summary>
	public double Radius;

	/// <summary>
	/// StartAngle [rad] beschreibt den Winkel zwischen der x-Achse und dem Bogenstartpunkt,
	/// mit der Verwendung von EndAngle kann daraus der Bogen berechnet werden.
	/// </summary>
	public double StartAngle;

	/// <summary>
	/// EndAngle [rad] beschreibt den Winkel zwischen der x-Achse und dem Bogenendpunkt,
	/// mit der Verwendung von StartAngle kann daraus der Bogen berechnet werden.
	/// </summary>
	public double EndAngle;

	/// <summary>
	/// UseAngle begrenzt die Verwendung der Winkeldefinition auf bei Bedarf aktivierte Flags.
	/// </summary>
	public bool UseAngle;

	public CAD_Vertex_3D StartVertex = new();
	/// <summary>
	/// Only the third constructor sets the center, apart from transforms and outside code; the
	/// other constructors leave it at its default.
	/// </summary>
	public CAD_Vertex_3D CenterVertex = new();
	public CAD_Vertex_3D EndVertex = new();

	public CAD_Arc()
	{
	}


	/// <summary>
	/// UseAngle stays false here, so the angles stay at zero and transforms do not update them.
	/// </summary>
	public CAD_Arc(double xa, double ya, double xe, double ye, double radius)
	{
		StartVertex.X = xa;
		StartVertex.Y = ya;
		EndVertex.X = xe;
		EndVertex.Y = ye;
		Radius = radius;
	}


	public CAD_Arc(double xa, double ya, double xe, double ye, double radius, double startAngle, double endAngle)
	{
		StartVertex.X = xa;
		StartVertex.Y = ya;
		EndVertex.X = xe;
		EndVertex.Y = ye;
		Radius = radius;
		StartAngle = startAngle;
		EndAngle = endAngle;
		UseAngle = true;
	}

	public CAD_Arc(double xa, double ya, double xe, double ye, double xc, double yc, double radius, double startAngle,
		double endAngle)
	{
		StartVertex.X = xa;
		StartVertex.Y = ya;
		EndVertex.X = xe;
		EndVertex.Y = ye;

		CenterVertex.X = xc;
		CenterVertex.Y = yc;
		Radius = radius;
		StartAngle = startAngle;
		EndAngle = endAngle;
		UseAngle = true;
	}

	public override void DefineSerializationData(SerializationCallback cb)
	{
		// Version 2 data stores UseAngle after the angles; data of another version ends after
		// EndAngle and leaves UseAngle at its current value. The field order must be the same for
		// reading and writing.
		cb.HandleVersion(2);
		if (cb.SerializationVersion == 2)
		{
			cb.AddObject(StartVertex);
			cb.AddObject(CenterVertex);
			cb.AddObject(EndVertex);
			cb.AddDouble(ref Radius);
			cb.AddDouble(ref StartAngle);
			cb.AddDouble(ref EndAngle);
			cb.AddBool(ref UseAngle);
		}
		else
		{
			cb.AddObject(StartVertex);
			cb.AddObject(CenterVertex);
			cb.AddObject(EndVertex);
			cb.AddDouble(ref Radius);
			cb.AddDouble(ref StartAngle);
			cb.AddDouble(ref EndAngle);
		}

		base.DefineSerializationData(cb);
	}

	public override CAD_Vertex_3D GetStartVertex()
	{
		return StartVertex;
	}

	public override CAD_Vertex_3D GetEndVertex()
	{
		return EndVertex;
	}

	public override string ToString()
	{
		return "Bogen";
	}

	public override void Transform(transformationDefinitionBase transform)
	{
		StartVertex.Transform(transform);

		EndVertex.Transform(transform);

		CenterVertex.Transform(transform);

		// The angles are computed again from the transformed center and endpoints rather than
		// transformed themselves, so they stay consistent with the vertices after a shift or
		// rotation.
		if (UseAngle)
		{
			StartAngle = GeoTool.Get().PointDirection(CenterVertex, StartVertex);
			EndAngle = GeoTool.Get().PointDirection(CenterVertex, EndVertex);
		}
	}


	public override void TransformProject(transformationDefinitionBase transform)
	{
		StartVertex.TransformProject(transform);
		EndVertex.TransformProject(transform);
		CenterVertex.TransformProject(transform);
		if (UseAngle)
		{
			StartAngle = GeoTool.Get().PointDirection(CenterVertex, StartVertex);
			EndAngle = GeoTool.Get().PointDirection(CenterVertex, EndVertex);
		}
	}

	public override bool drawObject(localDisplayList GL)
	{
		// If the endpoints lie within 0.00001 of each other, the arc is not drawn, but the method
		// still reports success.
		if (GeoTool.Get().PointDistance(StartVertex, EndVertex) > 0.00001)
		{
			GL.AddLineWidth(LineWidth);
			var renderObject =
				GL.AddArc2D(StartVertex, EndVertex, Radius);

			GL.SetConnectedObject(this);
		}

		return true;
	}

	public bool SubcurveSelection(graphicInteractiveContextSubcurveData data)
	{
		// The sub-curve gets both endpoints with their Z values and the signed radius but not the
		// center, and the call always returns true.
		var subCurve = new graphicInteractiveContextSubcurveDataArc();
		subCurve.StartPoint.setCoord(StartVertex.X, StartVertex.Y, StartVertex.Z);
		subCurve.EndPoint.setCoord(EndVertex.X, EndVertex.Y, EndVertex.Z);
		subCurve.Radius = Radius;
		data.SubCurve = subCurve;
		return true;
	}


	public override InsideTypeDef CheckInside(GeoToolInside tool)
	{
		// The arc counts as inside only when both endpoints pass the point test; an arc with one
		// endpoint inside is reported as outside.
		var ret = InsideTypeDef.IsOutside;
		if (tool.CheckPointInside(StartVertex))
		{
			if (tool.CheckPointInside(EndVertex))
			{
				ret = InsideTypeDef.IsInside;
			}
		}

		return ret;
	}

	/// <summary>
	/// Kehrt die Zeichenrichtung des Bogens um.
	/// </summary>
	public void Reverse()
	{
		// Swaps the X and Y of start and end and negates Radius, so the same arc is described from
		// the other end; CAD_ConnectedCurve.CheckArcDirection relies on this.
		var ox = StartVertex.X;
		var oy = StartVertex.Y;
		StartVertex.X = EndVertex.X;
		StartVertex.Y = EndVertex.Y;
		EndVertex.X = ox;
		EndVertex.Y = oy;
		Radius *= -1;
	}

	public garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex()
	{
		return StartVertex;
	}

	public garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex()
	{
		return EndVertex;
	}

	public double IF_GetRadius()
	{
		return Radius;
	}
}
