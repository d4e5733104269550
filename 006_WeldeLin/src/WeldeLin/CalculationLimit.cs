/*
 * Immutable record of a depth, a description and a TrenchStationMeanings value, all set once by
 * the constructor.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public class CalculationLimit
    {
        public CalculationLimit(double newDepth, string descr,TrenchStations.TrenchStationMeanings meaning)
        {
            this.Depth = newDepth;
            this.Description = descr;
            this.Meaning = meaning;
        }

        /// <summary>
        /// The properties have no setter, so these values cannot change after construction.
        /// </summary>
        public double Depth { get;  }
        public string Description { get;  }
        public TrenchStations.TrenchStationMeanings Meaning { get; }
    }
}
