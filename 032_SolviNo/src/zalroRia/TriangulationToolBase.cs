/*
 * Declares TriangulationToolBase as a public class with no members.
 */
namespace zalroRia
{
    
    public class TriangulationToolBase
    {
   
    }
}
