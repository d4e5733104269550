/*
 * Placeholder node that defers to the shared VolumeObjectStorage.Default. The node is visible only
 * while the storage holds at least one item of any type. Both transform calls go to that same
 * storage, so they transform every stored volume rather than the node itself.
 */
using DotSpatial.Data;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using galnono;
using zalroRia;
using SharpDX;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace zendaZa.ixderen.Koerper3DFunctions
{
    /// <summary>
    /// Dummy object to display in isldatasources node
    /// </summary>
    internal sealed class VolumeDisplayDummy : garvotor_interface_node_displayinfo_dummy, garvotor_interface_transformable, garvotor_interface_RefreshGraphicCalledByModule
    {
        public VolumeDisplayDummy() { }

        public VolumeDisplayDummy(String name) : base(name) { }

        public VolumeDisplayDummy(String name, String description, String iconname) : base(name, description, iconname) { }

        /// <summary>
        /// The node argument is ignored; visibility is recomputed from the storage on every call.
        /// </summary>
        public override bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            return VolumeObjectStorage.Default.FetchItemsOfAllTypes().Any();
        }

        public void Transform(transformationDefinitionBase transformation)
        {
            VolumeObjectStorage.Default.Transform(transformation);
        }

        /// <summary>
        /// Same forwarding as Transform, but through the storage's TransformProject.
        /// </summary>
        public void TransformProject(transformationDefinitionBase transformation)
        {
            VolumeObjectStorage.Default.TransformProject(transformation);
        }
    }




}
