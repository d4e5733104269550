// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// 3D transforms: each gives its matrix (Value) and applies it to points and vectors; groups multiply their children.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media.Animation;

namespace System.Windows.Media.Media3D
{
    public abstract class Transform3D : Animatable
    {
        public static Transform3D Identity { get; } = Frozen(new Transform3DGroup());

        public abstract Matrix3D Value { get; }

        public Point3D Transform(Point3D point) => Value.Transform(point);

        public Vector3D Transform(Vector3D vector) => Value.Transform(vector);

        public new Transform3D Clone() => (Transform3D)base.Clone();

        private static Transform3D Frozen(Transform3D transform)
        {
            transform.Freeze();
            return transform;
        }
    }

    public sealed class TranslateTransform3D : Transform3D
    {
        private double offsetX, offsetY, offsetZ;

        public TranslateTransform3D()
        {
        }

        public TranslateTransform3D(double offsetX, double offsetY, double offsetZ)
        {
            this.offsetX = offsetX;
            this.offsetY = offsetY;
            this.offsetZ = offsetZ;
        }

        public double OffsetX { get => offsetX; set { WritePreamble(); offsetX = value; } }

        public double OffsetY { get => offsetY; set { WritePreamble(); offsetY = value; } }

        public double OffsetZ { get => offsetZ; set { WritePreamble(); offsetZ = value; } }

        public override Matrix3D Value => new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, offsetX, offsetY, offsetZ, 1);

