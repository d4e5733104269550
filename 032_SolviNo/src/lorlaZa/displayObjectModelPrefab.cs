using HelixToolkit.Wpf.SharpDX;
using lorlaZa;
using alveRo;
using System.Windows.Media.Media3D;
using SharpDX;
using SharpDX.Direct3D11;

namespace lorlaZa
{
    /// <summary>
    /// This file defines various classes to display graphics in 3D context.
    /// </summary>

    /// <summary>
    /// Class to display model prefabrications
    /// </summary>
    public sealed class DisplayObjectModelPrefab : lorlaZa.displayObjectBase3D
    {
        /// <summary>
        /// Initializes a new instance of ".
        /// </summary>
        /// <param name="transform"></param>
        /// <param name="model"></param>
        /// <param name="material"></param>
        /// <param name="connectedObject"></param>
        /// <param name="groupSpace"></param>
        /// <param name="postEffects"></param>
        public DisplayObjectModelPrefab(Transform3DGroup transform, HelixToolkit.Wpf.SharpDX.Geometry3D model, HelixToolkit.Wpf.SharpDX.Material material, object connectedObject, IGroupSpace groupSpace,
                               string postEffects, SharpDX.Direct3D11.CullMode cullMode, bool flipNormals, int depthBias)
        {
            // Immutable wrapper for a prebuilt Helix geometry with material and render-state
            // options. The transform group, geometry and material are referenced, not copied.
            Transform3D = transform;
            Geometry3D = model;
            Material = material;
            ConnectedObject = connectedObject;
            GroupSpace = groupSpace;
            PostEffects = postEffects;
            // CullMode, FlipNormals and DepthBias are passed through for the renderer and are not
            // interpreted here.
            CullMode = cullMode;
            FlipNormals = flipNormals;
            DepthBias = depthBias;
        }

        /// <summary>
        /// Gets the transformation matrices.
        /// </summary>
        public Transform3DGroup Transform3D { get; }

        /// <summary>
        /// Gets the geometry data.
        /// </summary>
        public HelixToolkit.Wpf.SharpDX.Geometry3D Geometry3D { get; }

        /// <summary>
        /// Gets the material.
        /// </summary>
        public HelixToolkit.Wpf.SharpDX.Material Material { get; }

        /// <summary>
        /// Gets the group space.
        /// </summary>
        public IGroupSpace GroupSpace { get;  }

        /// <summary>
        /// Gets the post effects.
        /// </summary>
        public string PostEffects { get; }

        /// <summary>
        /// Gets the cull mode.
        /// </summary>
        public SharpDX.Direct3D11.CullMode CullMode { get; }

        /// <summary>
        /// Gets a value indicating whether Normals are flipped.
        /// </summary>
        public bool FlipNormals { get; }

        /// <summary>
        /// Gets the depth bias.
        /// </summary>
        public int DepthBias { get; }
    }
}
