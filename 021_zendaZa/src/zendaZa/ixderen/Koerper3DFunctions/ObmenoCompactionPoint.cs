/*
 * Describes one measured compaction point: its 3D position, angle in degrees, measurement date,
 * mode and numeric readings such as frequency and valuation, all held in settable properties.
 * ToString joins mode, frequency and valuation for display. GetColor turns the valuation into a
 * colour between red and green for drawing.
 */
using System;
using System.Drawing;

using GeometrieManager;

using fennoNor;

namespace zendaZa.ixderen.Koerper3DFunctions
{
    public class ObmenoCompactionPoint
    {
        bool isOK;
        double ballastReal;
        double angleDegree;
        double slopeAngle;
        double frequency;
        double valuation;
        /// <summary>
        /// The fields start with a fresh GeoPoint3D, DateTime.MinValue and an empty mode string, so
        /// a new point has no null position or mode.
        /// </summary>
        GeoPoint3D point = new GeoPoint3D();
        DateTime measureDate = DateTime.MinValue;
        string mode = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ObmenoCompactionPoint()
        {

        }

        public GeoPoint3D Point
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        public DateTime MeasureDate
        {
            get
            {
                return measureDate;
            }
            set
            {
                measureDate = value;
            }
        }

        public bool IsOK
        {
            get
            {
                return isOK;
            }
            set
            {
                isOK = value;
            }
        }

        public double BallastReal
        {
            get
            {
                return ballastReal;
            }
            set
            {
                ballastReal = value;
            }
        }

        /// <summary>
        /// Angle in degrees. ObmenoCompactionActivity converts it to radians to turn the outline
        /// around the point.
        /// </summary>
        public double AngleDegree
        {
            get
            {
                return angleDegree;
            }
            set
            {
                angleDegree = value;
            }
        }

        public double SlopeAngle
        {
            get
            {
                return slopeAngle;
            }
            set
            {
                slopeAngle = value;
            }
        }

        public double Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }

        public string Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }
        public double Valuation
        {
            get
            {
                return valuation;
            }
            set
            {
                valuation = value;
            }
        }

        /// <summary>
        /// Überschreiben der Tostring_Methode.
        /// </summary>
        /// <returns>Die Beschreibung des Verdichtungspunkts wird zurückgegeben.</returns>
        public override string ToString()
        {
            // Frequency and valuation both go through garvotorFormat.format with 0 as the second
            // argument, while mode is used as stored.
            return mode + " - " + garvotorFormat.format(this.Frequency, 0) + " - " + garvotorFormat.format(valuation, 0);
        }
        #region Bitmapping

        //--------------------------------------------------------------------------------
        // Bitmapping

        private static Color Blend(Color color, Color backColor, double amount)
        {
            // Each channel is a linear mix: amount 1 gives color and amount 0 gives backColor. The
            // byte cast drops the fraction, and FromArgb with three channels makes the result
            // fully opaque.
            byte r = (byte)(color.R * amount + backColor.R * (1 - amount));
            byte g = (byte)(color.G * amount + backColor.G * (1 - amount));
            byte b = (byte)(color.B * amount + backColor.B * (1 - amount));
            return Color.FromArgb(r, g, b);
        }

        public Color GetColor()
        {
            // Valuation is read as a percentage. 100 gives pure green (0,128,0), 0 gives red
            // (255,0,0), and 50 gives (127,64,0) after the byte cast.
            return Blend(Color.Green, Color.Red, this.Valuation / 100.0);
        }

        #endregion

    }
}
