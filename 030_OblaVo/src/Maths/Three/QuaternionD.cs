/*
 * Represents a rotation as a mutable quaternion value, with w as the real part and x, y, z as the
 * vector part. Instances are built from a rotation matrix, from pitch, yaw and roll, or from an
 * axis and angle. They are read back as a matrix, as an axis and angle, or by rotating a Vector3D.
 * Because the type is a struct, Normalize, Conjugate and Invert change only the copy they are
 * called on, and Slerp works on its own copies of its arguments.
 */
namespace OblaVo.Maths.Three
{
    public struct QuaternionD : System.IEquatable<QuaternionD>
    {
        private double _w;
        private double _x;
        private double _y;
        private double _z;

        public double X
        {
            get => _x;
            set => _x = value;
        }
        public double Y
        {
            get => _y;
            set => _y = value;
        }
        public double Z
        {
            get => _z;
            set => _z = value;
        }
        public double W
        {
            get => _w;
            set => _w = value;
        }

        public QuaternionD(double w, double x, double y, double z)
        {
            _w = w;
            _x = x;
            _y = y;
            _z = z;
        }

        public QuaternionD(Matrix3x3D matrix)
        {
            // The branch is chosen by the trace or by the largest diagonal entry, so that temp,
            // which equals four times the component it solves for, stays away from zero. For the
            // identity matrix the trace is 3 and temp is 4, so w becomes 1 and x, y, z become 0.
            // The off-diagonal reads match the layout toMatrix3 writes, so a matrix from toMatrix3
            // gives back the same quaternion up to sign.
            double trace = matrix.A1 + matrix.B2 + matrix.C3;
            if (trace > 0) 
            {
                double temp = System.Math.Sqrt(trace + 1.0) * 2.0;
                _w = 0.25 * temp;
                _x = (matrix.C2 - matrix.B3) / temp;
                _y = (matrix.A3 - matrix.C1) / temp;
                _z = (matrix.B1 - matrix.A2) / temp;
            } 
            else if( (matrix.A1 > matrix.B2) && (matrix.A1 > matrix.C3) )
            {
                // A1 is the largest diagonal entry here, so x is the largest of the vector
                // components and is solved first.
                double temp = System.Math.Sqrt(1.0 + matrix.A1 - matrix.B2 - matrix.C3) * 2.0;
                _w = (matrix.C2 - matrix.B3) / temp;
                _x = 0.25 * temp;
                _y = (matrix.A2 + matrix.B1) / temp;
                _z = (matrix.A3 + matrix.C1) / temp;
            } 
            else if( matrix.B2 > matrix.C3 )
            {
                double temp  = System.Math.Sqrt(1.0 + matrix.B2 - matrix.A1 - matrix.C3) * 2.0;
                _w = (matrix.A3 - matrix.C1) / temp;
                _x = (matrix.A2 + matrix.B1) / temp;
                _y = 0.25 * temp;
                _z = (matrix.B3 + matrix.C2) / temp;
            }
            else
            {
                double temp  = System.Math.Sqrt(1.0 + matrix.C3 - matrix.A1 - matrix.B2) * 2.0;
                _w = (matrix.B1 - matrix.A2) / temp;
                _x = (matrix.A3 + matrix.C1) / temp;
                _y = (matrix.B3 + matrix.C2) / temp;
                _z = 0.25 * temp;
            }
            // Brings the result to unit length even when the matrix is not exactly a pure
            // rotation.
            Normalize();

        }

        /// <summary>
        /// Angles are in radians and are combined from half-angle sines and cosines. Tracing single
        /// angles shows that roll turns about X, pitch about Y and yaw about Z; e.g. a yaw of pi/2
        /// alone gives z and w of about 0.7071, with x and y at 0. The result is unit length for
        /// any inputs, so no Normalize call follows.
        /// </summary>
        public QuaternionD(double pitch, double yaw, double roll)
        {
            var sp = System.Math.Sin(pitch * 0.5);
            var cp = System.Math.Cos(pitch * 0.5);
            var sy = System.Math.Sin(yaw * 0.5);
            var cy = System.Math.Cos(yaw * 0.5);
            var sr = System.Math.Sin(roll * 0.5);
            var cr = System.Math.Cos(roll * 0.5);
            var cpcy = cp * cy;
            var spsy = sp * sy;
            _x = (sr * cpcy) - (cr * spsy);
            _y = (cr * sp * cy) + (sr * cp * sy);
            _z = (cr * cp * sy) - (sr * sp * cy);
            _w = (cr * cpcy) + (sr * spsy);
        }

