/*
 * Word-wraps a text string into lines that fit a given width, splitting at spaces and line breaks.
 * FormatString adds the pieces to a list and sets alignment and position on each one. PrintString
 * places the pieces into a container at offset coordinates. Both methods take the pen position by
 * reference and leave it after the last piece, so successive calls continue the same line.
 * NextContainer is a hook that PrintString calls when the pen has passed the container's height.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.IO.Compression;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection.Emit;

namespace Root.Reports
{
    public abstract class LayoutManager
    {
        protected  LayoutManager()
        {
        }

        /// <summary>
        /// PrintString calls this before each line once rCurY exceeds container.rHeight. This base
        /// version does nothing, so the line still goes into the same container.
        /// </summary>
        protected virtual void NextContainer()
        {
        }

        /**
         * FormatString Methode.
         */
        internal void FormatString(ArrayList al_RepObj, RepString repString, ref double rCurX,
            double rOfsX, double rAlignH, ref double rCurY, double rWidth)
        {
            // rCurX and rCurY are the pen position in the same units as rWidth, and rOfsX is the
            // left margin that each wrapped line restarts at. Every piece gets x = rCurX + (rWidth
            // - rCurX) * rAlignH, so with rCurX 10, rWidth 110 and rAlignH 0.5 it sits at 60.
            FontProp    fontProp = repString.fontProp;
            string      sText = repString.sText;
            int         i, i2, i3;
            string      s = null;
            double      Z, Z2;


            i  = 0;     // Anfang
            i2 = 0;     // le Trennstelle im Wort
            while (true)  // through Text
            {
                // i3 is reset on each pass, so 0 means no space has been seen on this line yet. A
                // break point is stored as the index just after the space.
                i3 = 0; // le Trennstelle
                // Z is the running width from the pen. Z2 is the width up to the last break point
                // and becomes the new pen x when the text ends on this line.
                Z  = rCurX;    // aktuelle_Zeilenbreite
                Z2 = 0;     // le Trennstelle Zeilenbreite

                // search Trennstelle=breaking point
                while (true)
                {
                    if (i2 >= sText.Length)
                    {
                        i3 = i2;
                        Z2 = Z;
                        break;  // End of Text
                    }

                    char c = sText[i2];

                    // A CR ends the line before itself, and an LF right after it is skipped too,
                    // so CRLF counts as one break and neither character is emitted.
                    if (c == 0x0D)
                    {
                        i3 = i2;
                        i2++;
                        if (i2 < sText.Length && sText[i2] == 0x0A)
                        {
                            i2++;
                        }
                        break;
                    }

                    // Width is the sum of widths measured one character at a time.
                    Z += fontProp.rWidth(Convert.ToString(sText[i2]));

                    // On overflow with an earlier space, the scan backs up to just after that
                    // space. Without one, at the left margin the word is cut at the overflowing
                    // character. On the first pass with the pen past the margin, i2 falls to 0, so
                    // an empty piece is added and the whole text restarts on the next line.
                    if (Z >= rWidth)
                    {
                        // too wide => break
                        if (i3 == 0 && rCurX <= rOfsX + 0.01)
                        {
                            if (i2 == i)
                            {
                                // If even the first character of a line is too wide it is taken
                                // anyway, so each line advances by at least one character and the
                                // loop cannot stall.
                                i2++;   // ensure line feed
                            }
                            i3 = i2;
                            break;
                        }
                        i2 = i3;
                        break;
                    }

                    if (sText[i2] == ' ')
                    {
                        i3 = i2 + 1;
                        Z2 = Z;
                    }
                    i2++;
                }

                if (i == 0)
                {
                    // Only on the first pass: the whole text fits from the pen onward, so the
                    // original RepString itself is positioned and added instead of a copy.
                    if (i2 >= sText.Length)
                    {
                        // Text fits => append and exit
                        repString.matrixD.rDX = rCurX + (rWidth-rCurX) * rAlignH;
                        repString.   rAlignH  = rAlignH;
                        repString.matrixD.rDY = rCurY;
                        repString.   rAlignV = 1;

                        int         index = al_RepObj.Add(repString);
                        // The pen x becomes the width measured through the last space or the end
                        // of the text.
                        rCurX = Z2;
                        return;
                    }
                }

                // Drops one trailing space from the piece. The next line still starts after that
                // space, because i2 is unchanged.
                if (i3 > i && sText[i3-1] == ' ')
                {
                    i3--;
                }
                s = sText.Substring(i, i3 - i);  // append final String
                //----------------------------
                RepString   repString2 = new RepString(fontProp, s);
                repString2.matrixD.rDX = rCurX + (rWidth-rCurX) * rAlignH;
                repString2.   rAlignH  = rAlignH;
                repString2.matrixD.rDY = rCurY;
                repString2.   rAlignV = 1;


                //----------------------------

                int         ii = al_RepObj.Add(repString2);

                // The text ended within this piece, so the pen stays on this line.
                if (i2 >= sText.Length)
                {
                    rCurX = Z2;     // End of Text
                    return;
                }

                // Wrap: the pen returns to the left margin, y advances by the font's line feed,
                // and the next piece starts where the scan stopped.
                rCurX = rOfsX;
                rCurY += fontProp.rLineFeed;  // we have to break => further lines
                i = i2;
            }
        }

        /**
         * PrintString Methode.
         */
        public void PrintString(RepString repString, Container container, ref double rCurX, double rOfsX, ref double rCurY, double rWidth)
        {
            // Wraps the same way as FormatString, with these differences. Positions are relative,
            // so pieces go into the container at rOfsX + rCurX and a wrapped line restarts at
            // rCurX 0. Only LF breaks a line. Trailing spaces are kept.
            FontProp    fontProp = repString.fontProp;
            string      sText    = repString.sText;
            int         i, i2, i3;
            string      s        = null;
            double      Z, Z2;


            i  = 0;     // Anfang
            i2 = 0;     // le Trennstelle im Wort
            while (true)  // through Text
            {
                // Checked before every line including the first, so a pen already below rHeight
                // triggers NextContainer before anything is placed.
                if (rCurY > container.rHeight)
                {
                    NextContainer();
                }

                i3 = 0; // le Trennstelle
                Z  = rCurX;    // aktuelle_Zeilenbreite
                Z2 = 0;     // le Trennstelle Zeilenbreite

                // search for Trennstelle=breaking point
                while (true)
                {
                    if (i2 >= sText.Length)
                    {
                        i3 = i2;
                        Z2 = Z;
                        break;  // End of Text
                    }

                    char c = sText[i2];
                    Z += fontProp.rWidth(Convert.ToString(c));
                    // There is no margin test here. With no earlier space on this line, the text
                    // is cut at the overflowing character, so a word that follows earlier content
                    // is split rather than moved down.
                    if (Z >= rWidth)
                    {
                        // too wide => break
                        if (i3 == 0)
                        {
                            if (i2 == i)
                            {
                                i2++;   // ensure line feed
                            }
                            i3 = i2;
                            break;
                        }
                        i2 = i3;
                        break;
                    }

                    if (c == ' ')
                    {
                        i3 = i2 + 1;
                        Z2 = Z;
                    }
                    else if (c == 0x0A)
                    {
                        // An LF ends the line before itself and is skipped, but its width was
                        // already added to Z. A CR gets no special handling and is measured and
                        // emitted like any other character.
                        i3 = i2;
                        i2++;
                        break;
                    }
                    i2++;
                }

                // The whole text fits on the current line, so the original RepString is added
                // unchanged.
                if (i == 0 && i2 >= sText.Length)
                {
                    // Text fits => append and exit
                    container.Add(rOfsX + rCurX, rCurY, repString);
                    rCurX = Z2;
                    return;
                }

                s = sText.Substring(i, i3 - i);  // append final String
                container.Add(rOfsX + rCurX, rCurY, new RepString(fontProp, s));

                if (i2 >= sText.Length)
                {
                    rCurX = Z2;     // End of Text
                    return;
                }

                // The next line starts at the container offset rOfsX.
                rCurX  = 0;
                rCurY += fontProp.rLineFeed;  // we have to break => further lines
                i = i2;
            }
        }
    }
}
