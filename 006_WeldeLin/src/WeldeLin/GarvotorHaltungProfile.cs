/*
 * Draws one pipe into a longitudinal profile display list: the old and new ground lines, the
 * planum cut and fill, the lower and upper pipe lines, and a dashed cover line. Callers must set
 * Sewer and call setDrawVal before drawObject, because drawObject reads the start station,
 * vertical factor, deepest level and pens stored there. Every height passes through
 * getZtransformed with the stored factor and deepest level. Every horizontal position is a
 * pipe-relative station plus stat. setEndOffsetz separately adds the scaled height change from
 * manhole 1 to manhole 2 onto a given offset.
 */
using System.Drawing;
using System.Linq;
using GeometrieManager;
using valtenia.VectorGeometry;
using lorlaZa;
using Point = valtenia.VectorGeometry.Point;
namespace WeldeLin
{
	public class GarvotorHaltungProfile : garvotor_interface_drawable
	{
		double firstStatInprofile;
		double lastStatInprofile;
		GarvotorHaltung pipe;
		
		public GarvotorHaltungProfile()
		{
		}
		
		/// <summary>
		/// This is the vertical factor drawObject uses, and it stays 1 until setDrawVal replaces
		/// it. setEndOffsetz takes its own factor parameter and leaves this field unchanged.
		/// </summary>
		double factor = 1f;
		
		public double EndOffsetZ 
		{
			get { return endOffsetZ;}
		}
		double endOffsetZ;
		
		public GarvotorHaltung Sewer
		{
			get { return pipe;}
			set {pipe = value;}
		}
		public double _LastStatInprofile
		{
			get {return lastStatInprofile;}
			set {lastStatInprofile = value;}
		}
		public double _FirstStatInprofile
		{
			get {return firstStatInprofile;}
			set {firstStatInprofile = value;}
		}
		
		public override string ToString()
		{
			return pipe.Nummer+@":"+pipe.Hoehe.ToString()+@":"+pipe.Material;
		}
		
		public void setEndOffsetz(double lastOffset, double factor)
		{
			// Example: lastOffset 2.0, manhole centres at Z 100.0 and 99.5, and factor 10 give 2.0
			// + (-0.5) * 10 = -3.0.
			endOffsetZ = lastOffset + ((pipe.Manhole2.Schachtmitte).Z - (pipe.Manhole1.Schachtmitte).Z) * factor;
		}
		
		//The method is only for the normal profile drawing.
		// All varible complicated stuff is handled direct in the method
		#region only for normal profile drawing --> otherwise without comments...
		double stat;
		double manholeLength;
		double deepestLevel;
		Pen penSoilHZ;
		Pen penPipe;
		Pen penCover;
		Brush brush;
		#endregion
		
		/// <summary>
		/// Stores the inputs for the next drawObject call. stat is the profile station where this
		/// pipe begins and is added to every pipe-relative station.
		/// </summary>
		public void setDrawVal(double statE, double manholeLengthE, double deepestLevelE, double factorE,
		                       Pen penSoilHZE, Pen penPipeE, Pen penCoverE, Brush brushE)
		{
			stat = statE;
			manholeLength = manholeLengthE;
			deepestLevel = deepestLevelE;
			factor = factorE;
			penSoilHZ = penSoilHZE;
			penPipe = penPipeE;
			penCover = penCoverE;
			brush = brushE;
		}
		
