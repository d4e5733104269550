/*
 * Provides two colour helpers. One picks a colour from a fixed palette using a Random object
 * created on first use. The other sorts a colour into visible, unvisible or undefined by its alpha
 * and RGB channels.
 */
using System;
using System.Drawing;
namespace solvino.talneRa
{
    public static class RandomColor
    {
         private static Random rnd = null;

        public static Color GetRandomColor()
        {
            // The Random object is created once and reused, so successive calls draw from one
            // sequence.
            if (rnd == null) rnd = new Random();
            int colornr=rnd.Next(1, 15);
            switch (colornr)
            {
                case 1:
                    return (Color.Red);

                case 2:
                    return (Color.LightSkyBlue);

                case 3:
                    return (Color.Green);

                case 4:
                    return (Color.Magenta);

                case 5:
                    return (Color.Maroon);

                case 6:
                    return (Color.LimeGreen);

                case 7:
                    return (Color.Orange);

                case 8:
                    return (Color.Orchid);

                case 9:
                    return (Color.LightSteelBlue);

                case 10:
                    return (Color.Gray);

                case 11:
                    return (Color.Yellow);

                case 12:
                    return (Color.Violet);

                case 13:
                    return (Color.Wheat);

                case 14:
                    return (Color.SpringGreen);

                case 15:
                    return (Color.Salmon);

                default:
                    return (Color.Magenta);
            }
        }

    }

    public static class colorTools
    {
        /// <summary>
        /// Transparent black, with all four channels at zero as in an empty Color, is undefined.
        /// Any other colour with alpha 0, such as Color.Transparent, is unvisible, as is any colour
        /// with R, G and B all at 255. For example, opaque white is unvisible and opaque red is
        /// visible.
        /// </summary>
        public static colorState testColorVisible(Color myColor)
        {
            colorState myState = colorState.visible;
            if(myColor.A==0) if(myColor.R==0) if(myColor.G==0) if(myColor.B==0) return(colorState.undefined);
            if (myColor.A == 0) myState = colorState.unvisible;
            else
            if (myColor.R > 0xfe) if (myColor.G > 0xfe) if (myColor.B > 0xfe) myState = colorState.unvisible;

            return (myState);
        }

    }
}
