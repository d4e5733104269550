// Stand-in for HelixToolkit.Wpf.SharpDX: the value collections that geometries keep.
using System.Collections.Generic;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public class Vector3Collection : List<Vector3>
    {
        public Vector3Collection() { }
        public Vector3Collection(int capacity) : base(capacity) { }
        public Vector3Collection(IEnumerable<Vector3> items) : base(items) { }
    }

    public class IntCollection : List<int>
    {
        public IntCollection() { }
        public IntCollection(int capacity) : base(capacity) { }
        public IntCollection(IEnumerable<int> items) : base(items) { }
    }
}
