/*
 * Collects the objects linked to this line through its vertices, in two directions: the object a
 * vertex links to as its original, and the objects that the global GUID reference tool lists as
 * linking back to a vertex. Both methods walk VertexList lazily with yield, so the registry is
 * queried only while the caller enumerates. Both drop any pair whose IParentObjects parent sets
 * overlap. LinkedObjectsByType returns the bare objects for the requested direction, while
 * LinkedObjectsByTypeWrapper tags each hit with its direction and both ends of the link.
 */
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using solvino.CalleVia;
using lorlaZa;
using dalbetia;
using galnono;
using telsaLor;
using caldero;
using static jaldavex.UndoBaseSolution;

namespace torvaRel
{
    public partial class CommonDataNamedLine : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable,
        isl_interface_property, garvotor_interface_grip, garvotor_interface_grip_selection, garvotor_interface_named_curve, garvotor_interface_remove, InterfaceComplexCurve,
        InterfaceCurveBase, IFGeometricCurveComplex, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, isl_interface_commonDataNamedLine, isl_interface_dwgdxf_CHECKEXPORT, 
        garvotor_interface_interactiveSelection, dalbetia_interface, isl_interface_UndoObject, IGeoInsideSelection, ILinkedObjects, IUndoConnection,
        IInteractiveObjectStateAccess, IBufferedDrawableEmbedded, ICalleViaImportUpdatable
    {
        /// <summary>
        /// Results are not de-duplicated, so an object reached from several vertices is yielded
        /// once per vertex.
        /// </summary>
        public IEnumerable<object> LinkedObjectsByType(LinkedObjectsType linkedObjectsType) {
            foreach (var vertex in VertexList)
            {
                if (linkedObjectsType == LinkedObjectsType.LinkToOriginal || linkedObjectsType == LinkedObjectsType.All)
                {
                    // A vertex that links to itself is ignored, and a null link fails the property
                    // pattern and is skipped as well.
                    if (vertex.GetLink() is { } occLink && occLink != vertex)
                    {
                        // The link is dropped only when both sides expose parent objects and share
                        // at least one. For example, vertex parents {P1} and link parents {P1, P2}
                        // intersect in P1, so nothing is yielded. If either side lacks
                        // IParentObjects, the link is always kept.
                        var notMatching = !(occLink is IParentObjects occParent && vertex is IParentObjects vertexParent && occParent.GetParentObjects().Intersect(vertexParent.GetParentObjects()).Any());
                        if (notMatching)
                        {
                            yield return occLink;
                        }
                    }
                }
                
                if (linkedObjectsType == LinkedObjectsType.OriginalWithLinksTo || linkedObjectsType == LinkedObjectsType.All)
                {
                    // Asks the shared registry, using the vertex's GUID, for every object that
                    // names this vertex as its original.
                    foreach (var link in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(vertex.IF_GetGuid()))
                    {
                        bool notMatching = true;
                        if (link is IParentObjects occParent && vertex is IParentObjects vertexParent)
                        {
                            notMatching = !occParent.GetParentObjects().Intersect(vertexParent.GetParentObjects()).Any();;
                        }

                        if (notMatching)
                        {
                            yield return link;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits both directions for every vertex, each wrapped with its LinkedObjectsType so
        /// callers can tell them apart.
        /// </summary>
        public IEnumerable<LinkedObjectWrapper> LinkedObjectsByTypeWrapper(LinkedObjectsType linkedObjectsType) {
            foreach (var vertex in VertexList)
            {
                if (vertex.GetLink() is { } occLink && occLink != vertex)
                {
                    var notMatching = !(occLink is IParentObjects occParent && vertex is IParentObjects vertexParent && occParent.GetParentObjects().Intersect(vertexParent.GetParentObjects()).Any());
                    if (notMatching)
                    {
                        // The wrapper here holds the direction, this vertex and the object it
                        // links to.
                        yield return new LinkedObjectWrapper(LinkedObjectsType.LinkToOriginal, vertex , occLink);
                    }
                }

                foreach (var link in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(vertex.IF_GetGuid()))
                {
                    if(link is IParentObjects occParent && vertex is IParentObjects vertexParent)
                    {
                        // True here means the parent sets overlap, so the entry is skipped; this
                        // is the same rule as above with the flag inverted.
                        var notMatching = occParent.GetParentObjects().Intersect(vertexParent.GetParentObjects()).Any();
                        if(notMatching) continue;
                        // For incoming links the wrapper holds the linking object and whatever
                        // that object itself links to.
                        yield return new LinkedObjectWrapper(LinkedObjectsType.OriginalWithLinksTo, link , link.GetLink());
                    }
                    else
                    {
                        yield return new LinkedObjectWrapper(LinkedObjectsType.OriginalWithLinksTo, link, link.GetLink());
                    }
                    
                }
            }
        }
    }
}
