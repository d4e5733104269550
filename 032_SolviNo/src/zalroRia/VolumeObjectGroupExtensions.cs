using DevExpress.XtraEditors;
using HelixToolkit.Wpf.SharpDX;
using Octree;
using SharpDX;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using fennoNor.Extensions.Generic;
using System.Windows.Media.Media3D;
using caldero;
using DevExpress.Utils;
using System.ServiceModel;

namespace zalroRia
{
    /// <summary>
    /// Simple extensions class for the IVolumeObjectGroup classes
    /// </summary>
    public static class VolumeObjectGroupExtensions
    {
        /// <summary>
        /// Gets the path of given volume object group as IEnumerable
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static IEnumerable<IVolumeObjectItemGroup> GetPath(this IVolumeObjectItemGroup node)
        {
            // A null node is rejected here, before the deferred sequence is built.
            if (node == null)
                throw new ArgumentNullException("node");

            // Ancestors come nearest first, so they are reversed to run root to node and the node
            // is appended last; for root R, parent P and node N the result is R, P, N.
            return node.GetAncestors().Reverse().Append(node);
        }
    }
}
