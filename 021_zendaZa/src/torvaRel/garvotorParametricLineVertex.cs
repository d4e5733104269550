using torvaRel;
using caldero;                                    
using System;
using System.Collections.Generic;

namespace torvaRel
{
    /// <summary>
    /// Line vertex for cross sections that adds a station and a second height to the base vertex.
    /// </summary>
    public class garvotorParametricLineVertex : CommonDataLineVertex, SerializationInterface
    {

        #region Parameters

        /// <summary>
        /// station
        /// </summary>
        public double station = 0;

        /// <summary>
        /// Height for second z. Only set for parametric cs. 
        /// Default is a negative value to indicate that it is not set and should be ignored.
        /// </summary>
        public double secondZ = -100;

        #endregion

        #region Constructors

        #region Public

        /// <summary>
        /// Parametric line vertex constructor
        /// </summary>
        public garvotorParametricLineVertex ()
        {

        }
        #endregion Public

        #endregion Constructors

        #region Functions

        #region Public


        /// <summary>
        /// Get height from secondZ
        /// </summary>
        /// <returns></returns>
        public double getHight()
        {
            // The height is the difference between the second height and Z. For example, Z 10 and
            // secondZ 12.5 give 2.5. When secondZ is left at its default of -100, the result is
            // meaningless.
            return secondZ - Z;
        }



        #endregion Public



        #region Serialization

        /// <summary>
        /// Defines the serialization data.
        /// </summary>
        /// <param name="cb">The cb.</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The version number must be raised if fields are added or reordered here. Both fields
            // are written before the base data, so the order of the calls defines the stored
            // layout.
            cb.HandleVersion(1);
            cb.AddDouble(ref station);
            cb.AddDouble(ref secondZ);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Gets a value indicating whether [loaded state responsibility].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [loaded state responsibility]; otherwise, <c>false</c>.
        /// </value>
        protected override bool LoadedStateResponsibility => GetType() == typeof(garvotorParametricLineVertex);

        /// <summary>
        /// [GarvotorParametricLineVertex Serialization Equality]
        /// </summary>
        protected class GarvotorParametricLineVertexSerializationEquality : CommonDataLineVertex.CommonDataLineVertexSerializationEquality,
            IEqualityComparer<CommonDataNamedPoint>, IEqualityComparer<CommonDataPointLink>, IEqualityComparer<CommonDataLineVertex>, IEqualityComparer<garvotorParametricLineVertex>
        {
            #region Method (IEqualityComparer)

            /// <summary>
            /// Determines whether the specified objects are equal.
            /// </summary>
            /// <param name="x">The first CommonDataNamedPoint to compare.</param>
            /// <param name="y">The second CommonDataNamedPoint to compare.</param>
            /// <returns>
            /// true if the specified objects are equal; otherwise, false.
            /// </returns>
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                // Equality is delegated to the most specific overload only when both objects are
                // parametric vertices. A mixed pair falls back to the base comparison.
                if (x is garvotorParametricLineVertex namedPoint1 && y is garvotorParametricLineVertex namedPoint2)
                {
                    return Equals(namedPoint1, namedPoint2);
                }

                return base.Equals(x, y);
            }


            /// <summary>
            /// Determines whether the specified objects are equal.
            /// </summary>
            /// <param name="x">The first CommonDataPointLink to compare.</param>
            /// <param name="y">The second CommonDataPointLink to compare.</param>
            /// <returns>
            /// true if the specified objects are equal; otherwise, false.
            /// </returns>
            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if (x is garvotorParametricLineVertex commonDataPointLink1 && y is garvotorParametricLineVertex commonDataPointLink2)
                {
                    return Equals(commonDataPointLink1, commonDataPointLink2);
                }

                return base.Equals(x, y);
            }


            /// <summary>
            /// Determines whether the specified objects are equal.
            /// </summary>
            /// <param name="x">The first CommonDataLineVertex to compare.</param>
            /// <param name="y">The second CommonDataLineVertex to compare.</param>
            /// <returns>
            /// true if the specified objects are equal; otherwise, false.
            /// </returns>
            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                if (x is garvotorParametricLineVertex commonDataLineVertex1 && y is garvotorParametricLineVertex commonDataLineVertex2)
                {
                    return Equals(commonDataLineVertex1, commonDataLineVertex2);
                }

                return base.Equals(x, y);
            }


            /// <summary>
            /// Determines whether the specified objects are equal.
            /// </summary>
            /// <param name="x">The first GarvotorParametricLineVertex to compare.</param>
            /// <param name="y">The second GarvotorParametricLineVertex to compare.</param>
            /// <returns>
            /// true if the specified objects are equal; otherwise, false.
            /// </returns>
            public virtual bool Equals(garvotorParametricLineVertex x, garvotorParametricLineVertex y)
            {
                // The cast is needed to pick the base line-vertex overload. Without it the call
                // would resolve back to this method and recurse forever.
                if (!base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y))
                {
                    return false;
                }

                // The comparison is exact floating-point, so values that differ only by rounding
                // are treated as unequal.
                return x.station == y.station &&
                        x.secondZ == y.secondZ;
            }


            /// <summary>
            /// Returns a hash code for the specified object.
            /// </summary>
            /// <param name="obj">The GarvotorParametricLineVertex for which a hash code is to be returned.</param>
            /// <returns>
            /// A hash code for the specified object.
            /// </returns>
            /// <exception cref="System.ArgumentNullException">The type of obj is a reference type and obj is null.</exception>
            public virtual int GetHashCode(garvotorParametricLineVertex obj)
            {
                // The hash uses only the object's ID, while Equals compares its fields. Objects
                // that are equal are therefore expected to share an ID. A null argument throws.
                return obj.GetID().GetGUID().GetHashCode();
            }

            #endregion Method (IEqualityComparer)
        }

        /// <summary>
        /// Gets the <see cref="IEqualityComparer{CommonDataNamedPoint}" /> for serialization.
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            get
            {
                // A new comparer is created on each access. It holds no state, so creating it
                // repeatedly has no side effects.
                return new GarvotorParametricLineVertexSerializationEquality();
            }
        }

        #endregion Serialization

        #endregion Functions



    }
}
