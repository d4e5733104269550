/*
 * Declares two flag sets on Control3D, one for hover highlighting and one for tagging scene
 * content by kind. Each named member is its own bit, so values combine with bitwise OR.
 */
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using HelixToolkit.Wpf.SharpDX.Render;
using HelixToolkit.Wpf.SharpDX.Utilities;
using fennoNor.garvotor_Extensions;
using fennoNor.garvotor_Extensions.Generic;
using SharpDX;
using System;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using TextInfo = HelixToolkit.Wpf.SharpDX.TextInfo;
using Triangle = valtenia.VectorGeometry.Triangle;
using Vector3 = SharpDX.Vector3;

namespace alveRo
{
    public partial class Control3D : UserControl, IDisposable //to work with the new wpf control a user control is needed, which only is a wrapper of ui3d content
    {
        /// <summary>
        /// All sets all 32 bits, so it also covers bits that no member names; None is zero, and
        /// HasFlag(None) is true for any value.
        /// </summary>
        [Flags]
        public enum HoverEffects : uint
        {
            None = 0U,
            Point = 1U,
            NearestEdge = 2U,
            Triangle = 4U,
            TriangleFrame = 8U,
            Model = 16U,
            All = 4294967295U,
        }

        /// <summary>
        /// Bits combine additively: Mesh | Line is 5, and masking that with Mesh gives 1.
        /// </summary>
        [Flags]
        public enum VisibilityTag : uint
        {
            None = 0U,
            Mesh = 1U,
            Prefab = 2U,
            Line = 4U,
            Point = 8U,
            BillboardText = 16U,
            BillboardImage = 32U,
            BoundingBox = 64U,
            WireFrame = 128U,
            VertexHeight = 256U,
            IgnoredByBasePlate = 512U,
            Triangle = 1024U,
            BasePlate = 2048U,
            All = 4294967295U,
        }
    }
}
