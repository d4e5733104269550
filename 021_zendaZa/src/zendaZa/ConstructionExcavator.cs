namespace zendaZa
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using global::torvaRel;
    using global::solvino;

    /// <summary>
    /// Bagger mit Anbauteilen
    /// </summary>
    public class ConstructionExcavator : ConstructionMachine
    {
        /// <summary>
        /// The list of accessories is not in DefineSerializationData, so it is not saved with the
        /// catalogue.
        /// </summary>
        private List<ConstructionAccessoire> accessoires = new List<ConstructionAccessoire>();

        public ConstructionExcavator()
        {

        }

        public ReadOnlyCollection<ConstructionAccessoire> Accessoires => accessoires.AsReadOnly();

        /// <summary>
        /// Anbauteil hinzufügen
        /// </summary>
        /// <param name="newItem"></param>
        public void AddAccessoire(ConstructionAccessoire newItem)
        {
            accessoires.Add(newItem);
        }

        /// <summary>
        /// Anbauteile hinzufügen
        /// </summary>
        /// <param name="newItems"></param>
        public void AddAccessoireList(List<ConstructionAccessoire> newItems)
        {
            // A null list throws here; duplicates are not checked.
            accessoires.AddRange(newItems);
        }
    }

    /// <summary>
    /// Anbauten für Baumaschinen (LKW, Kran, Bagger)
    /// </summary>
    public class ConstructionAccessoire
    {
        public ConstructionAccessoire()
        {

        }
    }
}
