/*
 * Collects triangulation containers for output as named entries, each with a color and a property
 * container. The two Add overloads differ only in whether the color is given; otherwise it stays
 * green. GetLastContainer returns the most recently added entry.
 */
using GeometrieManager;
using valtenia.VectorGeometry;
using solsaBex;
using selneVo;
using fennoNor;
using System.Collections.Generic;
using System.Drawing;

namespace zalroRia
{
    /*#####################################################################################*/

    public class garvotor_interface_triangulation_data
    {
        /*#####################################################################################*/

        public class ContainerEntry
        {
            /// <summary>
            /// Holds the container reference as it was passed in, so later changes to that
            /// container show through the entry.
            /// </summary>
            public TriangulationContainer Container;
            public string Name = string.Empty;
            /// <summary>
            /// Green is the default when an entry is added without a color.
            /// </summary>
            public Color ObjectColor = Color.Green;
            public PropertyContainer Properties = new PropertyContainer();
        }

        /*#####################################################################################*/

        public List<ContainerEntry> ContainerList = new List<ContainerEntry>();

        /*#####################################################################################*/

        public garvotor_interface_triangulation_data()
        { }

        /*#####################################################################################*/

        public void AddTriangulationContainer(TriangulationContainer container, string name)
        {
            // Appends a new entry, so adding the same container twice creates two separate
            // entries.
            ContainerEntry newentry = new ContainerEntry();
            newentry.Container = container;
            newentry.Name = name;
            ContainerList.Add(newentry);
        }

        /*#####################################################################################*/

        public void AddTriangulationContainer(TriangulationContainer container, string name, Color col)
        {
            ContainerEntry newentry = new ContainerEntry();
            newentry.Container = container;
            newentry.Name = name;
            newentry.ObjectColor = col;
            ContainerList.Add(newentry);
        }

        /*#####################################################################################*/

        public ContainerEntry GetLastContainer()
        {
            // Returns the last entry added. On an empty list the index is -1, and the indexer
            // throws ArgumentOutOfRangeException.
            return ContainerList[ContainerList.Count - 1];
        }

        /*#####################################################################################*/

    }

    /*#####################################################################################*/
}
