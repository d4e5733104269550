using caldero;
using System;

namespace solvino.solsaBex
{
    /// <summary>
    /// Describes the item-number mask and derives its step lengths and regex.
    /// </summary>
    public interface IOzMask
    {
        string Mask { get; }

        bool HasIndex { get; }

        bool FillOZWithZero { get; }

        /// <summary>
        /// May differ from the mask text length, since the name says effective.
        /// </summary>
        int EffectiveLength { get; }

        /// <summary>
        /// Liefert die Maske als Regex, wobei die Positionen als benannte Gruppen (namedGroups = true) 
        /// oder nummerierte Gruppen verwendet werden
        /// </summary>
        string GetRegexMask(bool namedGroups = false);
        
        int[] GetAllStepLengths();
        
        int[] GetGroupStepLengths();
        
        int GetPositionLength();
        
        int GetIndexLength();

        /// <summary>
        /// Fills each part with fillChar to its step length to build the number.
        /// </summary>
        string GetOzFromParts(char fillChar, params string[] parts);

        /// <summary>
        /// Tells whether the given item number includes an index part.
        /// </summary>
        bool CheckForIndex(string oz);
    }

    public interface ILeistungsverzeichnis : SerializationInterface
    {
        IOzMask OzMask { get; }

        char FillCharacter { get; }

        Guid Guid { get; }

        /// <summary>
        /// Called once deserialization has finished, to set up derived state.
        /// </summary>
        void AfterLoadData();
    }
}
