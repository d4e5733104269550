/*
 * Adapts a CoordinateSystem3D to the transformationDefinitionBase interface. Each override
 * forwards to the coordinate system's In or Out method, chosen by TransformationDirection. An
 * unset direction is TransformOUT, the enum's first value. TransformLength is not overridden, so
 * it keeps the base behaviour.
 */
using static galnono.CoordinateSystemTool;
using solsaBex;

namespace galnono
{
    public class transformationDefinitionCoordinateSystem : transformationDefinitionBase
    {
        /// <summary>
        /// Defaults to TransformOUT. Every override reads this on each call, so changing it flips
        /// the direction of all later calls.
        /// </summary>
        public TransformationDirectionDef TransformationDirection;
        public CoordinateSystem3D CoordSys = new CoordinateSystem3D();

        public transformationDefinitionCoordinateSystem() : base()
        {
        }

        public override void Transform(ref double xc, ref double yc)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                CoordSys.TransformOut(ref xc, ref yc);
            }
            else
            {
                CoordSys.TransformIn(ref xc, ref yc);
            }
        }

        public override void Transform(ref double xc, ref double yc, ref double zc)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                CoordSys.TransformOut(ref xc, ref yc, ref zc);
            }
            else
            {
                CoordSys.TransformIn(ref xc, ref yc, ref zc);
            }
        }
        public override void Transform(ref double value)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                CoordSys.TransformOut(ref value);
            }
            else
            {
                CoordSys.TransformIn(ref value);
            }
        }

        public override void Transform(InterfacePointBase value)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                CoordSys.TransformOut(value);
            }
            else
            {
                CoordSys.TransformIn(value);
            }
        }
        public override void TransformRotation(ref double value)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                CoordSys.TransformRotationOut(ref value);
            }
            else
            {
                CoordSys.TransformRotationIn(ref value);
            }
        }

        /// <summary>
        /// Uses the scale factor instead of a coordinate-system call: OUT divides and IN
        /// multiplies. With factor 2, the value 6 becomes 3 going out and 12 going in.
        /// </summary>
        public override void TransformScale(ref double value)
        {
            if (TransformationDirection == TransformationDirectionDef.TransformOUT)
            {
                value = value / CoordSys.GetScaleFactor();
            }
            else
            {
                value = value * CoordSys.GetScaleFactor();
            }
        }

        public enum TransformationDirectionDef
        {
            TransformOUT,
            TransformIN,
        }
    }
}
