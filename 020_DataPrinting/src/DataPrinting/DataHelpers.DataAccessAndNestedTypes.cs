/*
 * Wraps small ADO.NET and string operations in static helpers that take and return plain object
 * values, and defines the private nested types used for print preview and horizon drawing. Each
 * helper casts its arguments to the expected type and calls one member, so a wrong runtime type
 * fails with InvalidCastException at that call. GetRows yields a DataRowCollection, which
 * GetRowAt, GetCount and GetCollectionEnumerator can each consume. The nested drawing types link
 * one to another: a set lists sections, a section lists segments, and each segment can point back
 * to its section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EQPPLT;
using GeometrieManager;
using GraphicManager_EQPPLT;

namespace DataPrinting
{
    internal partial class DataHelpers
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName) { return ((DataRow)row)[(string)columnName]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table) { return ((DataTable)table).Rows; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index) { return ((DataRowCollection)rows)[index]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object text) { return bool.Parse((string)text); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection) { return ((InternalDataCollectionBase)collection).Count; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection) { return ((InternalDataCollectionBase)collection).GetEnumerator(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNotEqual(object first, object second) { return (string)first != (string)second; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex) { return ((string)text).Substring(startIndex); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhite() { return Color.White; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TriggerFault() { Bootstrap.Bootstrapper.Touch(); }

        /// <summary>
        /// Owner must be set before the preview invokes either override, because both read it
        /// without a null check.
        /// </summary>
        private class PrintContext : PrintPreviewForm
        {
            public DataHelpers Owner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool CallDrawPage(int pageColumn, int pageRow, bool render)
            {
                IsXYTheSame = false;
                // Passes the base form's paper size to the owner and hands the owner's success
                // flag back to the preview.
                return Owner.TryDrawPage(pageColumn, pageRow, PaperWidth, PaperHeight, render);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void CallSettings(PrintOptionsData options)
            {
                FormSettings formSettings;
                formSettings = new FormSettings();

                formSettings.PlotData = Owner.plotData;
                formSettings.GlobalPrintOptions = options;
                // The dialog blocks until it is closed, and its result is discarded.
                formSettings.ShowDialog();
            }
        }

        /// <summary>
        /// The constructor creates an empty section list and sets IsInitialized, so a new set is
        /// usable at once.
        /// </summary>
        private class HorizonDrawSet
        {
            public List<HorizonDrawInfo> Sections;

            public bool IsInitialized;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HorizonDrawSet()
            {
                Sections = new List<HorizonDrawInfo>();
                IsInitialized = true;
            }
        }

        /// <summary>
        /// The text fields start empty and FillColor starts as black, but BorderPen and FillBrush
        /// stay null until a caller assigns them.
        /// </summary>
        private class HorizonDrawInfo
        {
            public string Title;

            public string Footer;

            public string Header;

            public List<HorizonSegment> Points;

            public Color FillColor;

            public Pen BorderPen;

            public Brush FillBrush;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HorizonDrawInfo()
            {
                Title = "";
                Footer = "";
                Header = "";
                Points = new List<HorizonSegment>();
                FillColor = Color.Black;
            }
        }

        /// <summary>
        /// A drawing point that adds a width and height and may refer back to the section that
        /// holds it.
        /// </summary>
        private class HorizonSegment : GeoPoint, IComparable<HorizonSegment>
        {
            public HorizonDrawInfo Section;

            public double Width;

            public double Height;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HorizonSegment() { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HorizonSegment(double x, double y, double width, double height)
            {
                X = x;
                Y = y;
                Width = width;
                Height = height;
            }

            /// <summary>
            /// Orders segments by X alone, so sorting runs left to right. Equal X returns 0
            /// whatever Y is, as does a NaN X, since both comparisons are false. For example, X 3
            /// against X 5 gives -1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(HorizonSegment other)
            {
                if (X < other.X)
                {
                    return -1;
                }

                if (X > other.X)
                {
                    return 1;
                }

                return 0;
            }
        }

        private class HorizonInfo : IComparable<HorizonInfo>
        {
            public string Key;

            public string Caption;

            public double Weight;

            public Pen StrokePen;

            public Brush TextBrush;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(HorizonInfo other) { return Key.CompareTo(other.Key); }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HorizonInfo()
            {
                Key = "";
                Caption = "";
            }
        }

        private class MeasuredValue : IComparable<MeasuredValue>
        {
            public double Magnitude;

            public double Tolerance;

            public bool IsValid;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(MeasuredValue other)
            {
                if (Magnitude < other.Magnitude)
                {
                    return -1;
                }

                if (Magnitude > other.Magnitude)
                {
                    return 1;
                }

                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MeasuredValue()
            {
                // New values count as valid until a caller clears the flag.
                IsValid = true;
            }
        }
    }
}
