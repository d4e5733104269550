using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace fennoNor.garvotor_Extensions.Generic {
    public static class MiscExtensions {

        /// <summary>
        /// Runs the action on the same instance and returns it, so calls can be chained. A null
        /// target is passed on to the action unchanged.
        /// </summary>
        public static T With<T>(this T t, Action<T> with) where T : class {
            if (with == null) throw new ArgumentNullException( "with" );
            with.Invoke( t );
            return t;
        }

        /// <summary>
        /// A negative digit count rounds to tens, hundreds and so on. For example, 1234.5 with -2
        /// gives 1200. Zero or positive counts use Math.Round directly.
        /// </summary>
        public static double SignedRound(this double d, Int32 digits) {
            if (digits >= 0) {
                return Math.Round( d, digits );
            }

            // The divisor for negative digits. For -2 this is 100, so d is scaled down, rounded to
            // an integer, then scaled back up.
            double digMul = Math.Pow( 10, -digits );

            d = d / digMul;
            d = Math.Round( d );
            d = d * digMul;

            return d;
        }

        /// <summary>
        /// The weight is clamped to 0..1. A weight of 1 gives this colour and 0 gives backColor.
        /// The result is always opaque, because the alpha of both inputs is dropped.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double leftShift) {
            leftShift = Clamp( leftShift, 0, 1 );
            // Each channel is a weighted sum truncated to a byte. For example, R 200 and 100 at
            // 0.25 give 50 + 75 = 125.
            byte r = (byte)((color.R * leftShift) + (backColor.R * (1 - leftShift)));
            byte g = (byte)((color.G * leftShift) + (backColor.G * (1 - leftShift)));
            byte b = (byte)((color.B * leftShift) + (backColor.B * (1 - leftShift)));
            return Color.FromArgb( r, g, b );
        }

        /// <summary>
        /// Blends a list of <see cref="System.Drawing.Color"/> to a new <see cref="System.Drawing.Color"/>.
        /// </summary>
        /// <param name="colors">A list of <see cref="System.Drawing.Color"/>.</param>
        /// <param name="shift">A value from <c>0 to 1</c> that controls the "shift" of the colors.</param>
        /// <example>
        /// <code>
        ///   var c1 = Color.Red;
        ///   var c2 = Color.Orange;
        ///   var c3 = Color.Yellow;
        ///   var values = new[] { c1, c2, c3 };
        ///   
        ///   var values.Blend(0.0); // returns Color.Red
        ///   var values.Blend(0.5); // returns Color.Orange
        ///   var values.Blend(1.0); // returns Color.Yellow
        ///   var values.Blend(0.75); // returns blended Color of (Orange and Yellow)
        /// </code>
        /// </example>
        public static Color Blend(this IReadOnlyList<Color> colors, double shift) {
            if (colors == null) throw new ArgumentNullException( "values" );
            shift = Clamp( shift, 0, 1 );
            // The clamped shift is spread over the gaps between neighbouring colours. With 3
            // colours and a shift of 0.75, s = 1.5, so the blend is halfway between index 1 and
            // index 2.
            double s = shift * (colors.Count - 1);
            int major = (int)Math.Floor( s );
            // A shift of 1 lands exactly on the last index, where there is no next colour to blend
            // with. An empty list makes major -1 and fails on the indexer.
            if (major == colors.Count - 1) return colors.Last();
            // The weight passed is for the lower colour. It falls from 1 to 0 as s moves towards
            // the next index.
            return colors[major].Blend( colors[major + 1], 1 - (s - major) );
        }

        public static Color ToDrawingColor(this System.Windows.Media.Color mc) {
            return Color.FromArgb( mc.A, mc.R, mc.G, mc.B );
        }

        /// <summary>
        /// Converts a <see cref="System.Drawing.Color"/> to an annoying <see cref="SharpDX.Color4"/>.
        /// </summary>
        /// <param name="c">The <see cref="System.Drawing.Color"/> to convert</param>
        public static SharpDX.Color4 ToColor4(this Color c) {
            // Each channel is scaled from 0..255 to a float in 0..1. Note the argument order: R,
            // G, B, then A last.
            return new SharpDX.Color4( c.R / (float)255, c.G / (float)255, c.B / (float)255, c.A / (float)255 );
        }

        public static double Clamp(this double d, double min, double max) {
            return d < min ? min : (d > max ? max : d);
        }

        public static double Abs(this double d) {
            return Math.Abs( d );
        }

        #region Try.. Functions

        /// <summary>
        /// This builds a try/catch as a chain. Catch clauses are tested in the order they were
        /// added, and the first matching one wins. A general Catch added first therefore hides
        /// every typed Catch added after it.
        /// </summary>
        public sealed class TrySelect<TIn, TOut> {
            interface ICatch {
                TOut CatchValue { get; }
                Boolean IsMatch(Exception e);
                void InvokeExceptionHandler(Exception e);
            }

            sealed class CatchBlock<TException> : ICatch where TException : Exception {
                readonly Action<TException> _exceptionHandler;

                public CatchBlock(TOut catchValue, Action<TException> exceptionHandler) {
                    this.CatchValue = catchValue;
                    this._exceptionHandler = exceptionHandler;
                }

                public TOut CatchValue { get; }

                public void InvokeExceptionHandler(Exception e) {
                    if (!(e is TException ce)) throw new ArgumentException( e.GetType().ToString() );
                    this._exceptionHandler?.Invoke( ce );
                }

                public Boolean IsMatch(Exception e) {
                    return e is TException;
                }
            }

            readonly Func<TIn, TOut> _selector;
            readonly List<ICatch> _catches;
            readonly TIn _source;

            public TrySelect(TIn source, Func<TIn, TOut> selector) {
                this._source = source;
                this._selector = selector;
                this._catches = new List<ICatch>();
            }

            /// <summary>
            /// This runs the selector again on every read; the result is not cached.
            /// </summary>
            public TOut Value => Evaluate( null );

            public TrySelect<TIn, TOut> Catch(TOut catchValue, Action<Exception> exceptionHandler = null) {
                this._catches.Add( new CatchBlock<Exception>( catchValue, exceptionHandler ) );
                return this;
            }

            public TrySelect<TIn, TOut> Catch<TException>(TOut catchValue, Action<TException> exceptionHandler = null) where TException : Exception {
                this._catches.Add( new CatchBlock<TException>( catchValue, exceptionHandler ) );
                return this;
            }

            TOut Finally(Action<TIn> finallyBlock) {
                return this.Evaluate( finallyBlock );
            }

            /// <summary>
            /// The selector runs on each call. For a matching clause, its handler runs and then its
            /// fallback value is returned. If no clause matches, the exception is rethrown with its
            /// stack preserved. The finally block runs in every case, after the handler.
            /// </summary>
            public TOut Evaluate(Action<TIn> finallyBlock) {
                try {
                    return _selector( _source );
                } catch (Exception e) {
                    foreach (ICatch c in this._catches) {
                        if (!c.IsMatch( e )) continue;

                        c.InvokeExceptionHandler( e );
                        return c.CatchValue;
                    }

                    throw;
                } finally {
                    finallyBlock?.Invoke( _source );
                }
            }
        }
        /// <summary>
        /// Wraps a selector so that exceptions can be mapped to fallback values.
        /// </summary>
        /// <example>
        /// <code>
        /// var x = "abc";
        /// var y = x.Try(s => int.Parse(s))
        ///          .Catch<OverflowException>(0)
        ///          .Catch(-1, ex => Console.WriteLine(ex.Message))
        ///          .Evaluate(obj => Console.WriteLine("invoked f"));
        /// </code>
        /// </example>
        public static TrySelect<TIn, TOut> Try<TIn, TOut>(this TIn source, Func<TIn, TOut> func) {
            if (func == null) throw new ArgumentNullException( "func" );
            return new TrySelect<TIn, TOut>( source, func );
        }

        #endregion

        #region Filesystem
        /// <summary>
        /// Returns the chain from the root down to the target, with the target last. For example,
        /// C:\a\b gives C:\, C:\a, C:\a\b.
        /// </summary>
        public static IReadOnlyList<DirectoryInfo> GetDirectoryInfoPath(this DirectoryInfo target) {
            var results = new List<DirectoryInfo> { target };
            for (DirectoryInfo current = target; current.Parent != null; current = current.Parent)
                results.Add( current.Parent );

            results.Reverse();
            return results.AsReadOnly();
        }
        #endregion

        #region Bitmaps and Images


        /// <summary>
        /// Converts <see cref="Image"/> to a <see cref="MemoryStream"/>.
        /// </summary>
        /// <param name="image">The image to convert.</param>
        public static MemoryStream ToMemoryStream(this Image image) {
            // The stream is left positioned at its end after saving. Callers must rewind it before
            // reading. The caller owns the stream and must dispose it.
            var ms = new MemoryStream();
            image.Save( ms, ImageFormat.Png );
            return ms;
        }

        public static String ToHexString(this Color c) {
            // The format is #AARRGGBB, with alpha first. Red is #FFFF0000.
            return String.Format( "#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B );
        }
        #endregion

        #region Tuples
        /// <summary>
        /// Sorts the tupel in ascending order
        /// </summary>
        public static (T start, T end) Sort<T>(this (T start, T end) tuple) where T : IComparable<T> {
            // Equal values also take the swap branch, but swapping equal values gives the same
            // result.
            return tuple.start.CompareTo( tuple.end ) >= 0 ? (tuple.end, tuple.start) : tuple;
        }

        #endregion Tuples

        #region image resize

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="width">The width to resize to.</param>
        /// <param name="height">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static Image ResizeImage(this Image image, int width, int height) {
            // When the size already matches, the same instance is returned rather than a copy.
            // Disposing the result then also disposes the input.
            if (image.Width == width && image.Height == height) return image;

            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics g = Graphics.FromImage(destImage)) {
                // SourceCopy replaces destination pixels instead of blending them, so transparency
                // is copied as it is.
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes()) {
                    // Mirrored wrapping stops the bicubic filter from sampling outside the image.
                    // Without it, a faint border can appear along the edges.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        #endregion

        /// <summary>
        /// Tries to convert the object to the specified type. On fail it shall return <c>null</c>.
        /// </summary>
        /// <typeparam name="TOut">The type of the result of this conversionn.</typeparam>
        /// <param name="o">The object to convert.</param>
        /// <returns>The type slimed down or <c>null</c> if not convertible</returns>
        public static TOut As<TOut>(this object o) {
            // When the type does not match, this returns default. For value types that is zero or
            // false, not null.
            return o is TOut r ? r : default;
        }

        /// <summary>
        /// Makes a PropertyGrid show T's properties as expandable child rows.
        /// </summary>
        public sealed class DynamicTypeConverter<T> : TypeConverter {
            public override Boolean GetPropertiesSupported(ITypeDescriptorContext context) => true;
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes) =>
            TypeDescriptor.GetProperties( typeof( T ), attributes );

        }

        [TypeConverter( typeof( DynamicTypeConverter<AngleByRatio> ) )]
        public sealed class AngleByRatio {
            public AngleByRatio() { }

            public double Hoehe { get; set; }
            public double Breite { get; set; }

            [DisplayName( "Effektiver Winkel" )]
            public double Angle {
                get => GetAngle( Breite, Hoehe );
                set {
                    // Stores the angle as a ratio with the larger side fixed at 1. For example,
                    // 30° gives Breite 0.577 and Hoehe 1, while 60° gives Hoehe 0.577 and Breite
                    // 1. Rounding to 3 decimals means reading Angle back is only approximate.
                    double breiteTest = Math.Round( Math.Tan( value * Math.PI / 180 ), 3 );
                    double hoeheTest = Math.Round( 1 / Math.Tan( value * Math.PI / 180 ), 3 );
                    if (Math.Abs( breiteTest ) < Math.Abs( hoeheTest )) {
                        this.Hoehe = 1;
                        this.Breite = breiteTest;
                    } else {
                        this.Hoehe = hoeheTest;
                        this.Breite = 1;
                    }
                }
            }

            /// <summary>
            /// Atan keeps the result within -90..90 degrees. When Hoehe is 0, the division gives
            /// ±infinity, which maps to ±90.
            /// </summary>
            private static double GetAngle(double b, double h) => (Math.Atan( b / h )) / Math.PI * 180D;

            public override string ToString() => $"H={Hoehe} | W={Breite} | A={Angle}";
        }

    }
}
