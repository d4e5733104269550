/*
 * Gives a volume object an insertion point and an angle point. These points are serialized after
 * the base data and are used to draw a symbol when the object's style is a point style.
 * SetToBaseElevation moves the whole mesh vertically so that its lowest point sits at a given
 * height.
 */
using GeometrieManager;
using caldero;
using System;
using System.Linq;
using ObreDex;
using solsaBex;
using System.Drawing;
using valtenia;

namespace zalroRia
{
	public class LocatedVolumeObject3D : VolumeObject3D
	{
		private GeoPoint3D _insertionPoint;
		private GeoPoint3D _anglePoint;

		public LocatedVolumeObject3D()
			: base()
		{
			_insertionPoint = new GeoPoint3D();
			_anglePoint = new GeoPoint3D();
		}
        /// <summary>
        /// Null points are rejected here. The default constructor uses fresh points instead.
        /// </summary>
        public LocatedVolumeObject3D(GeoPoint3D insertionPoint, GeoPoint3D anglePoint)
            : base()
        {
            _insertionPoint = insertionPoint ?? throw new ArgumentNullException(nameof(insertionPoint));
            _anglePoint = anglePoint ?? throw new ArgumentNullException(nameof(anglePoint));
        }
        public GeoPoint3D InsertionPoint
		{
			get { return _insertionPoint; }
			set { _insertionPoint = value; }
		}
		public GeoPoint3D AnglePoint
		{
			get { return _anglePoint; }
			set { _anglePoint = value; }
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			base.DefineSerializationData(cb);
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				// The angle point is written before the insertion point, and reading must use the
				// same order.
				cb.AddObjectNullable(_anglePoint);
				cb.AddObjectNullable(_insertionPoint);
			}
		}
		protected override void CalculateNewColoredView2D(bool fromAbove, ViewingOption2D viewingOption, Color col2D, double labelingSize = 0.25, string trianglePrefix = "D")
		{
            // With a point style, the other parameters are ignored and the 2D view becomes a
            // single symbol.
            if (Style is GARVOTORStylePoint pointStyle)
            {
                CalculateNewColoredView2D(pointStyle);
            }
            else
            {
                base.CalculateNewColoredView2D(fromAbove, viewingOption, col2D, labelingSize, trianglePrefix);
            }
		}
		private void CalculateNewColoredView2D(GARVOTORStylePoint pointStyle)
		{
			// Replaces any earlier 2D view with a new one that contains only the symbol. It is
			// placed at the insertion point, oriented by the angle point and labelled with the
			// name.
			ObjectView2D = InterfaceCommonData._Instance.IF_CreateBuildingObjectsView2D();
			ObjectView2D.IF_AddSymbol(pointStyle, _insertionPoint, _anglePoint, _Name);
		}
		public void SetToBaseElevation(double newZ)
		{
			// On an empty point list minZ stays at MaxValue, but the second loop then has nothing
			// to move.
			double minZ = double.MaxValue;
			foreach (valtenia.VectorGeometry.Point p in _Container.PointList.ToList())
			{
				minZ = Math.Min(p.Z, minZ);
			}
			// Example: if the lowest Z is 12.5 and newZ is 10, then dZ is -2.5 and every point
			// drops by 2.5.
			double dZ = newZ - minZ;
			foreach (valtenia.VectorGeometry.Point p in _Container.PointList.ToList())
			{
				p.Z += dZ;
			}
		}
	}
}
