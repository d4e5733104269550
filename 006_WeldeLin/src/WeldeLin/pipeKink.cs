/*
 * Defines the vertex type of a pipe axis: a line vertex extended with a name and a station along
 * the pipe, ordered by that station. A nested comparer decides serialization equality by passing
 * pipeKink pairs back to the inherited vertex comparison, and its hash uses the GUID of the vertex
 * ID. copyValues and the copying constructor both transfer coordinates and radius, but only
 * copyValues also brings name and station.
 */
using System;
using System.ComponentModel;
using GeometrieManager;
using torvaRel;
using solsaBex;
using System.Collections.Generic;
using solvino.drareTra;
namespace WeldeLin {
    public class pipeKink : CommonDataLineVertex, IComparable<pipeKink>
    {
        private double station;
        private string name = "";

        /// <summary>
        /// Each Equals override goes to the pipeKink overload only when both arguments are
        /// pipeKink; mixed or other pairs fall back to the base rule.
        /// </summary>
        protected class PipeKinkSerializationEquality :
            CommonDataLineVertex.CommonDataLineVertexSerializationEquality,
            IEqualityComparer<pipeKink>
        {
            public PipeKinkSerializationEquality() : base()
            {
            }

            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                pipeKink mx = x as pipeKink;
                if (mx != null)
                {
                    pipeKink my = y as pipeKink;
                    if (my != null)
                        return Equals(mx, my);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                pipeKink mx = x as pipeKink;
                if (mx != null)
                {
                    pipeKink my = y as pipeKink;
                    if (my != null)
                        return Equals(mx, my);
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                pipeKink mx = x as pipeKink;
                if (mx != null)
                {
                    pipeKink my = y as pipeKink;
                    if (my != null)
                        return Equals(mx, my);
                }

                return base.Equals(x, y);
            }

            /// <summary>
            /// Compares through the inherited vertex comparison only, so name and station are not
            /// checked here.
            /// </summary>
            public bool Equals(pipeKink x, pipeKink y)
            {
                return base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y);
            }

            /// <summary>
            /// The hash comes from the GUID of the vertex ID, so kinks with the same ID hash alike
            /// whatever their coordinates.
            /// </summary>
            public virtual int GetHashCode(pipeKink obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }

        public pipeKink() : base() {}

        /// <summary>
        /// Name is reset and station stays at its default of 0; only coordinates and radius come
        /// from the source vertex.
        /// </summary>
        public pipeKink(CommonDataLineVertex vertex) : base(vertex)
        {
            name = "";
            X = vertex.X;
            Y = vertex.Y;
            Z = vertex.Z;
            Radius = vertex.Radius;
        }

        /// <summary>
        /// Orders by station alone. Equal stations give 0, and a null argument throws.
        /// </summary>
        public int CompareTo(pipeKink otherPart)
        {
            int isTheSmaller = 0;
            if (this.station < otherPart.station)
                isTheSmaller = -1;
            else if (this.station > otherPart.station)
                isTheSmaller = 1;

            return isTheSmaller;
        }


        #region Properties

        /// <summary>
        /// DefaultValue only tells the property grid and serializers what the default is; the field
        /// itself starts empty.
        /// </summary>
        [DefaultValue("Knick")]
        [ReadOnly(false)]
        [Browsable(true), Category("Sonstiges"),
        Description("Name"), DisplayName("Name")]
        public string _Name
        {
            get { return name; }
            set { name = value; }
        }

        [Browsable(true)]
        [DisplayName("Station")]
        [ReadOnly(false)]
        [Description("Station am Knick")]
        [Category("Geometrie")]
        public double StationRohrLaenge
        {
            get { return station; }
            set { station = value; }
        }

        [Browsable(true)]
        protected override bool LoadedStateResponsibility
        {
            // True only when the runtime type is exactly pipeKink, and false for any subclass.
            get { return this.GetType() == typeof(pipeKink); }
        }

        [Browsable(true)]
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            // A new comparer instance is built on each read.
            get { return new PipeKinkSerializationEquality(); }
        }

        #endregion

        /// <summary>
        /// Displays the name, which is empty unless it has been set.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Unlike the copying constructor, this also takes over name and station.
        /// </summary>
        public void copyValues(pipeKink other)
        {
            name = other.name;
            station = other.station;
            X = other.X;
            Y = other.Y;
            Z = other.Z;
            Radius = other.Radius;
        }
    }
}
