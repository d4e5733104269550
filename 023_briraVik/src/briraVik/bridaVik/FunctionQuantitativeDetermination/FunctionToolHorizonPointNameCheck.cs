/*
 * Gives a name to each unnamed vertex of the triangles a horizon reports as in use, built from a
 * prefix string returned by a call with a constant argument followed by a running number.
 */
using A;
using valtenia.VectorGeometry;
using bridaVik.DataStructures;
using zalroRia;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
    public class FunctionToolHorizonPointNameCheck
    {
        /// <summary>
        /// Next number to hand out. It is never reset, so a second check continues counting where
        /// the previous one stopped.
        /// </summary>
        public int CurrentPointNumber = 1;
        #region Constructor
        public FunctionToolHorizonPointNameCheck()
        {
        }
        #endregion

        #region public Functions
        /// <summary>
        /// Vertices shared by several triangles are visited several times, but only the first visit
        /// finds an empty name, so each vertex gets one number. Every vertex must be a
        /// constrainedTriangulationVertex, because otherwise the cast throws InvalidCastException.
        /// </summary>
        public void PerformHorizonCheck(dgmHorizon dgm)
        {
            // die usedtriangulelist ist die ungelöschte Liste, hier getter.
            foreach (Triangle t in dgm.InternalTriangulation.GetUsedTriangleList())
            {
                // und zugehörige Punkte prüfen
                PerformVertexCheck((constrainedTriangulationVertex)t.Vertex1);
                PerformVertexCheck((constrainedTriangulationVertex)t.Vertex2);
                PerformVertexCheck((constrainedTriangulationVertex)t.Vertex3);
            }
        }

        private void PerformVertexCheck(constrainedTriangulationVertex vertex)
        {
            if (vertex.Name.Length == 0)
            {
                // Example: with CurrentPointNumber at 5 the new name ends in 5, and the next
                // unnamed vertex gets 6.
                vertex.Name = cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7063) + CurrentPointNumber.ToString();
                CurrentPointNumber++;
            }
        }
        #endregion
    }
}
