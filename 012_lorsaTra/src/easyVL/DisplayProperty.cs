using selneVo;
using System.ComponentModel;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Darstellung einer Eigenschaft
    /// </summary>
    public class DisplayProperty : DisplayRow<PropertyBase>
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="property"></param>
        public DisplayProperty(PropertyBase property) : base(property)
        {
        }

        /// <summary>
        /// Name
        /// </summary>
        [Browsable(true)]
        [DisplayName("Name")]
        public string Name
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.Name;
            }
        }

        /// <summary>
        /// Kommentar
        /// </summary>
        [DisplayName("Kommentar")]
        [Browsable(true)]
        public string Comment
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.Comment;
            }
        }

        /// <summary>
        /// Equality covers only Name. Two properties with the same name but different comments
        /// compare equal, for example inside Distinct or a HashSet.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as DisplayProperty);
        }

        public bool Equals(DisplayProperty other)
        {
            if (other is not null)
            {
                // A missing property yields an empty Name, so it equals another missing property
                // and any property whose name is empty.
                return Name == other.Name;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Name is never null for a missing property; a wrapped property whose Name is null
            // would throw here.
            return Name.GetHashCode();
        }
    }
}
