/*
 * Declares contracts for GM objects. An arrow line exposes its inner named line, and a layer-slope
 * container pairs a layer link with a slope angle and offset. The object base carries names, group
 * data, a DA11 flag and a calculation link. An object link refers to an object by Guid, and a
 * point symbol exposes xyz coordinates.
 */
using System;

namespace solsaBex
{
    public interface garvotor_interface_gmArrowLine
    {
        isl_interface_commonDataNamedLine IF_GetInternalLine();
    }

    /// <summary>
    /// Through IEquatable, implementers must provide a typed Equals against another container.
    /// IF_CreateCopy returns the same interface type.
    /// </summary>
    public interface garvotor_interface_gmLayerSlopeContainer : IEquatable<garvotor_interface_gmLayerSlopeContainer>
    {
        garvotor_interface_oberbauten3D_schichtLink IF_GetLayerLink();
        double IF_GetSlopeAngle();
        double IF_GetSlopeOffset();
        garvotor_interface_gmLayerSlopeContainer IF_CreateCopy();
    }

    public interface garvotor_interface_gmObjectBase
    {
        isl_interface_commonDataNamedLine IF_GetCommonDataNamedLine();
        Guid IF_GetGUID();
        string IF_GetName();
        void IF_SetName(string name);
        string IF_GetSecondName();
        void IF_SetSecondName(string name);
        isl_interface_commonData_ObjectNode IF_GetOwnObjectNode();
        bool IF_GetFlagAddToDA11();
        void IF_SetFlagAddToDA11(bool flag);
        void IF_RemoveObjectFromGroup();
        string IF_GetAdditionalGroupName();
        void IF_SetAdditionalGroupName(string name);
        garvotor_interface_DA11_clsCalculationLink IF_GetCalculationLink();
        bool IF_GetPosflagPoint(GeometrieManager.GeoPoint basepoint, GeometrieManager.GeoPoint posflagpoint);
        void IF_AddStationedArea(IGMStationedArea stationedArea);
        void RedrawInfoText();
    }

    /// <summary>
    /// The internal reference Guid can be set apart from the object itself. IF_HasLinkedObject and
    /// IF_IsBrokenLink are two separate checks.
    /// </summary>
    public interface garvotor_interface_gmObjectLink
    {
        garvotor_interface_gmObjectBase IF_GetObject();
        Guid IF_GetInternalReferenceID();
        void IF_SetInternalReferenceID(Guid id);
        bool IF_HasLinkedObject();
        bool IF_IsBrokenLink();
    }

    public interface garvotor_interface_gmObjektPointSymbol
    {
        /// <summary>
        /// Coordinates are read through three out doubles and written back through the same three
        /// values.
        /// </summary>
        void getCoord(out double x, out double y, out double z);
        void setCoord(double x, double y, double z);
    }
}
