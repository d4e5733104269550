/*
 * Stores an angle once, in radians, and converts to degrees or gradians on each read (π rad = 180°
 * = 200 gon). Equality and hashing compare the raw radian value exactly, with no tolerance.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace fennoNor.garvotor_common {
    public struct Angle : IEquatable<Angle> {
        private Double _radians;

        private Angle(Double radians) {
            this._radians = radians;
        }

        public Double RAD => _radians;

        public Double DEG => _radians / Math.PI * 180;

        public Double GRAD => _radians / Math.PI * 200;

        public Boolean IsNaN => Double.IsNaN( _radians );

        public Boolean IsInfinity => Double.IsInfinity( _radians );

        public static Angle FromRAD(Double rad) => new Angle( rad );
        public static Angle FromDEG(Double deg) => new Angle( deg / 180 * Math.PI );
        public static Angle FromGRAD(Double grad) => new Angle( grad / 200 * Math.PI );
        /// <summary>
        /// Returns atan(y / x), so the result lies between -90° and 90°. For example, (1, 1) gives
        /// 45°, and (-1, 1) gives -45°, the same as (1, -1). A zero x gives 90° whatever the sign
        /// of y, and both zero throws.
        /// </summary>
        public static Angle FromRatio(Double x, Double y) {
            if ((x == 0) && (y == 0)) throw new ArgumentException();
            if (x == 0) return FromDEG( 90 );
            if (y == 0) return FromDEG( 0 );
            return FromRAD( Math.Atan( y / x ) );
        }

        public bool Equals(Angle other) => this._radians == other._radians;

        public override int GetHashCode() => this._radians.GetHashCode();

        public override string ToString() => $"[DEG: { DEG }, GRAD: { GRAD }, RAD: { RAD }]";

        public static Angle operator -(Angle angle) => new Angle( -angle._radians );
    }
}
