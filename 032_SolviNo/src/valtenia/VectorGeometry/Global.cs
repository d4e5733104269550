using System;
using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Global tolerances of the geometry kernel. Two values a and b count as equal when they differ by
    /// no more than AbsoluteEpsilon, or by no more than RelativeEpsilon times the larger magnitude.
    /// PushEpsilon/PopEpsilon and SuspendEpsilon/ResumeEpsilon set them for a while and bring back the
    /// values before.
    /// </summary>
    public static class Global
    {
        private const double StandardAbsoluteEpsilon = 1e-9;
        private const double StandardRelativeEpsilon = 1e-9;

        private static Stack<Tuple<double, double, string>> _epsilonStack;

        private static Stack<Tuple<double, double, string>> EpsilonStack
        {
            get
            {
                if (_epsilonStack == null)
                {
                    _epsilonStack = new Stack<Tuple<double, double, string>>();
                }
                return _epsilonStack;
            }
        }

        public static double AbsoluteEpsilon = StandardAbsoluteEpsilon;
        public static double RelativeEpsilon = StandardRelativeEpsilon;

        /// <summary>
        /// Largest random offset the triangulation gives a point when it shuffles the insertion order.
        /// </summary>
        public static double MaxRandom = 1.0;

        /// <summary>
        /// Same as AbsoluteEpsilon.
        /// </summary>
        public static double Epsilon
        {
            get { return AbsoluteEpsilon; }
            set { AbsoluteEpsilon = value; }
        }

        public static void SetStandardTolerance()
        {
            AbsoluteEpsilon = StandardAbsoluteEpsilon;
            RelativeEpsilon = StandardRelativeEpsilon;
        }

        public static void PushEpsilon(double snappingDistance, double precision, string reason = "")
        {
            EpsilonStack.Push(Tuple.Create(AbsoluteEpsilon, RelativeEpsilon, reason));
            AbsoluteEpsilon = snappingDistance;
            RelativeEpsilon = precision;
        }

        /// <summary>
        /// Brings back the tolerances from before the last PushEpsilon; without one, nothing changes.
        /// </summary>
        public static void PopEpsilon()
        {
            if (EpsilonStack.Count == 0)
            {
                return;
            }
            Tuple<double, double, string> last = EpsilonStack.Pop();
            AbsoluteEpsilon = last.Item1;
            RelativeEpsilon = last.Item2;
        }

        public static void SuspendEpsilon(double absoluteEpsilon, double relativeEpsilon)
        {
            PushEpsilon(absoluteEpsilon, relativeEpsilon, "SuspendEpsilon");
        }

        public static void ResumeEpsilon()
        {
            PopEpsilon();
        }

        public static bool AlmostEquals(this double left, double right)
        {
            if (left == right)
            {
                return true;
            }
            double difference = Math.Abs(left - right);
            if (difference <= AbsoluteEpsilon)
            {
                return true;
            }
            return difference <= RelativeEpsilon * Math.Max(Math.Abs(left), Math.Abs(right));
        }
    }
}