        /// <summary>
        /// The angle is in radians. Vector3D is a class, so axis.normalize leaves the caller's
        /// vector at unit length, and a zero-length axis gives NaN components.
        /// </summary>
        public QuaternionD(Vector3D axis, double angleR)
        {
            axis.normalize();
            var halfAngle = angleR * .5;
            var s = System.Math.Sin(halfAngle);
            var c = System.Math.Cos(halfAngle);
            _x = axis.x * s;
            _y = axis.y * s;
            _z = axis.z * s;
            _w = c;
        }

        /// <summary>
        /// Built once; Identity returns a copy of it because the type is a struct.
        /// </summary>
        static QuaternionD s_identity = GetIdentity();
        public static QuaternionD Identity
        {
            get => s_identity;
        }

        static QuaternionD GetIdentity()
        {
            return new QuaternionD(1,0,0,0);
        }

        public Vector3D Axis
        {
            get
            {
                // With no vector part the rotation axis is undefined, so (0, 1, 0) is returned as
                // a fixed choice.
                if (_x == 0.0 && _y == 0.0 && _z == 0.0)
                {
                    return new Vector3D(0, 1, 0);
                }
                Vector3D v = new Vector3D(_x, _y, _z);
                v.normalize();
                return v;
            }
        }

        public double Angle
        {
            get
            {
                // The angle is twice atan2 of the vector part's length over w, converted to
                // degrees. Identity gives 0, a pure vector part of length 1 gives 180, and a w of
                // -1 gives 360, so results run from 0 to 360.
                double axisLength = System.Math.Sqrt(_x * _x + _y * _y + _z * _z);
                double realPartLength = _w;
                // Written as a negated test so that an infinite, overflowed length enters this
                // branch. Dividing by the largest magnitude keeps the squares finite and leaves
                // the ratio that atan2 sees unchanged.
                if (!(axisLength <= double.MaxValue))
                {
                    double maxValue = System.Math.Max(System.Math.Abs(_x), System.Math.Max(System.Math.Abs(_y), System.Math.Abs(_z)));
                    double scaledX = _x / maxValue;
                    double scaledY = _y / maxValue;
                    double scaledZ = _z / maxValue;
                    double scaledAxisLength = System.Math.Sqrt(scaledX * scaledX + scaledY * scaledY + scaledZ * scaledZ);
                    axisLength = scaledAxisLength;
                    realPartLength = _w / maxValue;
                }
                double r = 2 * System.Math.Atan2(axisLength, realPartLength);
                return r * OblaVoMath.toDegree;
            }
        }

        static double Max(double a, double b, double c, double d)
        {
            if(b > a)
            {
                a = b;
            }
            if(c > a)
            {
                a = c;
            }
            if(d > a)
            {
                a = d;
            }
            return a;
        }

        public void Normalize()
        {
            double length = _x * _x + _y * _y + _z * _z + _w * _w;
            // If the sum of squares overflowed to infinity, dividing by the largest magnitude
            // first brings it back into range before the square root. A zero quaternion reaches 1
            // divided by 0 below and ends with NaN components.
            if (length > double.MaxValue)
            {
                double maxValue = 1.0 / Max(System.Math.Abs(_x), System.Math.Abs(_y), System.Math.Abs(_z), System.Math.Abs(_w));
                _x *= maxValue;
                _y *= maxValue;
                _z *= maxValue;
                _w *= maxValue;
                length = (_x * _x) + (_y * _y) + (_z * _z) + (_w * _w);
            }
            double inv = 1.0 / System.Math.Sqrt(length);
            _x *= inv;
            _y *= inv;
            _z *= inv;
            _w *= inv;
        }

