using System.Drawing;
using zendeRa;

namespace caldeTec
{
    /// <summary>
    /// Entry of an area combo box: an area of the profile macro, or none (null).
    /// </summary>
    public class PartOfMacroComboboxItem
    {
        public PartOfMacroComboboxItem(partOfMacro partOfMacro)
        {
            PartOfMacro = partOfMacro;
        }

        public partOfMacro PartOfMacro { get; }

        /// <summary>
        /// The fill colour of the area; white without an area.
        /// </summary>
        public Color DisplayFillColor()
        {
            return PartOfMacro?._DisplayFillColor ?? Color.White;
        }

        public override string ToString()
        {
            return PartOfMacro?._Name ?? "keine";
        }
    }
}
