/*
 * Describes a macro and element picked for a construction property, by ID, name and index, along
 * with untyped link objects. Serialization records only the version number, so after loading every
 * field keeps its initial value: empty ID and strings, and MacroIndex -1.
 */
using caldero;
using System;

namespace zendaZa.garvotor_bauabschnitte
{
    public class Bauabschnitt_ConstructionMacroSelection : SerializationInterface
    {
        private const int versionCurrent = 1;

        object macroLink;
        object elementLink;
        Guid macroID = Guid.Empty;
        string macroName = string.Empty;
        string elementName = string.Empty;
        int macroIndex = -1;

        public Bauabschnitt_ConstructionMacroSelection()
        { }

        /// <summary>
        /// True only when a macro ID is set and the macroLink object is present; an ID alone is not
        /// enough.
        /// </summary>
        internal bool ConnectedToMacro { get { return macroID != Guid.Empty && macroLink != null; } }
        public Guid MacroID { get => macroID; set => macroID = value; }
        public string MacroName { get => macroName; set => macroName = value; }
        public string ElementName { get => elementName; set => elementName = value; }
        public int MacroIndex { get => macroIndex; set => macroIndex = value; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard Serialization-Version versionCurrent
            // The version is read here, but no field data follows it in either direction.
            var serializationVersion = cb.SerializationVersion;
        } // H: [  4] Standard
    }
}
