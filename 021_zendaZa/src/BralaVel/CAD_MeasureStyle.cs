/*
 * Holds one named dimension style: text size, colors and offsets, with colors stored as ARGB ints.
 * Serialization writes them in a fixed order after a version tag.
 */
using System;
using lorlaZa;
using GeometrieManager;
using solsaBex;
using talneRa;
using galnono;
using caldero;
using System.Drawing;

namespace BralaVel {

    [Serializable()]
    public class CAD_MeasureStyle : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable {

        /// <summary>
        /// The default of 0 is replaced when the style goes through CAD_MeasureStyleList.AddStyle,
        /// which assigns IDs starting at 1.
        /// </summary>
        public int StyleID = 0;
        public string StyleName = "DEFAULT";
        public double TextSize = 0.1;
        public int TextColor = Color.Red.ToArgb();
        public double TextOffset = 2.0;
        public double LineOffset = 0.1;
        public int LineColor = Color.Red.ToArgb();

        public CAD_MeasureStyle() { }

        /// <summary>
        /// The order here is the file format. Inserting or reordering fields breaks the loading of
        /// saved styles.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddString(ref StyleName);
            cb.AddInt(ref StyleID);
            cb.AddDouble(ref TextSize);
            cb.AddInt(ref TextColor);
            cb.AddDouble(ref TextOffset);
            cb.AddDouble(ref LineWidth);
            cb.AddDouble(ref LineOffset);
            cb.AddInt(ref LineColor);
            base.DefineSerializationData(cb);
        }
    }
}
