/*
 * Pairs a building name with a TriangulationContainer; both are set once by the constructor and
 * exposed as get-only properties.
 */
using zalroRia;

namespace CityGml
{
    public class CityBuilding
    {
        public CityBuilding(string name, TriangulationContainer container)
        {
            Name = name;
            Container = container;
        }

        public string Name { get; }
        public TriangulationContainer Container { get; }
    }

}