        /// <summary>
        /// Negating the vector part gives the inverse of a unit quaternion, which is the same
        /// rotation in the opposite direction.
        /// </summary>
        public void Conjugate()
        {
            _x = -_x;
            _y = -_y;
            _z = -_z;
        }

        public void Invert()
        {
            Conjugate();
            // Divides by the squared length, not the length, which the inverse of a non-unit
            // quaternion needs; e.g. a w of 2 with a zero vector part becomes a w of 0.5.
            double length = _x * _x + _y * _y + _z * _z + _w * _w;
            _x /= length;
            _y /= length;
            _z /= length;
            _w /= length;
        }

        private void Scale(double scale)
        {
            _x *= scale;
            _y *= scale;
            _z *= scale;
            _w *= scale;
        }

        public static QuaternionD Multiply(QuaternionD left, QuaternionD right)
        {
            return left * right;
        }

        public Matrix3x3D toMatrix3()
        {
            double x2 = _x * _x;
            double y2 = _y * _y;
            double z2 = _z * _z;

            double xy = _x * _y;
            double wz = _z * _w;
            double xz = _z * _x;
            double yw = _y * _w;
            double yz = _y * _z;
            double xw = _x * _w;

            // Row vector convention:
            Matrix3x3D res;
            // Expects a unit quaternion, since the diagonal terms of 1 minus twice a sum of
            // squares only hold at unit length. The layout matches Vector3D's Matrix3x3D
            // multiplication, so that product gives the same vector as rotate.
            res.A1 = 1 - 2 * (y2 + z2);
            res.B1 = 2 * (xy + wz);
            res.C1 = 2 * (xz - yw);
            res.A2 = 2 * (xy - wz);
            res.B2 = 1 - 2 * (z2 + x2);
            res.C2 = 2 * (yz + xw);
            res.A3 = 2 * (xz + yw);
            res.B3 = 2 * (yz - xw);
            res.C3 = 1 - 2 * (y2 + x2);
            return res;
        }

