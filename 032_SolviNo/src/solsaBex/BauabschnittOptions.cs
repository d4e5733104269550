/*
 * Options for a construction section: the parent's GUID and name, a component type, and a material
 * held through a link object.
 */
using ObreDex;
using solvino.zalroRia;
using System;

namespace solsaBex
{
    public class BauabschnittOptions : IBauabschnittOptions
    {
        private GARVOTORMaterialLink _material = new GARVOTORMaterialLink();
        private garvotor_ComponentType componentType;

        public BauabschnittOptions(Guid parentGuid, string parentName)
        {
            ParentGuid = parentGuid;
            // A null, empty or whitespace name falls back to "Fertigteil", so ParentName is never
            // blank.
            ParentName = string.IsNullOrWhiteSpace(parentName) ? "Fertigteil" : parentName;
        }

        public BauabschnittOptions() : this(Guid.Empty, String.Empty)
        {
        }

        /// <summary>
        /// Each read builds a new instance, so changes to one Default object do not carry over to
        /// the next.
        /// </summary>
        public static BauabschnittOptions Default => new BauabschnittOptions();

        /// <summary>
        /// The material is not stored here: the setter passes it to the link's SetLink, and the
        /// getter asks the link's GetMaterial.
        /// </summary>
        public virtual GARVOTORMaterial Material
        {
            get => _material.GetMaterial();
            set => _material.SetLink(value);
        }

        public garvotor_ComponentType ComponentType { get => componentType; set => componentType = value; }
        public string ParentName { get; }
        public Guid ParentGuid { get; }
    }
}
