/*
 * Image entity drawn as a rectangle centred on the local origin, with its width and height in
 * model units and the picture held in a cadDataImageBitmap. For drawing, the System.Drawing bitmap
 * is converted once into a SkiaSharp bitmap and cached in _bitmap. Serialization stores the bitmap
 * object and the three size values. CreateFromFile derives the height from the current width and
 * the file's aspect ratio.
 */
using solsaBex;
using lorlaZa;
using caldero;
using galnono;
using SkiaSharp;
using System.Drawing;
using System.IO;

namespace lorlaVex {
    public class cadDataImageContainerInsertRotationSize : cadDataImageBase, SerializationInterface
    {
            /// <summary>
            /// Cached Skia copy made by convertBitmap. While it is null, each draw tries the
            /// conversion again.
            /// </summary>
            garvotor_interface_Bitmap _bitmap = null;
            cadDataImageBitmap internalBitmap = new cadDataImageBitmap();
            /// <summary>
            /// Defaults for new instances. Setting BitmapWidth or BitmapHeight on any instance also
            /// changes these, so later instances start with the last size set.
            /// </summary>
            public static double StandardBitmapWidth = 5;
            public static double StandardBitmapHeight = 5;


            double bitmapwidth = StandardBitmapWidth;
            double bitmapheight = StandardBitmapHeight;
            /// <summary>
            /// Width divided by height of the loaded picture, as set by CreateFromFile.
            /// </summary>
            double sizeFactor = 1;

            public cadDataImageContainerInsertRotationSize()
            {
            }

            public double BitmapWidth {
                get { return bitmapwidth; }
                set { bitmapwidth = StandardBitmapWidth = value; }
            }
            public double BitmapHeight {
                get { return bitmapheight; }
                set { bitmapheight = StandardBitmapHeight = value; }
            }

            public double SizeFactor {
                get { return sizeFactor; }
                set { sizeFactor = value; }
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                SerializationInterface data1 = cb.AddObject(internalBitmap);
                cb.AddDouble(ref bitmapwidth);
                cb.AddDouble(ref bitmapheight);
                cb.AddDouble(ref sizeFactor);

                base.DefineSerializationData(cb);
            }

            public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
            {
                if (!SetEntityDrawingData(drawContext)) { return; }
                localDisplayList gl = drawContext.InternalGL;
                try
                {
                    // A failed conversion is swallowed and leaves _bitmap null, so this draw adds
                    // no image and the next draw tries again.
                    if (_bitmap == null) { convertBitmap(); }
                }
                catch
                {
                }
                if (_bitmap != null)
                {
                    // Corners lie at minus and plus half the size, so a 5 by 5 image spans -2.5 to
                    // 2.5 on both axes.
                    gl.AddImageInternal(bitmapwidth / -2, bitmapheight / -2, bitmapwidth / 2, bitmapheight / 2, 5, false, false, _bitmap, false, "");
                }
                ResetEntityDrawingData(drawContext);
            }

            private void convertBitmap()
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // The bitmap is encoded as PNG into memory, and the stream is rewound so
                    // SKBitmap.Decode reads it from the start.
                    internalBitmap.InternalBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    var sourceSkiaBitmap = SKBitmap.Decode(stream);
                    var targetSkiaBitmap = new SKBitmap(sourceSkiaBitmap.Width, sourceSkiaBitmap.Height, false);
                    using (var canvas = new SKCanvas(targetSkiaBitmap))
                    {
                        canvas.Clear();
                        // Translating by the height and scaling Y by -1 draws the source upside
                        // down into the target. For a picture loaded through CreateFromFile, this
                        // cancels the vertical flip made there.
                        canvas.Translate(0, sourceSkiaBitmap.Height);
                        canvas.Scale(1, -1, 0, 0);
                        canvas.DrawBitmap(sourceSkiaBitmap, 0, 0, null);
                    }
                    _bitmap = new SkiaBitmap(targetSkiaBitmap);
                }
            }

            public override void transformCadObject(transformationDefinitionBase transform)
            {
                // Only width and height are scaled as lengths.
                transform.TransformLength(ref bitmapwidth);
                transform.TransformLength(ref bitmapheight);
            }

            public void CreateFromFile(string filepath)
            {
                internalBitmap.CreateFromFile(filepath);
                double dw = internalBitmap.InternalBitmap.Width;
                double dh = internalBitmap.InternalBitmap.Height;
                // For example, an 800 by 400 picture gives a sizeFactor of 2, so a width of 5
                // yields a height of 2.5; the width itself is kept.
                sizeFactor = dw / dh;
                bitmapheight = bitmapwidth / sizeFactor;
            }


            public Bitmap GetInternalBitmap()
            {
                return internalBitmap.InternalBitmap;
            }
        }
    }