        /// <summary>
        /// Normalizes neither the inputs nor the result. Both inputs are copies, so flipping end's
        /// sign does not reach the caller.
        /// </summary>
        public static QuaternionD Slerp_old(QuaternionD start, QuaternionD end, double factor)
        {
            // Dot product - the cosine of the angle between the two quaternions
            double dotProduct = start._x*end._x + start._y*end._y + start._z*end._z + start._w*end._w;

            // q and -q describe the same rotation, so flipping end when the dot product is
            // negative makes the blend take the shorter arc.
            if (dotProduct < 0)
            {
                // Rotate shortest path
                dotProduct = -dotProduct;
                end._x = -end._x;
                end._y = -end._y;
                end._z = -end._z;
                end._w = -end._w;
            }

            double startFactor;
            double endFactor;
            // Near a zero gap sinOmega approaches zero and the division would blow up, so nearly
            // equal inputs use linear weights instead.
            if ((1 - dotProduct) > 0.0001)
            {
                // Calculate the angle between the two quaternions
                double omega = System.Math.Acos(dotProduct);
                double sinOmega = System.Math.Sin(omega);
                startFactor = System.Math.Sin((1.0 - factor) * omega) / sinOmega;
                endFactor = System.Math.Sin(factor * omega) / sinOmega;
            }
            else
            {
                // Very close, do linear interp (because it's faster)
                startFactor = 1.0 - factor;
                endFactor = factor;
            }

            return new QuaternionD
            {
                _x = startFactor * start._x + endFactor * end._x,
                _y = startFactor * start._y + endFactor * end._y,
                _z = startFactor * start._z + endFactor * end._z,
                _w = startFactor * start._w + endFactor * end._w
            };        
        }
        // Returns a quaternion interpolated between this quaternion and another.
        public static QuaternionD Slerp(QuaternionD from, QuaternionD to, double t)
        {
            return Slerp(from, to, t, true);
        }
        /// <summary>
        /// Interpolates the unit directions and scales the result by a geometric blend of the two
        /// lengths. Both inputs are copies, so the scaling and sign flips below leave the caller's
        /// values untouched.
        /// </summary>
        public static QuaternionD Slerp(QuaternionD from, QuaternionD to, double t, bool useShortestPath)
        {
            double startFactor,endFactor;

            double startNorm = from.Length();
            double endNorm = to.Length();
            // Dividing by the lengths makes the dot product a true cosine; a zero-length input
            // makes this scale infinite.
            from.Scale(1.0 / startNorm);
            to.Scale(1.0 / endNorm);

            // The angle between each quaternion
            double cosHalfTheta = from._x * to._x + from._y * to._y + from._z * to._z + from._w * to._w;

            // Query shortest path resolution.
            if (useShortestPath == true)
            {
                // Need to adjust invert order if solution will be off by 180
                if (cosHalfTheta < 0)
                {
                    // After this flip the cosine is never negative, so the near-opposite branch
                    // below is reached only when useShortestPath is false.
                    cosHalfTheta = -cosHalfTheta;
                    to._x = -to._x;
                    to._y = -to._y;
                    to._z = -to._z;
                    to._w = -to._w;
                }
            }
            else
            {
                // No shortest path
                if (cosHalfTheta < -1)
                {
                    // Special case to quaternions have 180 degrees between them
                    // Set the quaternion to 180
                    cosHalfTheta = -1;
                }
            }
            // Rounding can push the dot product of two unit quaternions just past 1, which is
            // outside what Acos accepts.
            if (cosHalfTheta > 1)
            {
                cosHalfTheta = 1;
            }

            if (cosHalfTheta > 0.999999)
            {
                // The angle is so small we can use linear interpolation
                startFactor = 1 - t;
                endFactor = t;
            }
            else if (cosHalfTheta < -0.9999999999)
            {
                // Angle is close to 180 degrees
                to = new QuaternionD(from.Z, -from.Y, from.X, -from.W);

                // to has been replaced by (from.Z, -from.Y, from.X, -from.W) in w, x, y, z order,
                // which has a zero dot product with from. The weights cos(t pi) and sin(t pi) then
                // sweep from from at t 0, through that perpendicular at 0.5, to -from at 1, which
                // is close to the original to in this branch.
                double halfAngle = t * System.Math.PI;
                startFactor = System.Math.Cos(halfAngle);
                endFactor = System.Math.Sin(halfAngle);
            }
            else
            {
                double halfTheta = System.Math.Acos(cosHalfTheta);
                double sinHalfTheta = System.Math.Sqrt(1 - cosHalfTheta * cosHalfTheta);
                startFactor = System.Math.Sin((1 - t) * halfTheta) / sinHalfTheta;
                endFactor = System.Math.Sin(t * halfTheta) / sinHalfTheta;
            }
            
            // Lengths blend geometrically; e.g. lengths 1 and 4 at t 0.5 give 1 times 4 to the
            // 0.5, which is 2, and two unit inputs keep length 1.
            var length = startNorm * System.Math.Pow(endNorm / startNorm,t);
            startFactor *= length;
            endFactor *= length;

            QuaternionD result = new QuaternionD(
                startFactor * from._w + endFactor * to._w,
                startFactor * from._x + endFactor * to._x,
                startFactor * from._y + endFactor * to._y,
                startFactor * from._z + endFactor * to._z
            );

            return result;
        }

        /// <summary>
        /// Same overflow guard as Angle: an infinite sum of squares is recomputed on values divided
        /// by the largest magnitude, and the root is scaled back up.
        /// </summary>
        private double Length()
        {
            double length = _x * _x + _y * _y + _z * _z + _w * _w;
            if (!(length <= double.MaxValue))
            {
                double maxValue = System.Math.Max(System.Math.Max(System.Math.Abs(_x), System.Math.Abs(_y)), System.Math.Max(System.Math.Abs(_z), System.Math.Abs(_w)));
                var x = _x / maxValue;
                var y = _y / maxValue;
                var z = _z / maxValue;
                var w = _w / maxValue;
                double num = System.Math.Sqrt(x * x + y * y + z * z + w * w);
                return num * maxValue;
            }
            return System.Math.Sqrt(length);
        }

