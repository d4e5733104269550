/*
 * Represents a straight segment as two point objects, start and end, that the line keeps for its
 * lifetime. Constructors, setters and edits write into those objects through set or setCoord
 * rather than replacing them. Length, direction, midpoint, side tests, parallels and intersection
 * are computed by passing the endpoints to the shared GeoTool instance.
 */
#pragma warning disable 1591

using System;
using galnono;
using solsaBex;
using caldero;

namespace GeometrieManager
	{

		/// <summary>
		/// Definition der Linienklasse 
		/// </summary>
		public  class GeoLine : GeoCurve, garvotor_interface_transformable, garvotor_interface_geoLine
		{

			#region private fields

		 	/// <summary>
		 	/// SP and EP hand out these same instances, so a caller that edits a returned point
		 	/// edits the line.
		 	/// </summary>
		 	protected	GeoPoint 	startpoint = new GeoPoint();
			protected	GeoPoint 	endpoint = new GeoPoint();
		
		
		
		#endregion


			#region public constructor

	
				public GeoLine() : base()
				{

				}
				public GeoLine(InterfacePointBase pa,InterfacePointBase pe) : base()
				{
					SP.set(pa);
					EP.set(pe);
				}
				public GeoLine( double pax, double pay,  double pex, double pey) : base()
				{
					SP.setCoord(pax, pay);
					EP.setCoord(pex, pey);
				}


		#endregion

			#region serialization

			
			public override void DefineSerializationData(SerializationCallback cb)
			{

				// Writes version 1, then both points, then GeoCurve's data; changing this sequence
				// changes the stored layout.
				cb.HandleVersion(1);
				cb.AddObject(startpoint);
				cb.AddObject(endpoint);
			
				base.DefineSerializationData(cb);


			}


			#endregion
		

			#region public methods 

		
	
				public GeoTool.MeetPointDef GetMeetPoint(GeoLine other,ref GeoPoint mp)
				{
					GeoTool.MeetPointDef 		result = GeoTool.Get ().GetMeetPoint (SP, EP, other.SP,other.EP, ref mp);
				
					return(result);
				}


			public	override void Transform(transformationDefinitionBase transform)
			{
				transform.Transform(startpoint);
				transform.Transform(endpoint);
			}

				#endregion

				#region public properties


				public GeoPoint SP
				{
					get
					{
						return(startpoint);
					}
					set
					{
						startpoint.set(value);
					}
				}

				public GeoPoint EP
				{
					get
					{
						return(endpoint);
					}
					set
					{
						endpoint.set(value);
					}
				}

				#endregion



				#region additional public methods

				public void SetCoord( double pax, double pay,  double pex, double pey )
				{
					SP.setCoord(pax, pay);
					EP.setCoord(pex, pey);
				}


		public override GeoCurve CreateNewCopy()
		{ 
			 return CreateCopy();
		}

		public valtenia.VectorGeometry.Edge ToEdge()
		{

			valtenia.VectorGeometry.Edge edge = new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(SP.X, SP.Y, 0.0),new valtenia.VectorGeometry.Point(EP.X,EP.Y, 0.0));

			return(edge);
		}
	

	

		/// <summary>
		/// Returns a shifted copy and leaves this line unchanged: both copied endpoints move by
		/// dist along the direction plus π/2, so a line at angle 0 is shifted along angle π/2.
		/// </summary>
		public GeoLine CreateParallel(double dist)
		{

			GeoLine 				line = CreateCopy();


			//Parallele
			double					tempAngle = GeoTool.Get().PointDirection(line.SP,line.EP)+GeoTool.M_PI_2;

			bool 						pointFound = GeoTool.Get().CalculatePointVector(line.startpoint,  dist, tempAngle,ref line.startpoint);
		
			 							GeoTool.Get().CalculatePointVector(line.endpoint,  dist, tempAngle,ref line.endpoint);

			return(line);
}

/// <summary>
/// Applies the same offset as CreateParallel to this line's own points; the angle is taken once,
/// before either point moves.
/// </summary>
public	void MoveByParallelOffset(double  dist)
{
			//Parallele
			double					angle = GeoTool.Get().PointDirection(SP,EP)+GeoTool.M_PI_2;

			bool 						pointFound = GeoTool.Get().CalculatePointVector(startpoint,  dist, angle,ref startpoint);
		
			 							GeoTool.Get().CalculatePointVector(endpoint,  dist, angle,ref endpoint);
}



				public override void Reverse()
				{
					GeoPoint					temppoint = new GeoPoint();

					// The temporary is needed because SP.set(EP) overwrites the start before it
					// could be given to the end.
					temppoint.set(SP);
					SP.set(EP);
					EP.set(temppoint);
				}


				public override GeoPoint GetStartpoint()
				{
					return(SP);
				}
				public override void SetStartpoint( GeoPoint point)
				{
					SP.set(point);
				}

				public void SetPoints( InterfacePointBase sp, InterfacePointBase ep)
				{
					SP.set(sp);
					EP.set(ep);
				}

				public override GeoPoint GetEndpoint()
				{
					return(EP);
				}
				public override void SetEndpoint( GeoPoint point)
				{
					EP.set(point);
				}


				public GeoLine CreateCopy()
				{
					// The constructor writes SP and EP into the new line's own fresh point
					// objects, so the copy shares no point instance with this line.
					GeoLine				line= new GeoLine(SP, EP);


					return(line);
				}


				public override double GetLength() 
				{	
					double				d =  GeoTool.Get ().PointDistance (SP,EP);
					return( d );
				}

				public override double GetDirectionAngle()
				{
					return(GeoTool.Get().PointDirection(SP, EP));
				}
				public override double GetDirectionAngleBackwards()
				{
					// Adds π to the forward direction and lets TrimAngle bring the sum back into
					// its range; forward 3π/2 gives 5π/2 before trimming.
					return(GeoTool.Get().TrimAngle(GetDirectionAngle()+Math.PI));
				}
				public void ChangeLength( double dista, double diste)
				{
					// The lengthening runs on temporaries that are written back into the existing
					// point objects, so the field instances stay the same.
					GeoPoint				tsp = new GeoPoint();
					GeoPoint				tep = new GeoPoint();

					tsp.set(SP);
					tep.set(EP);
					bool					result = GeoTool.Get().LineChangeLength(ref tsp, ref tep, dista,diste);

					SP.set(tsp);
					EP.set(tep);
				}


			

				public override bool GetPointAndAngleByValue( double distvalue, double tol, ref GeoPoint pointonline, ref double angleonline )
				{
					bool		result = false;
					
					angleonline = 0;
			
					GeoTool		geoTool = GeoTool.Get();
					GeoPoint		tsp = new GeoPoint(SP);
		    		GeoPoint		tep = new GeoPoint(EP);
		    		double 			teplen = geoTool.PointDistance(tsp,tep);
			
					// Accepts distvalue from −tol up to length plus tol: with length 10 and tol
					// 0.01, 10.005 passes but 10.02 returns false, leaving angleonline 0 and
					// pointonline untouched.
					if(distvalue>=0-tol)
					{
						if(distvalue<=teplen+tol)
						{
							angleonline = geoTool.PointDirection(tsp,tep); 
				
							geoTool.CalculatePointVector(tsp, distvalue,angleonline, ref pointonline);
					
						result=true;
						}
					}
					return(result);
				}


			public bool GetMidpoint (ref GeoPoint midpoint)
		 	{	
	    		bool		result = true;
	    		GeoTool		geoTool = GeoTool.Get();

		    	
				double	angle=		geoTool.PointDirection(SP,EP);
				// Half the length, stepped from SP along the line; (0,0)-(10,0) gives 5. The
				// method always returns true.
				double	distance=	geoTool.PointDistance(SP, EP)/2;
				geoTool.CalculatePointVector(SP, distance, angle, ref midpoint);

				return (result);
			}


				public override  GeoTool.SideDef GetPointSide(InterfacePointBase ps)
				{
					return(GeoTool.Get().GetPointSide(SP, EP, ps));
				}
				public void GetSidePoint( GeoTool.SideDef onside, ref GeoPoint sidepoint)
				{
					double			angle = GeoTool.Get().PointDirection(SP, EP);
					
					GetMidpoint(ref sidepoint);//Wird auf die Mitte der Linie gesetzt

					// Only SideLeft turns by +π/2; every other SideDef value turns by −π/2, and
					// the point ends 1.0 unit from the midpoint.
					if(onside==GeoTool.SideDef.SideLeft)
						angle = angle + GeoTool.M_PI_2;
					else
						angle = angle - GeoTool.M_PI_2;

					//sidepoint ist Original beim Aufruf - dann ist auch der Rückgabewert sidepoint der übergebenen Zeiger auf das Ursprungsobjekt
					bool			pointFound = GeoTool.Get().CalculatePointVector(sidepoint, 1.0, angle, ref sidepoint);
				}

				#endregion


			#region SplitMethods

			public override GeoTool.MeetPointDef GetNearestPoint ( InterfacePointBase pickp, ref GeoPoint nearestpoint, out double dist)
		{
	    	return GeoTool.Get().CheckPointOnLineDistance(GetStartpoint(), GetEndpoint(), pickp, ref nearestpoint, out dist);
	    }

		#endregion

		}
}