        protected override Freezable CreateInstanceCore() => new TranslateTransform3D();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            var source = (TranslateTransform3D)sourceFreezable;
            offsetX = source.offsetX;
            offsetY = source.offsetY;
            offsetZ = source.offsetZ;
        }
    }

    public sealed class ScaleTransform3D : Transform3D
    {
        private double scaleX = 1, scaleY = 1, scaleZ = 1;

        public ScaleTransform3D()
        {
        }

        public ScaleTransform3D(double scaleX, double scaleY, double scaleZ)
        {
            this.scaleX = scaleX;
            this.scaleY = scaleY;
            this.scaleZ = scaleZ;
        }

        /// <summary>
        /// The scale factors have no setters and there is no center point here. WPF's
        /// ScaleTransform3D lets ScaleX, ScaleY and ScaleZ be set and has CenterX, CenterY and
        /// CenterZ.
        /// </summary>
        public double ScaleX => scaleX;

        public double ScaleY => scaleY;

        public double ScaleZ => scaleZ;

        public override Matrix3D Value => new Matrix3D(scaleX, 0, 0, 0, 0, scaleY, 0, 0, 0, 0, scaleZ, 0, 0, 0, 0, 1);

        protected override Freezable CreateInstanceCore() => new ScaleTransform3D();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            var source = (ScaleTransform3D)sourceFreezable;
            scaleX = source.scaleX;
            scaleY = source.scaleY;
            scaleZ = source.scaleZ;
        }
    }

    public sealed class RotateTransform3D : Transform3D
    {
        /// <summary>
        /// Starts as null here, while WPF's RotateTransform3D starts with Rotation3D.Identity.
        /// Value turns null into the identity matrix, so both give no rotation.
        /// </summary>
        private Rotation3D rotation;

        /// <summary>
        /// Freezing this transform leaves the Rotation object unfrozen here, as there is no
        /// FreezeCore override. WPF freezes a Freezable's Freezable property values along with it.
        /// </summary>
        public Rotation3D Rotation { get => rotation; set { WritePreamble(); rotation = value; } }

        public override Matrix3D Value => rotation == null ? new Matrix3D() : rotation.Matrix();

        protected override Freezable CreateInstanceCore() => new RotateTransform3D();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            rotation = (Rotation3D)((RotateTransform3D)sourceFreezable).rotation?.Clone();
        }
    }

    public abstract class Rotation3D : Animatable
    {
        internal abstract Matrix3D Matrix();
    }

    public sealed class AxisAngleRotation3D : Rotation3D
    {
        private Vector3D axis = new Vector3D(0, 1, 0);
        private double angle;

        public Vector3D Axis { get => axis; set { WritePreamble(); axis = value; } }

        /// <summary>Angle in degrees, counter-clockwise when looking down the axis towards the origin.</summary>
        public double Angle { get => angle; set { WritePreamble(); angle = value; } }

        internal override Matrix3D Matrix()
        {
            Vector3D k = axis;
            k.Normalize();
            double rad = angle * Math.PI / 180, c = Math.Cos(rad), s = Math.Sin(rad), t = 1 - c;
            // Rodrigues' rotation, transposed for row vectors.
            return new Matrix3D(
                t * k.X * k.X + c, t * k.X * k.Y + s * k.Z, t * k.X * k.Z - s * k.Y, 0,
                t * k.X * k.Y - s * k.Z, t * k.Y * k.Y + c, t * k.Y * k.Z + s * k.X, 0,
                t * k.X * k.Z + s * k.Y, t * k.Y * k.Z - s * k.X, t * k.Z * k.Z + c, 0,
                0, 0, 0, 1);
        }

        protected override Freezable CreateInstanceCore() => new AxisAngleRotation3D();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            var source = (AxisAngleRotation3D)sourceFreezable;
            axis = source.axis;
            angle = source.angle;
        }
    }

    /// <summary>Applies its children in order: the first child's transform first.</summary>
    public sealed class Transform3DGroup : Transform3D
    {
        private Transform3DCollection children = new Transform3DCollection();

        public Transform3DCollection Children { get => children; set { WritePreamble(); children = value; } }

        public override Matrix3D Value
        {
            get
            {
                var value = new Matrix3D();
                foreach (Transform3D child in children)
                {
                    value = Matrix3D.Multiply(value, child.Value);
                }
                return value;
            }
        }

        public new Transform3DGroup Clone() => (Transform3DGroup)base.Clone();

        public new Transform3DGroup CloneCurrentValue() => (Transform3DGroup)base.CloneCurrentValue();

        protected override Freezable CreateInstanceCore() => new Transform3DGroup();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            children = (Transform3DCollection)((Transform3DGroup)sourceFreezable).children.Clone();
        }

        protected override bool FreezeCore(bool isChecking)
        {
            children.Freeze();
            return true;
        }
    }

    public sealed class Transform3DCollection : Animatable, IList<Transform3D>, IList
    {
        private readonly List<Transform3D> items = new List<Transform3D>();

        public Transform3DCollection()
        {
        }

        public Transform3DCollection(IEnumerable<Transform3D> collection)
        {
            items.AddRange(collection);
        }

        public int Count => items.Count;

        public Transform3D this[int index] { get => items[index]; set { WritePreamble(); items[index] = value; } }

        /// <summary>
        /// A null entry is accepted here; WPF's Transform3DCollection throws ArgumentException on
        /// null.
        /// </summary>
        public void Add(Transform3D value)
        {
            WritePreamble();
            items.Add(value);
        }

        public void Insert(int index, Transform3D value)
        {
            WritePreamble();
            items.Insert(index, value);
        }

        public bool Remove(Transform3D value)
        {
            WritePreamble();
            return items.Remove(value);
        }

        public void RemoveAt(int index)
        {
            WritePreamble();
            items.RemoveAt(index);
        }

        public void Clear()
        {
            WritePreamble();
            items.Clear();
        }

        public bool Contains(Transform3D value) => items.Contains(value);

        public int IndexOf(Transform3D value) => items.IndexOf(value);

        public void CopyTo(Transform3D[] array, int index) => items.CopyTo(array, index);

        public Enumerator GetEnumerator() => new Enumerator(items.GetEnumerator());

        protected override Freezable CreateInstanceCore() => new Transform3DCollection();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            foreach (Transform3D item in ((Transform3DCollection)sourceFreezable).items)
            {
                items.Add(item.Clone());
            }
        }

        protected override bool FreezeCore(bool isChecking)
        {
            items.ForEach(item => item.Freeze());
            return true;
        }

        bool ICollection<Transform3D>.IsReadOnly => IsFrozen;
        IEnumerator<Transform3D> IEnumerable<Transform3D>.GetEnumerator() => GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        bool IList.IsFixedSize => IsFrozen;
        bool IList.IsReadOnly => IsFrozen;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => items;
        object IList.this[int index] { get => this[index]; set => this[index] = (Transform3D)value; }
        int IList.Add(object value) { Add((Transform3D)value); return Count - 1; }
        bool IList.Contains(object value) => items.Contains(value as Transform3D);
        int IList.IndexOf(object value) => items.IndexOf(value as Transform3D);
        void IList.Insert(int index, object value) => Insert(index, (Transform3D)value);
        void IList.Remove(object value) => Remove((Transform3D)value);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public struct Enumerator : IEnumerator<Transform3D>
        {
            private List<Transform3D>.Enumerator inner;

            internal Enumerator(List<Transform3D>.Enumerator inner)
            {
                this.inner = inner;
            }

            public Transform3D Current => inner.Current;

            object IEnumerator.Current => Current;

            public bool MoveNext() => inner.MoveNext();

            public void Reset() => ((IEnumerator)inner).Reset();

            public void Dispose() => inner.Dispose();
        }
    }
}
