/*
 * Models a constraint as a 3D edge between two interface points, stored so that its start point is
 * the lower one, ordered by Z, then X, then Y. Each constraint also carries a scalar interval from
 * StartDistanceToZero to EndDistanceToZero. CompareTo sorts constraints by the start of that
 * interval. IntegrateOtherConstraint merges an overlapping constraint into this one by widening
 * the interval's end.
 */
using System;
using solsaBex;
using valtenia.VectorGeometry;
using zalroRia;

namespace bridaVik.FunctionHorizonCut
{
    public class ConstraintCorrection
    {
        public class Constraint: IComparable<Constraint>
        {
            double _startDistanceToZero = 0;
            double _endDistanceToZero = 0;
            bool _isValid = true;
            Edge _internalEdge = new Edge();

            public Constraint()
            {

            }
            /// <summary>
            /// The swaps order the endpoints so that the start has the smaller Z, with ties broken
            /// by X and then by Y. For example, (5,0,1) and (2,0,1) share Z, so they swap to give
            /// start (2,0,1). Identical points stay as given.
            /// </summary>
            public Constraint(InterfacePointBase pa, InterfacePointBase pe)
            {
                InternalEdge.StartPoint.SetCoord(pa.X, pa.Y, pa.Z);
                InternalEdge.EndPoint.SetCoord(pe.X, pe.Y, pe.Z);
                if (pa.Z > pe.Z) InternalEdge.SwapPointCoord();
                else if (pa.Z == pe.Z)
                {
                    if (pa.X > pe.X) InternalEdge.SwapPointCoord();
                    else if (pa.X == pe.X)
                    {
                        if (pa.Y > pe.Y) InternalEdge.SwapPointCoord();
                    }
                }
            }

            public bool IsValid { get { return _isValid; } set { _isValid = value; } }
            public Edge InternalEdge { get { return _internalEdge; } set { _internalEdge = value; } }
            public double StartDistanceToZero { get { return _startDistanceToZero; } set { _startDistanceToZero = value; } }
            public double EndDistanceToZero { get { return _endDistanceToZero; } set { _endDistanceToZero = value; } }

            /// <summary>
            /// Returns the edge's unit direction vector, from the start point toward the end point.
            /// </summary>
            public Vector3d GetNormal()
            {
                Vector3d test = InternalEdge.ToVector3d().Normalize();
                return test;
            }

            /// <summary>
            /// Same unit vector as GetNormal, rounded to 5 decimals per component, so that nearly
            /// parallel edges yield equal values when compared.
            /// </summary>
            public Vector3d GetSearchNormal()
            {
                Vector3d test = InternalEdge.ToVector3d().Normalize();
                test.X = Math.Round(test.X,5);
                test.Y = Math.Round(test.Y,5);
                test.Z = Math.Round(test.Z, 5);
                return test;
            }

            public int CompareTo(Constraint other)
            {
                return StartDistanceToZero.CompareTo(other.StartDistanceToZero);
            }

            /// <summary>
            /// The interval [0,5] absorbs [3,8] by growing to [0,8] and returns true. It also
            /// returns true for a contained [1,4], leaving itself unchanged. It rejects
            /// [5.00005,9], because the other start lies within 0.0001 of this end. It rejects any
            /// other constraint that starts before this one.
            /// </summary>
            public bool IntegrateOtherConstraint(Constraint other)
            {
                if (Math.Abs(other.StartDistanceToZero - EndDistanceToZero) < 0.0001) return false;
                if (other.StartDistanceToZero >= StartDistanceToZero)
                {
                    if (other.EndDistanceToZero <= EndDistanceToZero) return true;
                    if (other.StartDistanceToZero <= EndDistanceToZero)
                    {
                        EndDistanceToZero = other.EndDistanceToZero;
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
