/*
 * Chains line and arc segments, in order, into one curve held in CurveList. The start and end
 * vertices come from the first and last segment, while extents, transforms and containment tests
 * go to every segment. Drawing and sub-curve selection first convert the whole chain into a
 * geometry curve through CAD_ConversionTool. CheckArcDirection reverses arcs so that each one ends
 * where the next segment begins.
 */
using System;
using System.Collections;
using DotSpatial.Topology;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel;

[Serializable]
public class CAD_ConnectedCurve :
	CAD_Curve,
	SerializationInterface,
	garvotor_interface_transformable,
	garvotor_interface_drawable,
	garvotor_interface_subcurveSelect
{
	/// <summary>
	/// IsClosed is only stored and serialized here; no segment is added or checked because of it.
	/// </summary>
	public bool IsClosed;

	public ArrayList CurveList = new();

	public CAD_ConnectedCurve()
	{
	}


	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(1);
		cb.AddArrayList(CurveList);
		cb.AddBool(ref IsClosed);
		base.DefineSerializationData(cb);
	}

	public override string ToString()
	{
		return "Line-Arc Polyline";
	}

	public override CAD_Vertex_3D GetStartVertex()
	{
		// An empty CurveList makes these lookups throw, so the chain needs at least one segment.
		return ((CAD_Curve)CurveList[0]).GetStartVertex();
	}

	public override CAD_Vertex_3D GetEndVertex()
	{
		return ((CAD_Curve)CurveList[CurveList.Count - 1]).GetEndVertex();
	}

	public void AddLine(double xpa, double ypa, double xpe, double ype)
	{
		AddLine(xpa, ypa, 0, xpe, ype, 0);
	}

	public void AddLine(double xpa, double ypa, double zpa, double xpe, double ype, double zpe)
	{
		var cline = new CAD_Line();
		cline.StartVertex.X = xpa;
		cline.StartVertex.Y = ypa;
		cline.StartVertex.Z = zpa;
		cline.EndVertex.X = xpe;
		cline.EndVertex.Y = ype;
		cline.EndVertex.Z = zpe;
		CurveList.Add(cline);
	}


	public void AddArc(double xpa, double ypa, double xpe, double ype, double radius)
	{
		AddArc(xpa, ypa, 0, xpe, ype, 0, radius);
	}

	public void AddArc(double xpa, double ypa, double zpa, double xpe, double ype, double zpe, double radius)
	{
		// GeoArc.Create derives the stored start, end and center from the given endpoints and
		// radius. The center always gets Z 0, while the endpoints take the given Z values.
		var arc = new GeoArc();
		var ret = arc.Create(xpa, ypa, xpe, ype, radius);
		var carc = new CAD_Arc();
		carc.StartVertex.X = arc.SP.X;
		carc.StartVertex.Y = arc.SP.Y;
		carc.StartVertex.Z = zpa;
		carc.EndVertex.X = arc.EP.X;
		carc.EndVertex.Y = arc.EP.Y;
		carc.EndVertex.Z = zpe;
		carc.CenterVertex.X = arc.CP.X;
		carc.CenterVertex.Y = arc.CP.Y;
		carc.CenterVertex.Z = 0;
		carc.Radius = radius;
		CurveList.Add(carc);
	}


	public override bool GetExtents(GeoExtents ext)
	{
		// Each segment enlarges the shared extents object; the result is true even for an empty
		// list.
		foreach (CAD_Data_Base actObject in CurveList)
		{
			actObject.GetExtents(ext);
		}

		return true;
	}


	public override void Transform(transformationDefinitionBase transform)
	{
		foreach (CAD_Data_Base actObject in CurveList)
		{
			actObject.Transform(transform);
		}
	}


	public override void TransformProject(transformationDefinitionBase transform)
	{
		foreach (CAD_Data_Base actObject in CurveList)
		{
			actObject.TransformProject(transform);
		}
	}

	public override bool drawObject(localDisplayList GL)
	{
		GL.AddConnectedCurve2D(CAD_ConversionTool._Instance.ConvertConnectedCurve(this), LineWidth);
		GL.SetConnectedObject(this);
		return true;
	}

	public bool SubcurveSelection(graphicInteractiveContextSubcurveData data)
	{
		var retVal = false;
		GeoPoint GP = new();
		GeoCurve connectedSegment = null;
		double segmentStart;
		double segmentEnd;
		int retSegment;
		// The closest segment is found on the converted curve, and retSegment is then used as an
		// index into CurveList. The conversion must therefore yield one segment per list entry, in
		// the same order.
		var lret = (GeoTool.MeetPointDef)CAD_ConversionTool._Instance.ConvertConnectedCurve(this).GetClosestSegment(
			data.CurrentSelectionPoint, ref GP,
			out segmentStart, out segmentEnd, out retSegment, out connectedSegment);
		// Only an absolute meet selects a segment. Any other result, or a segment that is neither
		// line nor arc, leaves data unchanged and returns false.
		if (lret == GeoTool.MeetPointDef.MeetAbsolute)
		{
			var curveobj = (CAD_Data_Base)CurveList[retSegment];
			if (curveobj is CAD_Line)
			{
				var cline = (CAD_Line)curveobj;
				var subCurve = new graphicInteractiveContextSubcurveDataLine();
				subCurve.StartPoint.setCoord(cline.StartVertex.X, cline.StartVertex.Y, cline.StartVertex.Z);
				subCurve.EndPoint.setCoord(cline.EndVertex.X, cline.EndVertex.Y, cline.EndVertex.Z);
				data.SubCurve = subCurve;
				retVal = true;
			}
			else if (curveobj is CAD_Arc)
			{
				var carc = (CAD_Arc)curveobj;
				var subCurve = new graphicInteractiveContextSubcurveDataArc();
				subCurve.StartPoint.setCoord(carc.StartVertex.X, carc.StartVertex.Y, carc.StartVertex.Z);
				subCurve.EndPoint.setCoord(carc.EndVertex.X, carc.EndVertex.Y, carc.EndVertex.Z);
				subCurve.Radius = carc.Radius;
				data.SubCurve = subCurve;
				retVal = true;
			}
		}

		return retVal;
	}

	public override InsideTypeDef CheckInside(GeoToolInside tool)
	{
		var ret = InsideTypeDef.IsOutside;
		foreach (CAD_Data_Base actObject in CurveList)
		{
			// One segment inside is enough for the whole chain to count as inside.
			if (actObject.CheckInside(tool) == InsideTypeDef.IsInside)
			{
				ret = InsideTypeDef.IsInside;
				break;
			}
		}

		return ret;
	}


	/// <summary>
	/// Reverses each arc that is followed by another segment when the arc's start lies closer to
	/// that segment's start than its end does. Example: an arc from (0,0) to (10,0) followed by a
	/// line starting at (0,0) gives distances 0 and 10, so the arc is reversed to end at (0,0).
	/// Lines and a last arc are never changed.
	/// </summary>
	public void CheckArcDirection()
	{
		var n = 1;
		while (n < CurveList.Count)
		{
			var prevSegment = (CAD_Curve)CurveList[n - 1];
			var actSegment = (CAD_Curve)CurveList[n];
			if (prevSegment is CAD_Arc)
			{
				var prevArc = (CAD_Arc)prevSegment;
				if (GeoTool.Get().PointDistance(prevArc.GetStartVertex(), actSegment.GetStartVertex()) <
				    GeoTool.Get().PointDistance(prevArc.GetEndVertex(), actSegment.GetStartVertex()))
				{
					prevArc.Reverse();
				}
			}

			n++;
		}
	}
}
