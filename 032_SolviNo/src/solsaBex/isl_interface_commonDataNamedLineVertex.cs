/*
 * Declares a named-line vertex: a point that also reports its edge and construction types, arc
 * radius and slope-angle settings, and its slope containers.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface isl_interface_commonDataNamedLineVertex : InterfacePointBase
    {
        VertexDefinition.EdgeType EdgeType { get; }

        VertexDefinition.ConstructionType ConstructionType { get; }

        #region only relevant for ArcStart or ArcEnd

        double IF_GetRadius();

        bool IF_GetUseSlopeAngle();

        VertexDefinition.SlopeAngleTypeDef IF_GetSlopeAngleType();

        #endregion

        List<garvotor_interface_gmLayerSlopeContainer> IF_GetSlopeContainerList();
    }
}
