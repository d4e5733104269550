/*
 * Pairs a TIN name with a TriangulationContainer; both are set once by the constructor and exposed
 * as get-only properties.
 */
using zalroRia;

namespace CityGml
{
    public class CityTin
    {
        public CityTin(string name, TriangulationContainer container)
        {
            Name = name;
            TriangulationContainer = container;
        }

        public string Name { get; }
        public TriangulationContainer TriangulationContainer { get; }
    }

}
