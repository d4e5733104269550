/*
 * Joins two triangulated surfaces along their outer boundaries into one result container. Each
 * public Perform variant computes the first hull of both inputs with TriangulationNeighbourTool
 * and wraps each object in a ConnectObjectData. Most variants insert each surface's hull points
 * into the other's boundary triangles, then build an ordered boundary point list per side.
 * ConnectSides or ConnectSidesWithoutCheck then stitches the two lists with a band of triangles.
 * Both surfaces are added to the result last. The fields objOne, hullOne, objTwo, hullTwo,
 * dataOne, dataTwo and NewTriangles carry state between these steps, and every Perform call
 * overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;

using drareTra;

namespace zalroRia
{
	/// <summary>
	/// Holds the state of one connection run. The Perform methods and PerformDEBUG() must fill the
	/// public tool and hull fields before the private steps read them.
	/// </summary>
	public class TriangulationToolConnectObjects
	{
		/// <summary>
		/// Tool and first hull of the first object; every Perform variant reassigns these fields.
		/// </summary>
		public TriangulationNeighbourTool objOne;
		public TriangulationNeighbourTool.HullData hullOne;
		public TriangulationNeighbourTool objTwo;
		public TriangulationNeighbourTool.HullData hullTwo;

		/// <summary>
		/// Receives the stitching triangles and, at the end, the triangles of both objects; each
		/// Perform variant replaces it with its tcRESULT argument.
		/// </summary>
		public TriangulationContainer NewTriangles = new TriangulationContainer();

		/// <summary>
		/// Working data per side, reused across calls; SetData and the Create*Pointlist methods
		/// clear their lists before refilling them.
		/// </summary>
		private ConnectObjectData dataOne = new ConnectObjectData();
		private ConnectObjectData dataTwo = new ConnectObjectData();

		public TriangulationToolConnectObjects()
		{
		}


        /// <summary>
        /// Computes only the first hull of each container and returns the result of
        /// TriangulationRepairTool.SetHullsTogether on them. It adds no triangles.
        /// </summary>
        public int PerformHullOnly(TriangulationContainer ptcONE, TriangulationContainer ptcTWO)
        {
            TriangulationContainer tcONE = null;
            TriangulationContainer tcTWO = null;

            tcONE = ptcONE;
            tcTWO = ptcTWO;

            objOne = new TriangulationNeighbourTool();
            TriangulationNeighbourTool.HullDefinitionData hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
            objOne.CalculateHulls(tcONE, hullDataOne);
            // Only the first hull in ListOfHulls is used; a container with no hull makes this
            // index throw.
            hullOne = hullDataOne.ListOfHulls[0];


            objTwo = new TriangulationNeighbourTool();
            TriangulationNeighbourTool.HullDefinitionData hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
            objTwo.CalculateHulls(tcTWO, hullDataTwo);
            hullTwo = hullDataTwo.ListOfHulls[0];

            return TriangulationRepairTool.SetHullsTogether(hullOne, hullTwo);
        }


		/// <summary>
		/// Full connection with a repair step first: orders the inputs by height, repairs both,
		/// aligns their hulls, refines the boundary triangles, then stitches the two boundaries
		/// into tcRESULT.
		/// </summary>
		public void Perform
			(
			TriangulationContainer ptcONE,
			TriangulationContainer ptcTWO,
			TriangulationContainer tcRESULT)
		{
			TriangulationContainer tcONE = null;
			TriangulationContainer tcTWO = null;

			NewTriangles = tcRESULT;

			// The input with the higher average Z becomes side one; on a tie, ptcTWO becomes side
			// one. For example, averages of 2.0 and 5.0 put the 5.0 surface first.
			if (ptcONE.GetUsedTriangleAverageZ() > ptcTWO.GetUsedTriangleAverageZ())
			{
				tcONE = ptcONE;
				tcTWO = ptcTWO;
			}
			else
			{
				tcONE = ptcTWO;
				tcTWO = ptcONE;
			}

            // Both ordered containers are repaired in place before any hull is taken, so the hulls
            // reflect the repaired meshes.
            TriangulationRepairTool repairTool = new TriangulationRepairTool();
            repairTool.RepairOnHulls_COMPLETE(tcONE);
            repairTool.RepairOnHulls_COMPLETE(tcTWO);

			objOne = new TriangulationNeighbourTool();
			objOne.SetData(tcONE);
			TriangulationNeighbourTool.HullDefinitionData hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(tcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			objTwo.SetData(tcTWO);
			TriangulationNeighbourTool.HullDefinitionData hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(tcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];

			TriangulationRepairTool.SetHullsTogether(hullOne, hullTwo);

			// SetData pairs each hull segment with its adjacent triangle; the cross insertion
			// below depends on these entries.
			dataOne.SetData(objOne, hullOne);
			dataTwo.SetData(objTwo, hullTwo);

			// Each side receives the other side's hull points that lie on its boundary segments,
			// so both boundaries end up with matching vertices.
			dataOne.AddHullPoints(dataTwo);
			dataTwo.AddHullPoints(dataOne);
			// Boundary triangles that received new points are replaced by a local Delaunay
			// triangulation of their corners plus those points.
			dataOne.RemoveTriangleAndCreateTriangulation();
			dataTwo.RemoveTriangleAndCreateTriangulation();


			// The tools and hulls are rebuilt from ptcONE and ptcTWO in the order passed in. These
			// rebuilt tools supply the containers added to the result at the end, while dataOne
			// and dataTwo keep the tools from the first pass.
			objOne = new TriangulationNeighbourTool();
			objOne.SetData(ptcONE);
			hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(ptcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			objTwo.SetData(ptcTWO);
			hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(ptcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];
			
			// Side one is given upward normals and side two downward normals.
			dataOne.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorUpside();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorDownside();

			// Point lists must exist before SynchronizePointlists, which indexes the first element
			// of side one.
			dataOne.CreateCompletePointlist();
			dataTwo.CreateCompletePointlist();

			this.SynchronizePointlists();

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();

			// Stitching happens after the invalid-triangle cleanup, so the new band refers to the
			// cleaned meshes.
			this.ConnectSides();

			// Both object meshes are merged into the result after the band, then one final
			// RemoveInvalid pass runs over everything.
			NewTriangles.AddData(objOne.OriginalTriangulationContainer);
			NewTriangles.AddData(objTwo.OriginalTriangulationContainer);
			NewTriangles.RemoveInvalid();
		}

		/// <summary>
		/// Skips repair, hull alignment and point insertion. It stitches the raw hull point lists
		/// index by index, so both hulls must already have the same count and start point.
		/// </summary>
		public void PerformWithoutCheck
			(
			TriangulationContainer ptcONE,
			TriangulationContainer ptcTWO,
			TriangulationContainer tcRESULT)
		{
			TriangulationContainer tcONE = null;
			TriangulationContainer tcTWO = null;

			NewTriangles = tcRESULT;

			if (ptcONE.GetUsedTriangleAverageZ() > ptcTWO.GetUsedTriangleAverageZ())
			{
				tcONE = ptcONE;
				tcTWO = ptcTWO;
			}
			else
			{
				tcONE = ptcTWO;
				tcTWO = ptcONE;
			}

			objOne = new TriangulationNeighbourTool();
			objOne.SetData(tcONE);
			TriangulationNeighbourTool.HullDefinitionData hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(tcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			objTwo.SetData(tcTWO);
			TriangulationNeighbourTool.HullDefinitionData hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(tcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];


			// SetDataOnly builds no hull entries; it leaves HullEntryList as any earlier call left
			// it.
			dataOne.SetDataOnly(objOne, hullOne);
			dataTwo.SetDataOnly(objTwo, hullTwo);

			// The lists are copies of the hull points, so stitching does not move the hull's own
			// point objects.
			dataOne.CreatePointlistByHulls();
			dataTwo.CreatePointlistByHulls();

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorUpside();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorDownside();

			this.ConnectSidesWithoutCheck();

			NewTriangles.AddData(objOne.OriginalTriangulationContainer);
			NewTriangles.AddData(objTwo.OriginalTriangulationContainer);
			NewTriangles.RemoveInvalid();
		}


		/// <summary>
		/// Same pipeline as Perform but without height ordering, repair or SetHullsTogether. ptcONE
		/// is always side one, and a null tcRESULT is replaced with a new container.
		/// </summary>
		public void PerformComplete
			(	TriangulationContainer ptcONE, 
				TriangulationContainer ptcTWO, 
				TriangulationContainer tcRESULT)
		{
			NewTriangles = tcRESULT;

			if (NewTriangles == null)
			{
				NewTriangles = new TriangulationContainer();
			}

			objOne = new TriangulationNeighbourTool();
			objOne.SetData(ptcONE);
			TriangulationNeighbourTool.HullDefinitionData hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(ptcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			objTwo.SetData(ptcTWO);
			TriangulationNeighbourTool.HullDefinitionData hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(ptcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];

			dataOne.SetData(objOne, hullOne);
			dataTwo.SetData(objTwo, hullTwo);

			dataOne.AddHullPoints(dataTwo);
			dataTwo.AddHullPoints(dataOne);
			dataOne.RemoveTriangleAndCreateTriangulation();
			dataTwo.RemoveTriangleAndCreateTriangulation();


			objOne = new TriangulationNeighbourTool();
			objOne.SetData(ptcONE);
			hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(ptcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			objTwo.SetData(ptcTWO);
			hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(ptcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorUpside();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorDownside();

			dataOne.CreateCompletePointlist();
			dataTwo.CreateCompletePointlist();

			this.SynchronizePointlists();

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();

			this.ConnectSides();

			this.NewTriangles.AddData(this.objOne.OriginalTriangulationContainer);
			this.NewTriangles.AddData(this.objTwo.OriginalTriangulationContainer);
			this.NewTriangles.RemoveInvalid();
		}

		/// <summary>
		/// Stitches the two boundary lists pairwise. Each point of side one first takes the X/Y of
		/// the point at the same index on side two. If their heights differ by less than 0.003, the
		/// lower point is raised to the higher one.
		/// </summary>
		private void ConnectSides()
		{
			TriangulationPoint p11 = null;
			TriangulationPoint p12 = null;
			TriangulationPoint p21 = null;
			TriangulationPoint p22 = null;

			TriangleGroup tg = NewTriangles.Groups.GetStandardSolidgroup();
			int newTriangles = 0;

			// Only the common prefix is used; extra points on the longer list get no band
			// triangles, and an empty list makes both loops do nothing.
			int listSize = Math.Min(dataOne.CompletePointList.Count, dataTwo.CompletePointList.Count);

			for (int j = 0; j < listSize; j++)
			{
				// These are the list objects themselves, and segment end points in a complete list
				// are the hull data's own point objects, so the edits below change them too.
				p12 = this.dataOne.CompletePointList[j];
				p11 = this.dataTwo.CompletePointList[j];
				p12.X = p11.X;
				p12.Y = p11.Y;

				// Example: Z values 1.000 and 1.002 differ by 0.002, so both become 1.002; values
				// 1.000 and 1.010 are left apart.
				if (Math.Abs(p12.Z - p11.Z) < 0.003)
				{
					if (p12.Z > p11.Z)
					{
						p11.Z = p12.Z;
					}
					else
					{
						p12.Z = p11.Z;
					}
				}
			}


			// Each step covers the quad between indices j-1 and j on both lists with two
			// triangles. n points per side give at most 2(n-1) triangles, for example 6 triangles
			// for n = 4.
			for (int j = 1; j < listSize; j++)
			{
				p11 = this.dataOne.CompletePointList[j - 1];
				p12 = this.dataOne.CompletePointList[j];
				p21 = this.dataTwo.CompletePointList[j - 1];
				p22 = this.dataTwo.CompletePointList[j];

				// AddTriangle receives a tolerance of 1e-9 and reports whether the triangle was
				// added; both triangles go into the standard solid group.
				if (this.NewTriangles.AddTriangle(tg, p12, p11, p21, 0.000000001))
				{
					newTriangles++;
				}

				if (this.NewTriangles.AddTriangle(tg, p21, p22, p12, 0.000000001))
				{
					newTriangles++;
				}
			}
			
		}


		/// <summary>
		/// Index-based stitching without moving or levelling any points, used by
		/// PerformWithoutCheck.
		/// </summary>
		private void ConnectSidesWithoutCheck()
		{
			// A count mismatch only shows a localized message; stitching still continues over the
			// shorter length.
			if (dataOne.CompletePointList.Count != dataTwo.CompletePointList.Count)
			{
				DialogResult dr = MessageBox.Show(LanguageSelector.Get(FC.Old.garvotor.prompt.inconsistent_pointlists)); 
			}

			TriangulationPoint p11 = null;
			TriangulationPoint p12 = null;
			TriangulationPoint p21 = null;
			TriangulationPoint p22 = null;

			TriangleGroup tg = NewTriangles.Groups.GetStandardSolidgroup();
			int newTriangles = 0;

			int listSize = Math.Min(dataOne.CompletePointList.Count, dataTwo.CompletePointList.Count);

			for (int j = 1; j < listSize; j++)
			{
				p11 = this.dataOne.CompletePointList[j - 1];
				p12 = this.dataOne.CompletePointList[j];
				p21 = this.dataTwo.CompletePointList[j - 1];
				p22 = this.dataTwo.CompletePointList[j];

				if (this.NewTriangles.AddTriangle(tg, p12, p11, p21, 0.000000001))
				{
					newTriangles++;
				}

				if (this.NewTriangles.AddTriangle(tg, p21, p22, p12, 0.000000001))
				{
					newTriangles++;
				}
			}

		}

		/// <summary>
		/// Rotates side two's closed point list so it starts at the point nearest to side one's
		/// first point, which lets ConnectSides pair points by index.
		/// </summary>
		private void SynchronizePointlists()
		{
			//Finde den Punkt in der zeite Liste, der am nächsten am ersten Punkt der ersten Liste liegt.

			TriangulationPoint tp = this.dataOne.CompletePointList[0];
			// Stays -1 when no point of side two lies closer than 1.0, and then the list is left
			// unchanged.
			int bestIndex = -1;
			double d;
			// Initial best distance of 1.0, so only candidates closer than one unit can be chosen.
			double bestValue = 1.0;

			for (int j = 0; j < this.dataTwo.CompletePointList.Count; j++)
			{
				TriangulationPoint ttp = this.dataTwo.CompletePointList[j];
				d = GeometrieManager.GeoTool.Get().PointDistance(tp, ttp);

				if (d < bestValue)
				{
					bestValue = d;
					bestIndex = j;
				}
			}

			// Index 0 already starts at the right point, so only a positive index triggers the
			// rotation.
			if (bestIndex > 0)
			{
				List<TriangulationPoint> neuePointList = new List<TriangulationPoint>();

				// The last element is skipped as the closing repeat of the first. Example:
				// [A,B,C,D,A'] with bestIndex 2 becomes [C,D], then [C,D,A,B], and then
				// [C,D,A,B,C'] after the closing copy is added; the count stays 5.
				for (int j = bestIndex; j < this.dataTwo.CompletePointList.Count - 1; j++)
				{
					neuePointList.Add(this.dataTwo.CompletePointList[j]);
				}

				for (int j = 0; j < bestIndex; j++)
				{
					neuePointList.Add(this.dataTwo.CompletePointList[j]);
				}

				// A new copy of the new first point closes the ring again instead of reusing the
				// same object.
				neuePointList.Add(new TriangulationPoint(neuePointList[0]));

				this.dataTwo.CompletePointList.Clear();
				this.dataTwo.CompletePointList.AddRange(neuePointList);
			}


		}
        
        



        /// <summary>
        /// Orders the inputs by height and computes their hulls without SetData or repair, then
        /// runs the parameterless PerformDEBUG on those fields.
        /// </summary>
        public void PerformDEBUG
			(
			TriangulationContainer ptcONE,
			TriangulationContainer ptcTWO,
			TriangulationContainer tcRESULT)
		{
			TriangulationContainer tcONE = null;
			TriangulationContainer tcTWO = null;

			NewTriangles = tcRESULT;

			if (ptcONE.GetUsedTriangleAverageZ() > ptcTWO.GetUsedTriangleAverageZ())
			{
				tcONE = ptcONE;
				tcTWO = ptcTWO;
			}
			else
			{
				tcONE = ptcTWO;
				tcTWO = ptcONE;
			}

			objOne = new TriangulationNeighbourTool();
			TriangulationNeighbourTool.HullDefinitionData hullDataOne = new TriangulationNeighbourTool.HullDefinitionData();
			objOne.CalculateHulls(tcONE, hullDataOne);
			hullOne = hullDataOne.ListOfHulls[0];

			objTwo = new TriangulationNeighbourTool();
			TriangulationNeighbourTool.HullDefinitionData hullDataTwo = new TriangulationNeighbourTool.HullDefinitionData();
			objTwo.CalculateHulls(tcTWO, hullDataTwo);
			hullTwo = hullDataTwo.ListOfHulls[0];

			this.PerformDEBUG();
		}

		/// <summary>
		/// Runs the insertion and stitching steps on whatever objOne, hullOne, objTwo and hullTwo
		/// already hold. Callers must set these fields first, and a null NewTriangles is replaced
		/// with a new container.
		/// </summary>
		public void PerformDEBUG()
		{
			if (NewTriangles == null)
			{
				NewTriangles = new TriangulationContainer();
			}

			dataOne.SetData(objOne, hullOne);
			dataTwo.SetData(objTwo, hullTwo);

			dataOne.AddHullPoints(dataTwo);
			dataTwo.AddHullPoints(dataOne);
			dataOne.RemoveTriangleAndCreateTriangulation();
			dataTwo.RemoveTriangleAndCreateTriangulation();

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorUpside();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.SetNormalVectorDownside();

			dataOne.CreateCompletePointlist();
			dataTwo.CreateCompletePointlist();

			this.SynchronizePointlists();

			dataOne.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();
			dataTwo.OriginalTriangulation.OriginalTriangulationContainer.RemoveInvalid();

			this.ConnectSides();

			NewTriangles.AddData(objOne.OriginalTriangulationContainer);
			NewTriangles.AddData(objTwo.OriginalTriangulationContainer);
			NewTriangles.RemoveInvalid();
		}




		/// <summary>
		/// Per-side working data: the tool and hull, the hull segments with their adjacent
		/// triangles, and the ordered boundary point list used for stitching.
		/// </summary>
		private class ConnectObjectData
		{
			public TriangulationNeighbourTool OriginalTriangulation;
			public TriangulationNeighbourTool.HullData OriginalHull;
			public List<HullEntry> HullEntryList = new List<HullEntry>();
			public List<TriangulationPoint> CompletePointList = new List<TriangulationPoint>();

			public ConnectObjectData()
			{
			}

			/// <summary>
			/// Stores the tool and hull only; used when the point list comes straight from the
			/// hull.
			/// </summary>
			public void SetDataOnly(TriangulationNeighbourTool triangulation, TriangulationNeighbourTool.HullData hulldata)
			{
				this.OriginalTriangulation = triangulation;
				this.OriginalHull = hulldata;
			}

			/// <summary>
			/// Rebuilds HullEntryList with one entry per consecutive hull point pair; a hull of 5
			/// points gives at most 4 entries.
			/// </summary>
			public void SetData(TriangulationNeighbourTool triangulation, TriangulationNeighbourTool.HullData hulldata)
			{
				this.OriginalTriangulation = triangulation;
				this.OriginalHull = hulldata;

				this.HullEntryList.Clear();

				int unknownCounter = 0;

				for (int i = 1; i < hulldata.HullPoints.Count; i++)
				{
					HullEntry he = new HullEntry();

					he.SegmentPA = hulldata.HullPoints[i - 1];
					he.SegmentPE = hulldata.HullPoints[i];
					// The triangle of this mesh that owns the boundary segment from SegmentPA to
					// SegmentPE.
					he.ConnectedTriangle = triangulation.GetConnectedHullTriangle(he.SegmentPA, he.SegmentPE);

					// Segments without an adjacent triangle are left out of the list, so later
					// point lists skip them.
					if (he.ConnectedTriangle == null)
					{
						unknownCounter++;
					}
					else
					{
						this.HullEntryList.Add(he);
					}
				}

				// Reports the number of skipped segments in a message box and then continues with
				// the remaining entries.
				if (unknownCounter > 0)
				{
					DialogResult dr = MessageBox.Show("Error on function \"SetData\" unknownCounter = " + unknownCounter.ToString() + "   This is a SERIOUS ERROR , pointcount where not continuing");

				}
			}



			/// <summary>
			/// Projects each hull point of the other side onto this side's segments. A point is
			/// assigned to at most one segment: the nearest one whose foot point lies within 0.001
			/// of it, is reported as an absolute meet, and lies more than 0.001 from both segment
			/// ends.
			/// </summary>
			public void AddHullPoints(ConnectObjectData other)
			{
				GeometrieManager.GeoPoint int1 = new GeometrieManager.GeoPoint();
				GeometrieManager.GeoPoint footPoint = new GeometrieManager.GeoPoint();
				GeometrieManager.GeoPoint sortpa = new GeometrieManager.GeoPoint();
				GeometrieManager.GeoPoint sortpe = new GeometrieManager.GeoPoint();
				double hoehe;
				double _dist;
				// Tolerance for both the projection distance and the clearance from segment ends.
				double sechziger = 0.001;

				foreach (TriangulationPoint tp in other.OriginalHull.HullPoints)
				{
					int1.setCoord(tp.X, tp.Y);

					double _smalldist = sechziger;
					HullEntry _proceedEntry = null;

					foreach (HullEntry he in this.HullEntryList)
					{
						if (GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(he.SegmentPA, he.SegmentPE, int1, ref footPoint, out _dist) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
						{
							if (_dist < _smalldist)
							{
								// The end-clearance checks keep points that coincide with an
								// existing hull vertex from being inserted twice.
								if (GeometrieManager.GeoTool.Get().PointDistance(he.SegmentPA, footPoint) > sechziger)
								{
									if (GeometrieManager.GeoTool.Get().PointDistance(he.SegmentPE, footPoint) > sechziger)
									{
										_smalldist = _dist;
										_proceedEntry = he;
									}
								}
							}
						}
					}

					if (_proceedEntry != null)
					{
                        // The new point keeps the X/Y of the other side's point but takes its
                        // height from this side's connected triangle at that position.
                        _proceedEntry.ConnectedTriangle.Original.CutPointOnTriangle(tp, out hoehe);
						_proceedEntry.NewPointList.Add(new TriangulationPoint(tp.X, tp.Y, hoehe));
					}
				}

				foreach (HullEntry he in this.HullEntryList)
				{
					sortpa.@set(he.SegmentPA);
					sortpe.@set(he.SegmentPE);

					// Sorting uses distances from sortpa, which is SegmentPA as adjusted by
					// LineChangeLength with 10.0 at both ends, so points sort in ascending
					// distance from that adjusted start.
					GeometrieManager.GeoTool.Get().LineChangeLength(ref sortpa, ref sortpe, 10.0, 10.0);
                    
					he.NewPointList.Sort(delegate(TriangulationPoint p1, TriangulationPoint p2)
					{
						double dis1 = GeometrieManager.GeoTool.Get().PointDistance(sortpa, p1);
						double dis2 = GeometrieManager.GeoTool.Get().PointDistance(sortpa, p2);
						if (dis1 > dis2)
						{
							return 1;
						}
						else if (dis2 > dis1)
						{
							return -1;
						}
						return 0;
					}
					          );

					double ccc = 0.003;
					bool hatWasGemacht = true;

					while (hatWasGemacht)
					{
						hatWasGemacht = false;

						// Scans backward and removes the later point of any pair closer than
						// 0.003, repeating until a pass removes nothing. Example: points at 0,
						// 0.002 and 0.004 along the segment collapse to the first point.
						for (int i = he.NewPointList.Count - 1; i > 0; i--)
						{
							TriangulationPoint temp1 = he.NewPointList[i - 1];
							TriangulationPoint temp2 = he.NewPointList[i];

							if (GeometrieManager.GeoTool.Get().PointDistance(temp1, temp2) < ccc)
							{
								temp2.X = temp1.X;
								temp2.Y = temp1.Y;
								he.NewPointList.RemoveAt(i);
								hatWasGemacht = true;
							}
						}
					}
				}
			}

			/// <summary>
			/// Fills CompletePointList with new copies of every hull point, in hull order.
			/// </summary>
			public void CreatePointlistByHulls()
			{
				this.CompletePointList.Clear();

				foreach (TriangulationPoint tp in this.OriginalHull.HullPoints)
				{
					this.CompletePointList.Add(new TriangulationPoint(tp));
				}
			}

			/// <summary>
			/// Builds the boundary sequence as the first entry's start point, then each entry's
			/// inserted points followed by its end point. Example: two entries give PA0, new
			/// points, PE0, new points, PE1.
			/// </summary>
			public void CreateCompletePointlist()
			{
				this.CompletePointList.Clear();


				for (int i = 0; i < this.HullEntryList.Count; i++)
				{
					HullEntry he = HullEntryList[i];

					if (i == 0)
					{
						this.CompletePointList.Add(he.SegmentPA);
					}

					foreach (TriangulationPoint tp in he.NewPointList)
					{
						this.CompletePointList.Add(new TriangulationPoint(tp));
					}
					// End points are added as the hull's own objects, while inserted points are
					// copied.
					this.CompletePointList.Add(he.SegmentPE);
				}

				double ccc = 0.003;
				bool hatWasGemacht = true;

				while (hatWasGemacht)
				{
					hatWasGemacht = false;

					for (int i = this.CompletePointList.Count - 1; i > 0; i--)
					{
						TriangulationPoint temp1 = CompletePointList[i - 1];
						TriangulationPoint temp2 = CompletePointList[i];

						if (GeometrieManager.GeoTool.Get().PointDistance(temp1, temp2) < ccc)
						{
							// temp2 may be a shared segment end point, so its X and Y are moved
							// onto temp1 before it leaves the list.
							temp2.X = temp1.X;
							temp2.Y = temp1.Y;
							CompletePointList.RemoveAt(i);
							hatWasGemacht = true;
						}
					}
				}
			}

			/// <summary>
			/// Groups the entries that received points by their connected triangle, since one
			/// triangle can border several segments. Each such triangle is then retriangulated
			/// together with all its new points.
			/// </summary>
			public void RemoveTriangleAndCreateTriangulation()
			{
				List<HullEntrySummary> lstHullSummaries = new List<HullEntrySummary>();

				foreach (HullEntry he in HullEntryList)
				{
					if (he.NewPointList.Count > 0)
					{
						HullEntrySummary currentSummary = null;

						// Matching uses Equals on the connected triangle, so entries sharing a
						// triangle end up in one summary.
						foreach (HullEntrySummary zb in lstHullSummaries)
						{
							if (zb.ConnectedTriangle.Equals(he.ConnectedTriangle))
							{
								currentSummary = zb;
								break;
							}
						}

						if (currentSummary == null)
						{
							currentSummary = new HullEntrySummary();
							currentSummary.ConnectedTriangle = he.ConnectedTriangle;
							currentSummary.ListOfEntries.Add(he);
							lstHullSummaries.Add(currentSummary);
						}
						else
						{
							currentSummary.ListOfEntries.Add(he);
						}
					}
				}

				// Example: one new point on one edge gives four points and two Delaunay triangles,
				// which replace the original triangle.
				foreach (HullEntrySummary zb in lstHullSummaries)
				{
					PointSet ps = new PointSet();

					ps.Add(zb.ConnectedTriangle.Original.Vertex1);
					ps.Add(zb.ConnectedTriangle.Original.Vertex2);
					ps.Add(zb.ConnectedTriangle.Original.Vertex3);

					foreach (HullEntry he in zb.ListOfEntries)
					{
						foreach (TriangulationPoint tp in he.NewPointList)
						{
							ps.Add(tp);
						}
					}


					DelaunayTriangulation2d dtrigl = new DelaunayTriangulation2d();
					dtrigl.TriangulationPoints = ps;
					dtrigl.Triangulate(true);

					// If triangulation yields one triangle or none, the original triangle is kept
					// unchanged.
					if (dtrigl.GetTriangles().Count > 1)
					{
						this.OriginalTriangulation.OriginalTriangulationContainer.Groups.RemoveTriangle(zb.ConnectedTriangle.Original);
						this.OriginalTriangulation.OriginalTriangulationContainer.CopyData(dtrigl.GetTriangles().AsReadOnly());
					}
				}
			}

			/// <summary>
			/// Collects all hull entries that share one boundary triangle.
			/// </summary>
			private class HullEntrySummary
			{
				public TriangulationNeighbourTool.NeighbourTriangle ConnectedTriangle;
				public List<HullEntry> ListOfEntries = new List<HullEntry>();
			}
		}




		/// <summary>
		/// One boundary segment of a hull, the triangle it belongs to, and the points inserted on
		/// it.
		/// </summary>
		private class HullEntry
		{
			public TriangulationPoint SegmentPA;
			public TriangulationPoint SegmentPE;

			public TriangulationNeighbourTool.NeighbourTriangle ConnectedTriangle;
			/// <summary>
			/// Points from the other object that fall on this segment, sorted along it and merged
			/// by AddHullPoints.
			/// </summary>
			public List<TriangulationPoint> NewPointList = new List<TriangulationPoint>();

			public HullEntry()
			{
			}
		}
	}
}
