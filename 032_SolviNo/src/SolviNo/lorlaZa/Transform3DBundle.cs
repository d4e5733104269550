/*
 * Holds a serializable model placement (origin, uniform scale, an up vector and a spin) and turns
 * it into a frozen WPF transform group. AsEnumerable yields the steps in a fixed order: shift by
 * the negated origin, scale, tilt world up onto the stored up vector, then spin about Z. The tilt
 * axis and angle are not stored but derived from the up vector on each read. Copy and Assign
 * duplicate the up vector, so two bundles never share one mutable vector.
 */
using valtenia.VectorGeometry;
using solvino.drareTra;
using caldero;
using fennoNor.garvotor_common;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Media3D;

namespace solvino.lorlaZa
{
    public sealed class Transform3DBundle : SerializationInterface, 
                                            System.IEquatable<Transform3DBundle>
    {
        /// <summary>
        /// These defaults give an unscaled, untilted transform, and the origin and spin start at
        /// zero.
        /// </summary>
        public Transform3DBundle() { 
            Scale = 1;
            UpVector = Vector3d.Up;
        }


        /// <summary>Scale.</summary>
        [JsonProperty("S")]
        public double Scale { get; set; }

        /// <summary>Up vector.</summary>
        [JsonProperty("UP")]
        [Browsable(false)]
        public Vector3d UpVector
        {
            get { return _up; }
            set
            {
                // A missing or near-zero up vector would give no usable tilt, so it is replaced by
                // world up.
                if (value == null || value.Norm < double.Epsilon)
                {
                    value = Vector3d.Up;
                }
                _up = value;
            }
        }

        /// <summary>Rotate around up.</summary>
        [JsonProperty("RU")]
        [Browsable(false)]
        public double RotationAroundUpDeg { get; set; }

        /// <summary>Origin of 3d.</summary>
        [Browsable(false)]
        [JsonProperty("ORIGIN")]
        public Point3D Origin { get; set; }

        private Vector3d _up;

        [JsonIgnore]
        public Vector3d UpRotationPlaneNormal
        {
            get
            {
                // A nonzero 2D part means the up vector leans away from world up, so the cross
                // product serves as the tilt axis; otherwise the fixed X axis is used instead.
                if (UpVector.As2D().Norm != 0)
                {
                    return Vector3d.Up.Cross(_up);
                }
                return Vector3d.XAxis;
            }
        }

        [JsonIgnore]
        public double UpRotationAngleRad
        {
            get
            {
                if (UpVector.As2D().Norm != 0)
                {
                    return -Vector3d.Up.SignedAngleNormal(_up, UpRotationPlaneNormal);
                }
                // An up vector on world up needs no tilt; one pointing straight down needs a half turn.
                return _up.Z < 0 ? System.Math.PI : 0;
            }
        }

        public Transform3DGroup ToGroup()
        {
            return Transforms3D.Group(AsEnumerable()).AsFrozen();
        }

        public IEnumerable<Transform3D> AsEnumerable()
        {
            // WPF groups apply children in order, so the origin is moved to zero first and the
            // scale and rotations act about it. For example, with Origin (1,2,3) the point (1,2,3)
            // lands on zero before it is scaled.
            yield return Transforms3D.Translate(Origin.Invert());
            yield return Transforms3D.Scale(Scale);
            // The radian tilt is converted to degrees because AxisAngleRotation3D takes degrees.
            yield return Transforms3D.Rotate(Angle.FromRAD(UpRotationAngleRad).DEG, UpRotationPlaneNormal.ToMediaVector());
            // The spin is negated, so a positive RotationAroundUpDeg turns clockwise as seen from
            // +Z under WPF's right-handed rotation.
            yield return Transforms3D.Rotate(-RotationAroundUpDeg, new Vector3D(0, 0, 1));
        }

        //Function to return a copy of the displaytransform without adress link
        public Transform3DBundle Copy()
        {
            // Point3D is a struct and is copied by value, so only the up vector needs DeepCopy.
            return new Transform3DBundle
            {
                Origin = this.Origin,
                RotationAroundUpDeg = this.RotationAroundUpDeg,
                Scale = this.Scale,
                UpVector = this.UpVector.DeepCopy(),
            };
        }

        /// <summary> Assigns on format independent of references to the parameters</summary>
        public void Assign(Transform3DBundle other)
        {
            Origin = other.Origin;
            RotationAroundUpDeg = other.RotationAroundUpDeg;
            Scale = other.Scale;
            UpVector = other.UpVector.DeepCopy();
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Only layout version 1 reads or writes fields; any other version leaves the bundle
            // unchanged.
            if (cb.SerializationVersion == 1)
            {
                //Don't transform with UpRotationPlaneNormal.ToDouble.
                //Because it could break do a zero norm because of numeric loss
                UpVector.X = cb.AddDouble(UpVector.X);
                UpVector.Y = cb.AddDouble(UpVector.Y);
                UpVector.Z = cb.AddDouble(UpVector.Z);
                UpRotationPlaneNormal.X = cb.AddDouble(UpRotationPlaneNormal.X);
                UpRotationPlaneNormal.Y = cb.AddDouble(UpRotationPlaneNormal.Y);
                UpRotationPlaneNormal.Z = cb.AddDouble(UpRotationPlaneNormal.Z);

                Scale = cb.AddDouble(Scale);
                RotationAroundUpDeg = cb.AddDouble(RotationAroundUpDeg);
                // Point3D is a struct, so its components are gathered into locals and a new Origin
                // is assigned, rather than its fields being set in place.
                var x = cb.AddDouble(Origin.X);
                var y = cb.AddDouble(Origin.Y);
                var z = cb.AddDouble(Origin.Z);
                Origin = new Point3D(x, y, z);
            }
        }

        public bool Equals(Transform3DBundle other)
        {
            if (other == null)
            {
                return false;
            }

            return Origin == other.Origin
                && RotationAroundUpDeg == other.RotationAroundUpDeg
                && Scale == other.Scale
                && UpVector == other.UpVector.DeepCopy();
        }

        public override bool Equals(object obj)
        {
            var bundle = obj as Transform3DBundle;
            if (bundle == null)
            {
                return false;
            }

            return Equals(bundle);
        }

        public override int GetHashCode()
        {
            // The hash uses Origin alone, which stays consistent with Equals because equal bundles
            // have equal origins.
            return Origin.GetHashCode();
        }

    }
}
