/*
 * Applies a 2D Helmert similarity transform, rotating, scaling and shifting X and Y through the
 * coefficients a and o and the offsets Yo and Xo. Z is never changed. IsReverse selects the
 * inverse formula and makes rotations subtract and lengths divide. CreateReverseTransformation
 * derives the inverse coefficients and offsets from the forward ones, so a forward and reverse
 * pair brings points back to where they started.
 */
using solsaBex;
using System;

namespace galnono
{
    /// <summary>
    /// transformationDefinitionHelmert reads scale, rotationZ, Yo, Xo, a, o and IsReverse; scale
    /// defaults to 1.
    /// </summary>
    public class TransformParam
    {
        public double scale = 1.0;
        public double rotationZ;
        public double translationHoch;
        public double translationRechts;
        public double standardDeviation;
        public double testDiff;
        public double WySum;
        public double WxSum;
        public double Yo;
        public double Xo;
        public double a;
        public double o;
        public bool IsReverse;

        public TransformParam()
        {
        }
    }

    public class transformationDefinitionHelmert : transformationDefinitionBase
    {
        TransformParam forwardParam;
        public transformationDefinitionHelmert(TransformParam Parameters)
        {
            forwardParam = Parameters;
        }
        public override void Transform(InterfacePointBase point)
        {
            double x = point.X;
            double y = point.Y;
            Transform(ref x, ref y);
            point.X = x;
            point.Y = y;
        }

        public override void Transform(ref double xcoord, ref double ycoord)
        {
            // The original x is buffered because ycoord is computed after xcoord has already been
            // overwritten.
            double buffer_x = xcoord;
            if (forwardParam.IsReverse == true)
            {
                xcoord = forwardParam.Yo + forwardParam.a * xcoord - forwardParam.o * ycoord;
                ycoord = forwardParam.Xo + forwardParam.a * ycoord + forwardParam.o * buffer_x;
            }
            else
            {
                // Forward form x' = Yo + a·x + o·y, y' = Xo + a·y − o·x. Example: a = 1, o = 0, Yo
                // = 10, Xo = 20 maps (1,2) to (11,22).
                xcoord = forwardParam.Yo + forwardParam.a * xcoord + forwardParam.o * ycoord;
                ycoord = forwardParam.Xo + forwardParam.a * ycoord - forwardParam.o * buffer_x;
            }
        }

        public override void Transform(ref double xcoord, ref double ycoord, ref double zcoord)
        {
            Transform(ref xcoord, ref ycoord);
        }
        public override void Transform(ref double value)
        {
            TransformScale(ref value);
        }

        public override void TransformRotation(ref double value)
        {
            if (forwardParam.IsReverse == false)
            {
                value = value + forwardParam.rotationZ;
            }
            else
            {
                value = value - forwardParam.rotationZ;
            }
        }

        public override void TransformLength(ref double value)
        {
            if (forwardParam.IsReverse == false)
            {
                value = value * forwardParam.scale;
            }
            else
            {
                value = value / forwardParam.scale;
            }
        }

        /// <summary>
        /// Scale is treated multiplicatively, e.g. a value of 0.5 with scale 2 becomes 1.0 forward,
        /// like TransformLength.
        /// </summary>
        public override void TransformScale(ref double value)
        {
            if (forwardParam.IsReverse == false)
            {
                value = value * forwardParam.scale;
            }
            else
            {
                value = value / forwardParam.scale;
            }
        }

        /// <summary>
        /// Inverts the 2×2 part by dividing a and o by a² + o², which must not be zero, and solves
        /// for the offsets. Continuing the example: the reverse has a = 1, o = 0, Yo = −10 and Xo =
        /// −20, so (11,22) maps back to (1,2). rotationZ and scale are copied unchanged, because
        /// IsReverse flips how they are applied.
        /// </summary>
        public override transformationDefinitionBase CreateReverseTransformation()
        {
            TransformParam reverseParam = new TransformParam();
            reverseParam.IsReverse = true;
            reverseParam.rotationZ = forwardParam.rotationZ;
            reverseParam.scale = forwardParam.scale;
            double denominator = (forwardParam.a * forwardParam.a + forwardParam.o * forwardParam.o);
            reverseParam.a = forwardParam.a / denominator;
            reverseParam.o = forwardParam.o / denominator;
            double alpha = Math.Atan(reverseParam.o / reverseParam.a);
            reverseParam.Yo = forwardParam.Xo * reverseParam.o - forwardParam.Yo * reverseParam.a;
            reverseParam.Xo = -1 * forwardParam.Xo * reverseParam.a - forwardParam.Yo * reverseParam.o;
            transformationDefinitionBase reverseTransform = new transformationDefinitionHelmert(reverseParam);
            return reverseTransform;
        }
    }
}