		public bool drawObject(localDisplayList GL)
		{
			//get manhole 1 level
			double man1HZ = WeldeLin.Get().getZtransformed(pipe.Manhole1.SignificantGroundLevelOld, factor, deepestLevel);
			double man2HZ = WeldeLin.Get().getZtransformed(pipe.Manhole2.SignificantGroundLevelOld, factor, deepestLevel);
			
			// Hoehe is scaled by 1/1000 and used as the gap between the lower and upper pipe
			// lines; for example, 300 becomes 0.3.
			double diameter = pipe.Hoehe / 1000f;
			// RohrAnfangStation and RohrEndeStation are relative to the pipe, so adding stat moves
			// them into profile stations.
			double statAnf = stat + pipe.RohrAnfangStation;
			double statEnd = stat + pipe.RohrEndeStation;
			
			//Compose display list
			displayObjectGroup work = GL.StartGroup(this);
				
			// Ground polylines store the station in X and the height in Y. Each consecutive point
			// pair becomes one segment, so a polyline with fewer than two points draws nothing.
			GL.AddPenBrush(penSoilHZ, brush);
				
			//Draw TopSointType Old
			for (int i = 0; i < this.pipe.pitTopSoilOld.PL.Count-1; i++)
				drawLineSectionProfile(GL, this.pipe.pitTopSoilOld.PL[i].Y,
				                      this.pipe.pitTopSoilOld.PL[i+1].Y,
				                      this.pipe.pitTopSoilOld.PL[i].X + stat,
				                      this.pipe.pitTopSoilOld.PL[i+1].X + stat, factor, deepestLevel, 0.1f);
			//Draw Planum cut
			if (this.pipe.pitPlanumCut != null)
				if (this.pipe.pitPlanumCut.PL.Count > 1)
					drawPlanum(GL,this.pipe, this.pipe.pitPlanumCut, stat, factor, deepestLevel);
			
			//draw Top Soil New
			//Pen gen
			Pen p_HZ = new Pen(Color.Orange);
			// The new-state ground line and the fill planum are drawn with this orange pen.
			GL.AddPenBrush(p_HZ, brush);
			
			// The new ground line is drawn only when okType is Neuzustand, while the fill planum
			// below depends only on EinbauOberbau having entries.
			if (this.pipe.okType == OkNewType.Neuzustand)
				for (int i = 0; i < this.pipe.pitTopSoilNew.PL.Count-1; i++)
				{
					drawLineSectionProfile(GL, this.pipe.pitTopSoilNew.PL[i].Y,
					                      this.pipe.pitTopSoilNew.PL[i+1].Y,
					                      this.pipe.pitTopSoilNew.PL[i].X + stat,
					                      this.pipe.pitTopSoilNew.PL[i+1].X + stat, factor, deepestLevel, 0.1f);
				}
			
			//HZ New
			if (this.pipe.EinbauOberbau.Count > 0)
				drawPlanum(GL,this.pipe, this.pipe.pitPlanumFill, stat, factor, deepestLevel);
			
			//Draw pipe itself
			GL.AddPenBrush(penPipe, brush);
			
			// With no axis vertices the pipe is one straight segment from Haltungsanfang to
			// Haltungsende. Otherwise it is split at each vertex into Count+1 segments. Example:
			// vertices at stations 10 and 25 on a pipe running 0 to 40 give segments 0–10, 10–25
			// and 25–40.
			if (pipe._PipeAxis.VertexList.Count == 0)
			{
				drawPipeSectionProfile(GL, (pipe.Haltungsanfang).Z,
				                      (pipe.Haltungsende).Z,
				                      statAnf,
				                      statEnd, factor, deepestLevel, diameter);
			}
			else
			{
				double st1 = statAnf;
				// Each vertex is cast to pipeKink for its station along the pipe and to Point for
				// its height. An entry that does not support both casts throws
				// InvalidCastException.
				double st2 = (stat + ((pipeKink)pipe._PipeAxis.VertexList[0]).StationRohrLaenge)  ;
				
				//Start - erste Abmaching
				drawPipeSectionProfile(GL, (pipe.Haltungsanfang).Z,
				                      ((Point)pipe._PipeAxis.VertexList[0]).Z,
				                      st1,
				                      st2, factor, deepestLevel, diameter);
				//1.-n-1 Abmaching
				if (pipe._PipeAxis.VertexList.Count > 1)
				{
					for (int i = 0; i < pipe._PipeAxis.VertexList.Count-1;i++)
					{
						st1 = stat + ((pipeKink)pipe._PipeAxis.VertexList[i]).StationRohrLaenge;
						st2 = stat + ((pipeKink)pipe._PipeAxis.VertexList[i+1]).StationRohrLaenge;
						drawPipeSectionProfile(GL, ((Point)pipe._PipeAxis.VertexList[i]).Z,
						                      ((Point)pipe._PipeAxis.VertexList[i+1]).Z,
						                      st1,
						                      st2, factor, deepestLevel, diameter);
					}
				}
				// n Abmachung
				st1 = stat + ((pipeKink)pipe._PipeAxis.VertexList.Last()).StationRohrLaenge;
				drawPipeSectionProfile(GL, ((Point)pipe._PipeAxis.VertexList.Last()).Z,
				                      (pipe.Haltungsende).Z,
				                      st1,
				                      statEnd, factor, deepestLevel, diameter);
			}
			//Draw Pipe cover
			penCover.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			// The dash style is set on the caller's own penCover object, so that pen stays dashed
			// after this call.
			GL.AddPenBrush(penCover, brush);
			// The cover line lies above the invert by the profile height, plus the crown wall
			// thickness scaled by 1/1000, plus the global optDickeUeberScheitel. Example: invert
			// 100.0, height 0.3, wall 0.05 and option 0.5 give 100.85.
			double dickeDraw = diameter + pipe.WandstaerkeScheitel/1000f;
			
			// The cover line uses the same segmentation by axis vertices as the pipe lines above,
			// with each height raised by the cover offset.
			if (pipe._PipeAxis.VertexList.Count == 0)
			{
				drawLineSectionProfile(GL, (pipe.Haltungsanfang).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      (pipe.Haltungsende).Z+ dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      statAnf,
				                      statEnd, factor, deepestLevel);
			}
			else
			{
				double st1 = statAnf;
				double st2 = (stat + ((pipeKink)pipe._PipeAxis.VertexList[0]).StationRohrLaenge) ;
				
				//Start - erste Abmaching
				drawLineSectionProfile(GL, (pipe.Haltungsanfang).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      ((Point)pipe._PipeAxis.VertexList[0]).Z+ dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      st1,
				                      st2, factor, deepestLevel);
				//1.-n-1 Abmaching
				if (pipe._PipeAxis.VertexList.Count > 1)
				{
					for (int i = 0; i < pipe._PipeAxis.VertexList.Count-1;i++)
					{
						st1 = stat + ((pipeKink)pipe._PipeAxis.VertexList[i]).StationRohrLaenge;
						st2 = stat + ((pipeKink)pipe._PipeAxis.VertexList[i+1]).StationRohrLaenge;
						drawLineSectionProfile(GL, ((Point)pipe._PipeAxis.VertexList[i]).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
						                      ((Point)pipe._PipeAxis.VertexList[i+1]).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
						                      st1,
						                      st2, factor, deepestLevel);
					}
				}
				// n Abmachung
				st1 = stat + ((pipeKink)pipe._PipeAxis.VertexList[pipe._PipeAxis.VertexList.Count-1]).StationRohrLaenge;
				drawLineSectionProfile(GL, ((Point)pipe._PipeAxis.VertexList.Last()).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      (pipe.Haltungsende).Z + dickeDraw + WeldeLin.Get().optDickeUeberScheitel,
				                      st1,
				                      statEnd, factor, deepestLevel);
			}
			// Closes the group opened by StartGroup. Reaching this point always returns true.
			GL.StopGroup();
			return true;
		}
		//Method to draw a simple line
		public void drawLineSectionProfile(localDisplayList GL, double z1, double z2,
			                              double statAnf, double statEnd, double factor, double deepestLevel, double lineWidth = 0.1f)
		{
			//First transform Z
			double z1HZG = WeldeLin.Get().getZtransformed(z1, factor, deepestLevel);
			// Both ends use the same factor and deepest level, so the line matches the vertical
			// scale of everything else in the profile.
			double z2HZG = WeldeLin.Get().getZtransformed(z2, factor, deepestLevel);
			//Create line
			GL.AddLine2D(statAnf,z1HZG , statEnd, z2HZG, lineWidth);
		}
		
