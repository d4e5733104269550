/*
 * A persistent link to a style by GUID: it serializes a version marker plus the base link data,
 * resolves the style on demand and prints the style's meaning, or an empty string when nothing
 * resolves.
 */
using telsaLor;
using caldero;

namespace ObreDex
{
    public class GARVOTORStyleLink : BaseClassGUIDLink, SerializationInterface
    {
        public GARVOTORStyleLink() : base() { }

        public GARVOTORStyleLink(GARVOTORStyle style) : base() {
            SetLink(style);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public GARVOTORStyle GetStyle()
        {
            // The cast throws if the link resolves to an object that is not a style; a null link
            // result passes through as null.
            return (GARVOTORStyle)GetLink();
        }

        public override string ToString()
        {
            GARVOTORStyle style = GetStyle();

            if (style != null) 
            {
                return style.ToString();
            }

            return string.Empty;
        }

    }
}
