using GeometrieManager;
using solsaBex;
using System;
using System.Drawing;
using graphicDataSourceModule;
using caldero;
using ObreDex;

namespace lorlaZa
{
    /// <summary>
    /// Shared text data for 2D texts: string, override color and highlight flag.
    /// </summary>
    public class displayObjectText2DBase : displayObjectBase2D, garvotor_interface_interactiveSelectionChangeText
    {
        public displayObjectText2DBase() : base() { }

        public string TextString = string.Empty;

        public bool UseStandardColor = false;

        public Color StandardColor;

        public bool HighlightRectangle = true;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref TextString);
            cb.AddBool(ref UseStandardColor); 
            StandardColor = cb.AddColor(StandardColor);
            cb.AddBool(ref HighlightRectangle);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Once set, UseStandardColor stays true until changed elsewhere.
        /// </summary>
        public override void SetTextOnStandardColor(Color col)
        {
            UseStandardColor=true;
            StandardColor = col;
        }

        public bool HasText()
        {
            // Whitespace-only text counts as having no text.
            return TextString.Trim().Length>0;  
        }

        public bool HasNumericText()
        {
            double d= 0.0;
            return talneRa.IF.getDoubleFromText(TextString, out d);
        }

        /// <summary>
        /// Ignores the passed text and always returns the current string.
        /// </summary>
        public string IF_SelectionChangeText(string oldtext)
        {
            return TextString;
        }
    }

    

}
