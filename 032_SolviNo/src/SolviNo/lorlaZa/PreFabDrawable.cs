using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using lorlaZa;
using fennoNor.garvotor_common;
using alveRo;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using DiffuseMaterial = HelixToolkit.Wpf.SharpDX.DiffuseMaterial;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;

namespace solvino.lorlaZa
{
    /// <summary>
    /// A pre-composed model that can be drawn in a 3D environment. This drawable contains a collection of <see cref="MeshGeometryModel3D"/> models and a <see cref="Transform3DGroup"/> representing the transformation for the model.
    /// </summary>
    public class PreFabDrawable : garvotor_interface_drawable
    {
        /// <summary>
        /// These are drawn in list order with the shared Transform; the list itself is never
        /// changed after construction.
        /// </summary>
        private readonly IReadOnlyList<MeshGeometryModel3D> _model;
        private readonly object _connectedObject;
        private readonly IGroupSpace _groupSpace;
        private readonly string _postEffects;

        /// <summary>
        /// Constructs a prefabricated drawable. Note that you explicitly have to provide a transform, even if this transformation
        /// is the identity.
        /// </summary>
        public PreFabDrawable(IReadOnlyList<MeshGeometryModel3D> model, Transform3DGroup transform3DGroup, string name, object connectedobject, IGroupSpace groupSpace = null, string postEffects = null)
        {
            Transform = transform3DGroup ?? throw new ArgumentNullException(nameof(transform3DGroup));
            Name = name;
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _connectedObject = connectedobject;
            _groupSpace = groupSpace;
            _postEffects = postEffects;
        }

        /// <summary>
        /// Constructs a prefabricated drawable from triangulation list and material.
        /// No transform is necessary since everything is expected to be globally transformed!
        /// </summary>
        public PreFabDrawable(IReadOnlyList<Triangle> triangulation, ObreDex.GARVOTORMaterial garvotorMaterial, string name, object connectedobject, IGroupSpace groupSpace = null, string postEffects = null)
        {
            Name = name;
            _connectedObject = connectedobject;
            _groupSpace = groupSpace;
            _postEffects = postEffects;

            // Each corner that is exactly equal to another becomes one shared vertex. Two
            // triangles sharing an edge give 4 positions, not 6.
            var points = triangulation.SelectMany(t => t.Points).Distinct(Point.ExactPointEquality);
            // The dictionary keeps first-seen order, so each key's index matches its place in
            // Positions.
            var pointToIndex = points.Select((p, index) => (p, index)).ToDictionary(t => t.p, t => t.index,  Point.ExactPointEquality);
            var mesh = new MeshGeometry3D
            {
                Positions = new Vector3Collection(pointToIndex.Keys.Select(p => p.ToMediaPoint().ToVector3())),
                TriangleIndices = new IntCollection(triangulation.SelectMany(t => t.Points.Select(p => pointToIndex[p])))
            };
            var materialColor = garvotorMaterial._Farbe.ToMediaColor();
            var diffuseMaterial = new DiffuseMaterial
            {
                DiffuseColor = materialColor.ToColor4().WithAlpha(1F - (garvotorMaterial._Transparenz / 100F)),
            }.AsFrozen();
            _model = new List<MeshGeometryModel3D> { new MeshGeometryModel3D { Geometry = mesh, Material = diffuseMaterial } } ;
            // The identity is used because these triangles are already in world coordinates.
            Transform = new Transform3DGroup { Children = new Transform3DCollection { Transform3D.Identity } };
        }


        public string Name { get; }

        public Transform3DGroup Transform { get; set; }

        public bool drawObject(localDisplayList GL)
        {
            foreach (var meshGeometryModel3D in _model)
            {
                // A null entry falls back to a gray material and passes no geometry on the next
                // call.
                Material mat = meshGeometryModel3D == null ? new DiffuseMaterial { DiffuseColor = Colors.Gray.ToColor4() } : meshGeometryModel3D.Material;
                // Culling is off, so faces show from both sides whatever the triangle winding.
                GL.AddModelPrefab(
                    Transform,
                    meshGeometryModel3D?.Geometry,
                    mat,
                    _connectedObject,
                    _groupSpace,
                    _postEffects,
                    CullMode.None,
                    false,
                    -100);

            }
            return true;
        }
    }
}
