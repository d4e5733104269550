using System;
using System.Collections.Generic;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Represents a constraint to be used in the generation of a 
    /// constrained Delaunay triangulation.
    /// </summary>
    public class Constraint
    {
        private VectorGeometry.Edge _edge;
        /// <summary>
        /// Enum values follow declaration order, Constraint 0 and Boundary 1, so reordering the
        /// members changes them.
        /// </summary>
        private ConstraintType _type;

        /// <summary>
        /// Creates a constraint object based on the passed paramenters.
        /// </summary>
        /// <param name="edge">Edge to be used as constraint</param>
        /// <param name="type">Constraint type</param>
        public Constraint(VectorGeometry.Edge edge, ConstraintType type)
        {
            // Neither argument is checked, so a null edge only fails later, in ToString.
            _edge = edge;
            _type = type;
        }

        /// <summary>
        /// Gets and sets the constraint type.
        /// </summary>
        public ConstraintType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets and sets the constraint edge.
        /// </summary>
        public VectorGeometry.Edge Edge
        {
            get { return _edge; }
            set { _edge = value; }
        }

        /// <summary>
        /// Gets the constraint edges from the received constraints list.
        /// </summary>
        /// <param name="constraints">Constraints to be analyzed</param>
        /// <returns>List of edges</returns>
        public static List<VectorGeometry.Edge> GetEdges(List<Constraint> constraints)
        {
            // A null list throws at Count, and an empty one gives an empty list.
            List<VectorGeometry.Edge> edges = new List<VectorGeometry.Edge>();
            // One edge per constraint in input order. Type is ignored, so constraint and boundary
            // edges mix and duplicates stay.
            for (int i = 0; i < constraints.Count; i++)
                edges.Add(constraints[i].Edge);
            return edges;
        }

        /// <summary>
        /// Returns a string representing the received object (information from its members).
        /// </summary>
        public override string ToString()
        {
            // Throws when Edge is null.
            return this.Edge.ToString() + ": " + _type.ToString();
        }

        /// <summary>
        /// The enumerator ConstraintType of a complex consist of two menbers (Constraint and Boundary)
        /// Example: new Constraint(new Edge(V1,V2), ConstraintType.Constraint)
        ///          new Constraint(new Edge(V1,V2), ConstraintType.Boundary)
        /// </summary>
        public enum ConstraintType
        {
            /// <summary>
            /// The Constraint property of the ConstraintType is iqual to 0
            /// </summary>
            Constraint,
            /// <summary>
            /// The Boundary property of the ConstraintType is iqual to 1
            /// </summary>
            Boundary
        }


    }
}
