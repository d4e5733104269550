using System;
using System.Collections;
using System.Drawing;
using GeometrieManager;

namespace BralaVel;

public static partial class CadPreview
{
	/// <summary>
	/// Plan extent of all CAD objects of a symbol; an empty or unmeasurable list gives a unit box
	/// at the origin, so the scale stays finite.
	/// </summary>
	private static void CalculateSymbolPreviewBoundaries(IList objectList, out double leftestX, out double lowestY,
		out double rightestX, out double heighestY)
	{
		var ext = new GeoExtents();
		foreach (var obj in objectList)
		{
			if (obj is CAD_Data_Base cadObject)
			{
				cadObject.GetExtents(ext);
			}
		}

		if (!ext.IsValid())
		{
			leftestX = 0;
			lowestY = 0;
			rightestX = 1;
			heighestY = 1;
			return;
		}

		leftestX = ext.MinPoint.X;
		lowestY = ext.MinPoint.Y;
		rightestX = ext.MaxPoint.X;
		heighestY = ext.MaxPoint.Y;
	}

	/// <summary>
	/// Draws lines, polylines, circles and arcs of a symbol scaled by multiplicator from
	/// startX/startY; y runs upward, so it is mirrored at maxHeight.
	/// </summary>
	private static void DrawSymbolPreview(Graphics g, IList objectList, double multiplicator, int maxHeight,
		double startX, double startY)
	{
		PointF ToScreen(double x, double y) =>
			new PointF((float)(startX + x * multiplicator), (float)(maxHeight - (startY + y * multiplicator)));

		foreach (var obj in objectList)
		{
			if (obj is not CAD_Data_Base cadObject || !cadObject.GetIsVisible())
			{
				continue;
			}

			using (var pen = new Pen(cadObject.GetBorderColor()))
			{
				switch (cadObject)
				{
					case CAD_Line line:
						g.DrawLine(pen, ToScreen(line.StartVertex.X, line.StartVertex.Y),
							ToScreen(line.EndVertex.X, line.EndVertex.Y));
						break;
					case CAD_Line_2D line2D:
						g.DrawLine(pen, ToScreen(line2D.StartVertex.X, line2D.StartVertex.Y),
							ToScreen(line2D.EndVertex.X, line2D.EndVertex.Y));
						break;
					case CAD_Polyline polyline when polyline.Vertices.Count > 1:
						var points = new PointF[polyline.Vertices.Count];
						for (var i = 0; i < points.Length; i++)
						{
							var vertex = (CAD_Vertex_3D)polyline.Vertices[i];
							points[i] = ToScreen(vertex.X, vertex.Y);
						}

						g.DrawLines(pen, points);
						break;
					case CAD_Circle circle:
						var center = ToScreen(circle.CenterVertex.X, circle.CenterVertex.Y);
						var r = (float)(circle.Radius * multiplicator);
						g.DrawEllipse(pen, center.X - r, center.Y - r, 2 * r, 2 * r);
						break;
					case CAD_Arc arc when arc.Radius > 0:
						// Counter-clockwise from start to end vertex; screen y is mirrored, so the
						// angles change sign.
						var arcCenter = ToScreen(arc.CenterVertex.X, arc.CenterVertex.Y);
						var arcRadius = (float)(arc.Radius * multiplicator);
						var startAngle = Math.Atan2(arc.StartVertex.Y - arc.CenterVertex.Y, arc.StartVertex.X - arc.CenterVertex.X) * 180 / Math.PI;
						var endAngle = Math.Atan2(arc.EndVertex.Y - arc.CenterVertex.Y, arc.EndVertex.X - arc.CenterVertex.X) * 180 / Math.PI;
						var sweep = endAngle - startAngle;
						if (sweep <= 0) sweep += 360;
						g.DrawArc(pen, arcCenter.X - arcRadius, arcCenter.Y - arcRadius, 2 * arcRadius, 2 * arcRadius,
							(float)-startAngle, (float)-sweep);
						break;
				}
			}
		}
	}
}