        /// <summary>
        /// Expands q v q* for a unit quaternion into matrix form, computing the doubled components
        /// once; Vector3D.Transform uses the same formula. For example, a 90 degree turn about Z
        /// has w and z of about 0.7071, which makes zw1 and zz1 equal 1, so (1, 0, 0) becomes (0,
        /// 1, 0).
        /// </summary>
        public static Vector3D rotate(Vector3D pt, QuaternionD quat)
        {
            double x1 = quat._x + quat._x;
            double y1 = quat._y + quat._y;
            double z1 = quat._z + quat._z;
            double xw1 = quat._w * x1;
            double yw1 = quat._w * y1;
            double zw1 = quat._w * z1;
            double xx1 = quat._x * x1;
            double xy1 = quat._x * y1;
            double xz1 = quat._x * z1;
            double yy1 = quat._y * y1;
            double yz1 = quat._y * z1;
            double zz1 = quat._z * z1;

            double x = pt.x * (1.0 - yy1 - zz1) + pt.y * (xy1 - zw1) + pt.z * (xz1 + yw1);
            double y = pt.x * (xy1 + zw1) + pt.y * (1.0 - xx1 - zz1) + pt.z * (yz1 - xw1);
            double z = pt.x * (xz1 - yw1) + pt.y * (yz1 + xw1) + pt.z * (1.0 - xx1 - yy1);

            return new Vector3D(x, y, z);
        }

        /// <summary>
        /// Hamilton product, which is not commutative: rotating by a * b turns by b first and then
        /// by a.
        /// </summary>
        public static QuaternionD operator *(QuaternionD a, QuaternionD b)
        {
            QuaternionD res;
            res._w = a._w * b._w - a._x * b._x - a._y * b._y - a._z * b._z;
            res._x = a._w * b._x + a._x * b._w + a._y * b._z - a._z * b._y;
            res._y = a._w * b._y + a._y * b._w + a._z * b._x - a._x * b._z;
            res._z = a._w * b._z + a._z * b._w + a._x * b._y - a._y * b._x;
            return res;
        }

        /// <summary>
        /// Exact floating-point comparison, so q and -q compare unequal even though they are the
        /// same rotation, and NaN components never compare equal.
        /// </summary>
        public static bool operator ==(QuaternionD a, QuaternionD b)
        {
            return a._w == b._w && a._x == b._x && a._y == b._y && a._z == b._z;
        }

        public static bool operator !=(QuaternionD a, QuaternionD b)
        {
            return a._w != b._w || a._x != b._x || a._y != b._y || a._z != b._z;
        }

        public bool Equals(QuaternionD other)
        {
            return _w == other._w && _x == other._x && _y == other._y && _z == other._z;
        }

        public override bool Equals(object obj)
        {
            return (obj is QuaternionD) && this.Equals((QuaternionD)obj);
        }

        /// <summary>
        /// Summing the component hashes keeps equal values hashing equal; values whose components
        /// are merely swapped collide.
        /// </summary>
        public override int GetHashCode()
        {
            return this._w.GetHashCode() + this._x.GetHashCode() + this._y.GetHashCode() + this._z.GetHashCode();
        }

        /// <summary>
        /// Uses the current culture, so the decimal separator depends on the machine's settings; W
        /// is printed first.
        /// </summary>
        public override string ToString()
        {
            var currentCulture = System.Globalization.CultureInfo.CurrentCulture;
            return string.Format(currentCulture, "{{W:{0} X:{1} Y:{2} Z:{3}}}", new object[]
            {
                _w.ToString(currentCulture),
                _x.ToString(currentCulture),
                _y.ToString(currentCulture),
                _z.ToString(currentCulture)
            });
        }
    }
}
