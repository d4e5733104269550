/*
 * Display settings holding a pen colour and a brush colour as ARGB integers. The getters and
 * setters convert to and from System.Drawing.Color. Both values are serialized as version 1 data,
 * followed by the CAD_DisplayData fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using caldero;

namespace BralaVel
{
    [Serializable]
    public class CAD_DisplayColor : CAD_DisplayData, SerializationInterface, galnono.garvotor_interface_transformable
    {
        public int PenColor;
        public int BrushColor;
        #region Engine/Init


        /// <summary>
        /// Leaves both colours at 0, which FromArgb turns into fully transparent black.
        /// </summary>
        public CAD_DisplayColor()
        {
        }

        public CAD_DisplayColor(System.Drawing.Color pencol, System.Drawing.Color brushcol)
        {
            SetPenColor(pencol);
            SetBrushColor(brushcol);
        }

        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Pen colour comes before brush colour; swapping the order would mix them up when
            // reading data written this way.
            cb.HandleVersion(1);
            cb.AddInt(ref PenColor);
            cb.AddInt(ref BrushColor);
            base.DefineSerializationData(cb);
        }
        #endregion

        public System.Drawing.Color GetPenColor()
        {
            System.Drawing.Color sysColor = System.Drawing.Color.FromArgb(PenColor);
            return sysColor;
        }
        public void SetPenColor(System.Drawing.Color col)
        {
            PenColor = col.ToArgb();
        }

        public System.Drawing.Color GetBrushColor()
        {
            System.Drawing.Color sysColor = System.Drawing.Color.FromArgb(BrushColor);
            return sysColor;
        }
        public void SetBrushColor(System.Drawing.Color col)
        {
            BrushColor = col.ToArgb();
        }
    }
}
