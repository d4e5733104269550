/*
 * Represents a room outline: a ground hull curve in local coordinates, plus a cached polyline
 * transformed into outer coordinates. CalculateMe rebuilds that cache point by point through the
 * coordinate system. drawMe, GetView2DPolylines and getActualHullcurve all read the cache, so
 * CalculateMe has to run after the ground curve or the coordinate system changes.
 * setActualHullcurve replaces only the cache. The object base is looked up as a room by geometry
 * id and cached while the ids match.
 */
namespace evneVio
{
	using System.Collections.Generic;
	using GeometrieManager;
	using valtenia.VectorGeometry;
	using System.Drawing;
	using solsaBex;
	using lorlaZa;
	using caldero;
	using torvaRel;

	public class HB_GeoRaum : HB_GeoBase, garvotor_interface_drawable, SerializationInterface
	{
		/// <summary>
		/// Only stored and restored by serialization in this class.
		/// </summary>
		double height;

		CommonDataNamedLine hullcurveGround = new CommonDataNamedLine();
		/// <summary>
		/// Cached outer-coordinate form of hullcurveGround, rebuilt by CalculateMe.
		/// </summary>
		GeoObjectPolyline transformedHullcurve = new GeoObjectPolyline();

		public HB_GeoRaum()
			: base()
		{ }

		public CommonDataNamedLine _HullcurveGround
		{
			get
			{
				return hullcurveGround;
			}
			set
			{
				hullcurveGround = value;
			}
		}

		/// <summary>
		/// Builds the coordinate system from a plane defined by the origin alone. A null origin
		/// leaves the coordinate system unchanged.
		/// </summary>
		public override void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction)
        {
			if(origin != null)
			{
				galnono.PlaneDefinition plane = new galnono.PlaneDefinition();
				plane.CreateByOrigin(origin);
				_CoordSys.Define3D(plane);
			}

        }

		#region implementing garvotor_interface_drawable
		public override bool CalculateMe()
		{
            transformedHullcurve = new GeoObjectPolyline();
			foreach (CommonDataLineVertex p in hullcurveGround.VertexList)
			{
                // Only X and Y of each vertex are transformed, so the cached polyline is purely
                // 2D.
                GeoPoint transformedPoint = new GeoPoint(p.X, p.Y);
                _CoordSys.TransformOut(transformedPoint);
                transformedHullcurve.PL.Add(new GeoPoint(transformedPoint.X, transformedPoint.Y));
			}

			return true;
		}

		public override bool drawMe(localDisplayList GL, bool isTemp)
		{
			bool ret = false;

			GL.AddAdaptiveModes(false, false);
			GL.AddLineWidth(HB_Options._LineWidth);
			GL.AddBorderFillModes(true, false);
			if (isTemp)
			{
				GL.AddColorDef(Color.Magenta, Color.LightGray);
			}
			else
			{
				GL.AddColorDef(Color.Black, Color.Black);
			}

            // Returns false only when there is no cached polyline to draw.
            if (transformedHullcurve != null)
			{
				GL.AddPolyline2D(transformedHullcurve, HB_Options._LineWidth);
				ret = true;
			}

			return ret;
		}

		public override HB_GeoBase CreateCopy()
		{
			return CreateCopy(false);
		}

		public override HB_GeoBase CreateCopy(bool addData)
		{
			HB_GeoRaum ret = (HB_GeoRaum)this.CreateBaseCopy(new HB_GeoRaum());
			ret.hullcurveGround = this.hullcurveGround.CreateCopy();
			// Both the ground curve and the cached polyline are copied, so the copy can be drawn
			// without running CalculateMe.
			ret.transformedHullcurve = this.transformedHullcurve.CreateCopy();
			return ret;
		}

		public override CommonDataNamedLine getActualHullcurve()
		{
			return GeoToolHB.ConvertPolylineToNamedLine(transformedHullcurve);
		}

		public override CommonDataNamedLine GetHullcurve()
		{
			return hullcurveGround;
		}

		public override List<GeoObjectPolyline> GetView2DPolylines()
		{
			return new List<GeoObjectPolyline> {this.transformedHullcurve};
		}

		public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
        {
			// The ground curve is not updated, so the next CalculateMe overwrites this value.
			transformedHullcurve = GeoToolHB.ConvertNamedLineToPolyline(actualHullcurve);
        }


        #endregion

        #region overrides HB_GeoBase
        /// <summary>
        /// Same caching as for other geometry: the room is fetched again whenever the cached object
        /// is missing or belongs to another geometry id.
        /// </summary>
        public override HB_ObjectBase GetObjectBase()
		{
			bool obfromcache = false;

			if (objectBase != null)
			{
                if (objectBase.GetGeoID() == _MyID)
				{
					obfromcache = true;
				}
			}

			if (!obfromcache)
			{
				objectBase = Fachkonzept._Instance.getRaumByGeoGuid(_MyID);
			}

			return objectBase;
		}

		public override string GetNameConvention()
		{
			// Gives "RAUM.*" from the CPI type below.
			return GetCPIType() + ".*";
		}

		public override string GetCPIType()
		{
			return "RAUM";
		}
		#endregion
		#region overrides Handling

		public override bool drawObject(localDisplayList GL)
		{
				return drawMe(GL, true);
        }
        #endregion
        public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			// Order is fixed for reading and writing: hull curve, height, then base data.
			hullcurveGround = cb.AddObjectNullable(hullcurveGround);
			
			cb.AddDouble(ref height);

            base.DefineSerializationData(cb);
		}

        public override void PerformDeleteObject(bool doSecurityQuery = true)
		{
			base.PerformDeleteObject(doSecurityQuery);
		}

		public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
		{
			// The message includes the room name from the given base object.
			return "Bei Löschen des Raumes " + baseObject._Name + " bleiben die Innenwände bestehen!";
		}
	}
}
