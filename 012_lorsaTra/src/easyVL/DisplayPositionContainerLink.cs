/*
 * PositionContainerLink pairs a position container with a counter, so that positions with matching
 * content can still be told apart. Its equality and full hash both cover OZ, start and end station
 * values, comment, formula text and the counter. GetSimpleHashCode leaves out the counter.
 * DisplayPositionContainerLink shows a link as a row with OZ, short text and unit, and passes the
 * simple hash through.
 */
using brisaVia;
using System.ComponentModel;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Verfolgt die Anzahl der gleichen Positionsobjekte mit einem Container
    /// </summary>
    public class PositionContainerLink
    {
        /// <summary>
        /// The number takes part in equality, so two links to matching containers are equal only
        /// when their numbers also match.
        /// </summary>
        public PositionContainerLink(PositionContainer position, int number)
        {
            InternalPosition = position;
            IdNumberOfSamePositions = number;
        }

        public PositionContainer InternalPosition { get; private set; }

        public int IdNumberOfSamePositions { get; private set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as PositionContainerLink);
        }

        public bool Equals(PositionContainerLink other)
        {
            if (other is not null)
            {
                if (InternalPosition.OZ == other.InternalPosition.OZ)
                {
                    // Stations are compared through nullable values, so two missing stations count
                    // as equal (null == null), while a missing station against 12.5 does not.
                    if (InternalPosition.StartStation?.StationValue == other.InternalPosition.StartStation?.StationValue)
                    {
                        if (InternalPosition.EndStation?.StationValue == other.InternalPosition.EndStation?.StationValue)
                        {
                            if (InternalPosition.Comment == other.InternalPosition.Comment)
                            {
                                if (InternalPosition.FormulaText == other.InternalPosition.FormulaText)
                                {
                                    return (IdNumberOfSamePositions == other.IdNumberOfSamePositions);
                                }
                            }
                        }
                    }
                }
            }

            // A null argument, or the first field that differs, ends up here.
            return false;
        }

        public override int GetHashCode()
        {
            // It hashes exactly the fields Equals compares, so equal links always hash alike, as
            // dictionaries and sets require.
            return (InternalPosition.OZ, InternalPosition.StartStation?.StationValue, InternalPosition.EndStation?.StationValue, InternalPosition.Comment, InternalPosition.FormulaText, IdNumberOfSamePositions).GetHashCode();
        }

        public int GetSimpleHashCode()
        {
            // Because the counter is left out, links numbered 1 and 2 to matching containers share
            // this value even though Equals tells them apart.
            return (InternalPosition.OZ, InternalPosition.StartStation?.StationValue, InternalPosition.EndStation?.StationValue, InternalPosition.Comment, InternalPosition.FormulaText).GetHashCode();
        }
    }

    /// <summary>
    /// Darstellung eines Positionscontainerlinks
    /// </summary>
    public class DisplayPositionContainerLink : DisplayRow<PositionContainerLink>
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="pos"></param>
        public DisplayPositionContainerLink(PositionContainerLink pos) : base(pos)
        {
        }
        /// <summary>
        /// OZ
        /// </summary>
        [Browsable(true)]
        [DisplayName("OZ")]
        public string OZ
        {
            get
            {
                // This guard returns an empty cell when either the link or its container is
                // missing; ShortText and Unit use the same guard.
                if (InternalObject is null || InternalObject.InternalPosition is null) return string.Empty;
                return InternalObject.InternalPosition.OZ;
            }
        }

        /// <summary>
        /// Kurztext
        /// </summary>
        [DisplayName("Kurztext")]
        [Browsable(true)]
        public string ShortText
        {
            get
            {
                if (InternalObject is null || InternalObject.InternalPosition is null) return string.Empty;
                return InternalObject.InternalPosition.Name;
            }
        }

        /// <summary>
        /// Einheit
        /// </summary>
        [Browsable(true)]
        [DisplayName("Einheit")]
        public string Unit
        {
            get
            {
                if (InternalObject is null || InternalObject.InternalPosition is null) return string.Empty;
                return InternalObject.InternalPosition.Unit;
            }
        }

        public int GetSimpleHashCode()
        {
            // It passes on the link's counter-free hash, so rows for matching positions produce
            // the same value.
            return InternalObject.GetSimpleHashCode();
        }
    }
}
