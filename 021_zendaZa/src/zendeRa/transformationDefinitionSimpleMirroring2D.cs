/*
 * Mirrors points across the vertical line through the X of a given point: the new X is twice the
 * axis X minus the old X. Y passes through, and Z is left unchanged. The point overload copies X,
 * Y and Z out, transforms them, then writes them back; the 2D overload supplies a placeholder Z.
 * PerformMirroring builds a transformation and applies it to one object.
 */
using solsaBex;
using fennoNor;
using GeometrieManager;
using galnono;

namespace zendeRa
{
    #region SimpleMirroring

    public class transformationDefinitionSimpleMirroring2D : transformationDefinitionBase
    {
        /// <summary>
        /// Only the X of this point is used, as the position of the mirror axis.
        /// </summary>
        private readonly GeoPoint _mirrorAxisPA;

        public transformationDefinitionSimpleMirroring2D(solsaBex.InterfacePointBase pa)
        {
            _mirrorAxisPA = new GeoPoint();
            _mirrorAxisPA.set(pa);
        }

        public override void Transform(InterfacePointBase point)
        {
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            this.Transform(ref x, ref y, ref z);
            point.X = x;
            point.Y = y;
            point.Z = z;
        }

        public override void Transform(ref double xcoord, ref double ycoord)
        {
            double z = 0.0;
            this.Transform(ref xcoord, ref ycoord, ref z);
        }

        /// <summary>
        /// Example: with an axis X of 3, a point at x 5 maps to 2 × 3 − 5 = 1, and y stays the
        /// same.
        /// </summary>
        public override void Transform(ref double xcoord, ref double ycoord, ref double zcoord)
        {
            GeoPoint orginalPB = new GeoPoint(xcoord, ycoord);
            double Hoehe = _mirrorAxisPA.X;
            xcoord = (-orginalPB.X + 2.0 * Hoehe);
            ycoord = orginalPB.Y;
        }

        public static void PerformMirroring(garvotor_interface_transformable transformobject, InterfacePointBase pa)
        {
            transformationDefinitionBase transformation = new transformationDefinitionSimpleMirroring2D(pa);
            transformobject.Transform(transformation);
        }
    }

    #endregion

}
