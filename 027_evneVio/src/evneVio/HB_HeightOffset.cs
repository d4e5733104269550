using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using valtenia.VectorGeometry;
using GeometrieManager;
using prirozo;
using solsaBex;
using solvino;
using caldero;
using fennoNor;
using static galnono.CoordinateSystemTool;

namespace evneVio
{
	/*! \brief HB-Höhenversatz
	   */
	public class HB_HeightOffset : SerializationInterface, HB_interface_heightOffsetObject
	{
		#region constructors
		/*! \brief Klassenkonstruktor
		*/
		public HB_HeightOffset() { }
		
		/*! \brief Klassenkonstruktor
		*/
		public HB_HeightOffset(Guid bauteilID)
		{
			// The offset owns no geometry itself; ID, thickness and hull curve all come from the
			// linked building part.
			internalBauteilLink = new HB_GuidBauteil(bauteilID);
		}
		#endregion
		
		#region methods
		#region get&set methods
		
		/*! \brief Getter von myID
		   *
		   * \returns Guid des Objekts.
		   */
		[Category("Identifikation"), Browsable(false), Description("Guid"), ReadOnly(true), DisplayName("ID")]
		public Guid _MyID
		{
			get
			{
				// Without a linked part the offset has no identity of its own, so Guid.Empty is
				// returned and writes are dropped.
				if (GetInternalBauteil() != null)
				{
					return GetInternalBauteil()._MyID;
				}
				return Guid.Empty;
			}
			set
			{
				if (GetInternalBauteil() != null)
				{
					GetInternalBauteil()._MyID = value;
				}
			}
		}
		
		/*! \brief Getter von hoehenversatz
		   *
		   * \returns Höhenversatzes in mm.
		   */
		[DisplayName("Höhenversatz"), Browsable(true), Description("Versatz zur Höhe des Geschosses"), ReadOnly(true), Category("Objektdaten")]
		public double _Hoehenversatz
		{
			get
			{
				return hoehenversatz;
			}
			
			set
			{
				hoehenversatz = value;
			}
		}
		
		/*! \brief Getter von Versatzrichtung
		   *
		   * \returns Versatzrichtung als Enumeration.
		   */
		[DisplayName("Versatzrichtung"), Description("Höhenrichtung des Geschossversatzes"), Category("Objektdaten"), Browsable(true), ReadOnly(true)]
		public OffsetDirection _Versatzrichtung
		{
			get
			{
				return versatzrichtung;
			}
			
			set
			{
				versatzrichtung = value;
			}
		}
		/*! \brief Getter von internalBauteilLink
		   *
		   * \returns Link zum internen Bauteil.
		   */
		[Browsable(false), ReadOnly(true), Category("Objektdaten")]
		public HB_GuidBauteil _InternalBauteilLink
		{
			get
			{
				return internalBauteilLink;
			}
			
			set
			{
				internalBauteilLink = value;
			}
		}
		#endregion
		/*! \brief Wird beim serialisieren aufgerufen und definiert das Geometrieobjekt
		*/
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			// The field order below is the stored file layout; reordering or inserting a field
			// breaks reading of existing files.
			cb.HandleVersion(1);
			cb.AddDouble(ref hoehenversatz);
			// The enum is stored as an int, so reordering the members of OffsetDirection changes
			// the meaning of saved data.
			versatzrichtung = (OffsetDirection)cb.AddEnum((int)versatzrichtung);
			internalBauteilLink = cb.AddObjectNullable<HB_GuidBauteil>(internalBauteilLink);
		}
		
		/// <summary>
		/// Returns 0 when the linked part cannot be resolved, so callers see no thickness rather
		/// than an error.
		/// </summary>
		public double GetThickness()
		{
			double tickness = 0;
			if (GetInternalBauteil() != null)
			{
				tickness = GetInternalBauteil().GetThickness();
			}
			return tickness;
		}
		
		public double GetGroundThickness()
		{
			double tickness = 0;
			if (GetInternalBauteil() != null)
			{
				var geschoss = GetInternalBauteil().GetParentGeschoss();
				var gebaeude = geschoss.GetParentGebaeude();
				// An upward offset rests on the slab of the storey below, so the slab of the next
				// lower floor is measured instead of this storey's.
				if (versatzrichtung == OffsetDirection.up)
				{
					//versetzte Decke von unten
					geschoss = gebaeude.GetNextLowerFloor(geschoss);
				}
				// The next lower floor can be null for the lowest storey, which then yields a
				// thickness of 0.
				if (geschoss != null)
				{
					var deckenplatte = geschoss.GetDeckenplatte();
					if (deckenplatte != null)
					{
						tickness = deckenplatte.GetThickness();
					}
				}
			}
			return tickness;
		}
		