		//Method to draw the pipe itself
		void drawPipeSectionProfile(localDisplayList GL, double z1, double z2,
		                            double statAnf, double statEnd, double factor, double deepestLevel, double diameter)
		{
			//First transform Z
			double z1HZG = WeldeLin.Get().getZtransformed(z1, factor, deepestLevel);
			double z2HZG = WeldeLin.Get().getZtransformed(z2, factor, deepestLevel);
			//Create line
			GL.AddLine2D(statAnf,z1HZG , statEnd, z2HZG, 0.1f);
			
			// The upper line is the same segment raised by diameter before the transform, so the
			// vertical factor also stretches the drawn pipe height.
			z1HZG = WeldeLin.Get().getZtransformed(z1 + diameter, factor, deepestLevel);
			z2HZG = WeldeLin.Get().getZtransformed(z2  + diameter, factor, deepestLevel);
			//Create line
			GL.AddLine2D(statAnf, z1HZG, statEnd, z2HZG, 0.1f);
		}
		
		/// <summary>
		/// Draws a planum polyline with the thinner 0.03 width. A null polyline, or one with fewer
		/// than two points, produces no lines.
		/// </summary>
		void drawPlanum(localDisplayList GL, GarvotorHaltung tempPipe, GeoObjectPolyline tmpPlanum, double stat, double factor, double deepestLevel)
		{
			if (tmpPlanum != null)
			{
				//Draw HZ
				if (tmpPlanum.PL.Count > 0)
				{
					for (int i = 0; i < tmpPlanum.PL.Count-1; i++)
					{
						drawLineSectionProfile(GL, tmpPlanum.PL[i].Y,
						                      tmpPlanum.PL[i+1].Y,
						                      tmpPlanum.PL[i].X + stat,
						                      tmpPlanum.PL[i+1].X + stat, factor, deepestLevel, 0.03f);
					}
				}
			}
		}
	
	}
}
