/*
 * Draws a bitmap into the rectangle between corners Pa and Pe on a GraphicCanvas, as one geometry
 * element derived from GMGeomBase. Draw loads the bitmap on first use from FilePath plus the first
 * of four candidate suffixes that exists on disk, then caches it in InternalBitmap. A one-time
 * flag applies the optional Y flip to the cached image. SetMinMax, Move and GetDistanceToPoint
 * treat the element as the segment from Pa to Pe for extents, shifting and hit-testing. When
 * UseAlignment is set, Draw shrinks a copy of the rectangle so the picture keeps its aspect ratio.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using GeometrieManager;
using solsaBex;
using A;
using solvino;

namespace GraphicManager_EQPPLT
{
    public class GMGeomImage : GMGeomBase
    {
        public double Opacity = 1;
        public double PaX;
        public double PaY;
        public double PeX;
        public double PeY;
        public string FilePath = "";
        public bool UseAlignment;
        public int Alignment = GARVOTOR_TextAlignment.CenterCenter;
        public double Angle;
        public double AngleX;
        public double AngleY;
        public bool FlipAxisY;

        public Bitmap InternalBitmap;
        /// <summary>
        /// True until the flip step has run for the current bitmap, and reset whenever Draw loads a
        /// new file. RotateFlip changes the cached bitmap in place, so without this flag the image
        /// would flip back and forth on every redraw.
        /// </summary>
        bool isFirstCall = true;

        public GMGeomImage()
        {
            
        }

        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);


            return true;
        }

        public override void Move(double xoffset, double yoffset)
        {
            // Subtracts the offsets from both corners, so a positive xoffset moves the image
            // toward smaller X.
            PaX -= xoffset;
            PaY -= yoffset;
            PeX -= xoffset;
            PeY -= yoffset;
        }

        /// <summary>
        /// Returns the perpendicular distance from (xp, yp) to the line Pa–Pe only when
        /// CheckPointOnLineDistance reports MeetAbsolute; otherwise the result stays
        /// double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double distance = double.MaxValue;
            double lotDist = 0;
            GeoPoint p1 = new GeoPoint(PaX, PaY);
            GeoPoint p2 = new GeoPoint(PeX, PeY);
            GeoPoint ps = new GeoPoint(xp, yp);
            GeoPoint psOut = new GeoPoint();
            if (GeoTool.Get().CheckPointOnLineDistance(p1, p2, ps, ref psOut, out lotDist) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                distance = lotDist;
            }

            return distance;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            // Works on local copies so the alignment changes affect only this drawing and never
            // the stored corners.
            double paX = PaX;
            double paY = PaY;
            double peX = PeX;
            double peY = PeY;

            string completePath = "";

            if (InternalBitmap == null)
            {
                if (GetFilePath(out completePath))
                {
                    InternalBitmap = new Bitmap(completePath);
                    isFirstCall = true;
                }
            }

            if (isFirstCall)
            {
                if (FlipAxisY)
                {
                    try
                    {
                        // Rotate180FlipX gives the same result as a vertical mirror. Any failure
                        // is swallowed so drawing continues.
                        InternalBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                     
                    }
                    catch
                    {
                    }
                    
                }
                isFirstCall = false;
            }

            if (InternalBitmap != null)
            {
                if (UseAlignment)
                {
                    // alingment in aspect ratio of picture
                    double picWidth = InternalBitmap.Size.Width;
                    double picHeight = InternalBitmap.Size.Height;
                    double picAR = picWidth / picHeight;
                    double MaxWidth = Math.Abs(PeX - PaX);
                    double MaxHeight = Math.Abs(PeY - PaY);
                    // Both ratios are width over height; the larger one tells which side of the
                    // box must shrink.
                    double destAR = MaxWidth / MaxHeight;

                    // calculate new size of picture
                    if (picAR > destAR)
                    {
                        // reduce height
                        double redH = MaxHeight - (MaxHeight * (destAR / picAR));
                        double half = redH / 2;

                        // Corners may come in either order, so each shift is applied toward the
                        // other corner.
                        if (paY < peY)
                        {
                            paY = paY + half;
                            peY = peY - half;
                        }
                        else
                        {
                            paY = paY - half;
                            peY = peY + half;
                        }
                    }
                    else
                    {
                        // reduce Width
                        double redW = MaxWidth - (MaxWidth * (picAR / destAR));
                        double half = redW / 2;

                        if (paX < peX)
                        {
                            if (Alignment == GARVOTOR_TextAlignment.CenterLeft)
                            {
                                peX = peX - half - half;
                            }
                            else if (Alignment == GARVOTOR_TextAlignment.CenterRight)
                            {
                                paX = paX + half + half;
                            }
                            else
                            {
                                paX = paX + half;
                                peX = peX - half;
                            }

                        }
                        else
                        {
                            if (Alignment == GARVOTOR_TextAlignment.CenterLeft)
                            {
                                paX = paX - half - half;
                            }
                            else if (Alignment == GARVOTOR_TextAlignment.CenterRight)
                            {
                                peX = peX + half + half;
                            }
                            else
                            {
                                paX = paX - half;
                                peX = peX + half;
                            }

                        }

                    }

                    // Both branches make the same call; only the corners adjusted above differ.
                    canvas.DrawBitmap(paX, paY, peX, peY, Angle, AngleX, AngleY, Opacity, InternalBitmap);
                }
                else
                {
                    canvas.DrawBitmap(paX, paY, peX, peY, Angle, AngleX, AngleY, Opacity, InternalBitmap);
                }
            }

        }

        /// <summary>
        /// Tries FilePath with four fixed suffixes in turn and returns true for the first path that
        /// exists. If none exists, it returns false with completePath set to the last candidate, so
        /// Draw leaves InternalBitmap null and draws nothing.
        /// </summary>
        public bool GetFilePath(out string completePath)
        {
            completePath = FilePath + cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29529);
            if (File.Exists(completePath))
            {
                return true;
            }

            
            completePath = FilePath + cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(15182);
            if (File.Exists(completePath))
            {
                return true;
            }

            completePath = FilePath + cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29538);
            if (File.Exists(completePath))
            {
                return true;
            }

            completePath = FilePath + cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29547);
            if (File.Exists(completePath))
            {
                return true;
            }
            return false;
        }


    }
}