		public bool IsWallInside(HB_Bauteil wall, out List<HB_Stationsbereich> mainStationAreaList, out List<HB_Stationsbereich> parallelStationAreaList, bool doUK)
		{
			// Results are always empty for the underside pass, for a zero upward offset and for an
			// unlinked part, so the underside is never shifted.
			if (doUK || (!doUK && hoehenversatz == 0 && versatzrichtung == OffsetDirection.up || GetInternalBauteil() == null)) //dadurch wird verhindert, dass bei der UK auch versetzt wird.
			{
				mainStationAreaList = new List<HB_Stationsbereich>();
				parallelStationAreaList = new List<HB_Stationsbereich>();
				return false;
			}
			// The wall and the offset may sit in different storeys, so both the hull curve and the
			// wall points are brought into the offset storey's coordinate system before comparing.
			var offsetGeschoss = GetInternalBauteil().GetParentGeschoss(); //Geschoß in dem der Höhenversatz liegt
			var wallGeschoss = wall.GetParentGeschoss(); //Geschoß in dem die angefragt Wand liegt
			var wallGeo = wall.GetGeoObject();
			
			//Versatzkontur in das Koordinatensystem bringen in dem Versatzgeschoss ist.
			var hullcurve = GeoToolHB.TransformLineIN(GetInternalBauteil().GetActualHullcurve(), offsetGeschoss);

			//Kernlinie der Wand
			var kernStart = new GeoPoint3D(wall._StartPoint);
			var kernEnd = new GeoPoint3D(wall._EndPoint);
			var kernDistance = GeoTool.Get().PointDistance(kernStart, kernEnd);
			// Extends the core line past its end point: the total length including width minus the
			// core length. Example: core length 5000 and total 5240 give 240 extra at the end.
			var endOffset = wallGeo._EndOffsetXInclusiveWidth - kernDistance;
			// The start offset is negated so that ChangeLength extends the line backwards at the
			// start.
			var startOffset = wallGeo._StartOffsetX * -1;

			//Geographische Punkte der Wand im Koordinatensystem des Versatzgeschosses berechnen.
			wallGeschoss._CoordSys.TransformIn(kernStart);
			// The points are transformed in place, so the copies made above keep the wall's own
			// points unchanged.
			wallGeschoss._CoordSys.TransformIn(kernEnd);
			//WandKernlinie aus den Geo-Punkten bilden
			GeoLine kernLine = new GeoLine(kernStart, kernEnd);
			kernLine.ChangeLength(startOffset, endOffset);
			//KernlinieParallel
			var kernParallel = kernLine.CreateParallel(wall.GetThickness());

			//Prüft die Stationsbereiche auf Überschneidungen
			mainStationAreaList = GeoToolHB.getLinkedWallStationAreaList(this, hullcurve, kernLine);
			// The parallel at wall thickness stands for the opposite face of the wall.
			parallelStationAreaList = GeoToolHB.getLinkedWallStationAreaList(this, hullcurve, kernParallel);

			//Rückgabe, true wenn beide Listen nicht leer sind
			if (mainStationAreaList.Count == 0 || parallelStationAreaList.Count == 0)
			{
				return false;
			}
			return true;
		}
		
		public HB_Bauteil GetInternalBauteil()
		{
			// Throws if the link field has been set to null, for example by loading a file with a
			// null entry.
			return internalBauteilLink.GetBauteil();
		}
		#endregion
		#region members
		
		double hoehenversatz = 0;
		
		OffsetDirection versatzrichtung = OffsetDirection.down;
		
		HB_GuidBauteil internalBauteilLink = new HB_GuidBauteil();
		#endregion
		#region enums and types
		
		/*! \brief Enumeration für die Versatz Richtung
		   */
		[TypeConverter(typeof(SelroRo))]
		[Description("Versatzrichtung")]
		public enum OffsetDirection
		{
			[Description("nach Oben")]
			up,
			
			[Description("nach Unten")]
			down
		}
		#endregion
	}
}
