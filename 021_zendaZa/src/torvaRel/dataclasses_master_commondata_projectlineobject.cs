/*
 * A line built from copied vertices, plus a serializable orientation that lists point links with a
 * direction flag. CommonDataLinkedPartLine gets its vertices by copying another line or by adding
 * points one at a time. AddVertexWithDoublePointCheck folds a point that lands on the last vertex
 * into that vertex's radius. Stored data of an older format, with a line link and an orientation
 * list, is read and then discarded.
 */
using System.Collections.Generic;
using valtenia.VectorGeometry;
using ixderen.LineDataFunctions;
using solsaBex;
using lorlaZa;
using caldero;
using GeometrieManager;
using dalnoRix;

namespace torvaRel
{
	public class CommonDataLinkedPartLine : CommonDataNamedLine
	{
		public CommonDataLinkedPartLine()
		{
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(2);
			// Version 1 data stored a line link and an orientation list. They are read into locals
			// only so the base data that follows is read in step, and are then dropped. Newer data
			// stores nothing extra here.
			switch (cb.SerializationVersion)
			{
				case 1:
					CommonDataLineLinkGUID tCommonDataLineLinkGUID = new CommonDataLineLinkGUID();
					List<CommonDataLinkedPartLineOrientation> tList = new List<CommonDataLinkedPartLineOrientation>();
					tCommonDataLineLinkGUID = cb.AddObjectNullable<CommonDataLineLinkGUID>(tCommonDataLineLinkGUID);
					cb.AddGenericObjectList(tList);
					break;
				default:
					break;
			}
			base.DefineSerializationData(cb);
		}
		protected override void SetAllGuidsNewInternal()
		{
			base.SetAllGuidsNewInternal();
		}

		public override CommonDataNamedLine CallCreateLine()
		{
			return new CommonDataLinkedPartLine();
		}

		public override CommonDataNamedLine CreateCopy()
		{
			return this.CreateCopy(false);
		}

		public override CommonDataNamedLine CreateCopy(bool fullCopy)
		{
			return (CommonDataLinkedPartLine)base.CreateCopy(fullCopy);
		}
		public (double start, double end) GetStationRangeOnAxis(EQPAxisTool.EQPTAxisDef axis)
		{
			// Both end vertices are projected onto the axis, and the stations come back in
			// ascending order: stations 120 and 80 give (80, 120).
			var start = baseModuleLineTool._Instance.GetStation(axis, new GeoPoint(GetFirstVertex()));
			var end = baseModuleLineTool._Instance.GetStation(axis, new GeoPoint(GetLastVertex()));
			if (end < start)
			{
				return (end, start);
			}
			return (start, end);
		}

		public void ConvertLine(CommonDataNamedLine line)
		{
			// Vertices and styles are copied, but ParentLinegroup is shared with the source line.
			foreach (var pt in line.VertexList)
			{
				this.VertexList.Add(pt.CreateCopy());
				
			}
			this.Name = line.Name;
			this.ParentLinegroup = line.ParentLinegroup;
			if (line.LineStyle != null) { this.LineStyle = line.LineStyle.CreateCopy(); }
			if (line.SurfaceStyle != null) { this.SurfaceStyle = line.SurfaceStyle.CreateCopy(); }
		}

		public override CommonDataLineVertex AddNamedPoint(CommonDataNamedPoint original)
		{
			CommonDataLineVertex tPoint = null;
			// A vertex is copied through CopyVertex, and any other named point gets a new vertex
			// from CreateVertex. Either way the result is appended and returned.
			if (original is CommonDataLineVertex)
			{
				tPoint=CopyVertex((CommonDataLineVertex)original);
			}
			else
			{
				tPoint=CreateVertex(original);
			}
			this.VertexList.Add(tPoint);
			return tPoint;
		}

		public CommonDataLineVertex AddVertexWithDoublePointCheck (object addobj,double xc, double yc, double zc,double radius, bool forward)
		{
			CommonDataLineVertex v = null;
			var addPoint = true;
			var lastPoint = GetLastVertex();
			if (this.VertexList.Count>0)
			{
				// A point closer than 0.00001 in plan to the last vertex counts as a double point.
				// Only the last vertex's radius changes, and null is returned.
				if (GeoTool.Get().CoordDistance2D(lastPoint.X, lastPoint.Y, xc, yc) < 0.00001)
				{
					lastPoint.Radius = radius;
					addPoint = false;    // Doppelpunkt
				}
			}
			if (addPoint)
			{
				if (addobj!=null)
				{
					// When addobj is a vertex, point link or named point, the new vertex takes its
					// position from that object, and xc, yc, zc serve only for the double point
					// check.
					if (addobj is CommonDataLineVertex)
					{
						var ov = (CommonDataLineVertex)addobj;
						v = CopyVertex(ov);
						v.Radius = radius;

					}
					else if (addobj is CommonDataPointLink)
					{
						var lo = (CommonDataPointLink)addobj;
						v = CreateVertex((CommonDataNamedPoint)lo.GetOriginal());
						v.Radius = radius;
					}
					else if (addobj is CommonDataNamedPoint)
					{
						var o = (CommonDataNamedPoint)addobj;
						v = CreateVertex(o);
						v.Radius = radius;
					}
				}
				if (v == null)
				{
					// A null addobj, or one of another type, falls back to a plain vertex at the
					// given coordinates.
					v = CreateVertex();
					v.X = xc;
					v.Y = yc;
					v.Z = zc;
					v.Radius = radius;
				}
				VertexList.Add(v);
			}
			return v;
		}
	}

	public class CommonDataLinkedPartLineOrientation : SerializationInterface
	{
		private bool isLinkedForward;
		private List<CommonDataPointLink> linkList = new List<CommonDataPointLink>();
		public CommonDataLinkedPartLineOrientation()
		{
		}

		public List<CommonDataPointLink> LinkList { get => linkList; set => linkList = value; }
		public bool IsLinkedForward { get => isLinkedForward; set => isLinkedForward = value; }
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddGenericObjectList(linkList);
			cb.AddBool(ref isLinkedForward);
		}

		/// <summary>
		/// Returns null when the list is empty, and GetLastLink does the same.
		/// </summary>
		public CommonDataPointLink GetFirstLink()
		{
			if (this.linkList.Count > 0)
			{
				return this.linkList[0];
			}
			else
			{
				return null;
			}
		}

		public CommonDataPointLink GetLastLink()
		{
			if (this.linkList.Count > 0)
			{
				return this.linkList[this.linkList.Count - 1];
			}
			else
			{
				return null;
			}
		}

		public CommonDataLinkedPartLineOrientation CreateCopy()
		{
			var copy = new CommonDataLinkedPartLineOrientation();
			foreach (var link in this.linkList)
			{
				// Each copied link points to the same original point as its source link, so copies
				// share points but not link objects.
				var copyLink = new CommonDataPointLink((CommonDataNamedPoint)link.GetOriginal());
				copy.LinkList.Add(copyLink);
			}
			copy.IsLinkedForward = this.isLinkedForward;
			return copy;
		}
	}
}
