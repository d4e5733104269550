/*
 * Contracts that HB objects implement so shared code can calculate, delete, edit, place in
 * coordinate systems or height-offset them without knowing the concrete type. Each interface
 * carries one capability, and an object opts into a feature by implementing it.
 */
using System;
using System.Collections.Generic;
using static galnono.CoordinateSystemTool;
using lorlaZa;

namespace evneVio
{
    public interface HB_interface_calculateObject
    {
        void PerformCalculateObject();
    }

    public interface HB_interface_coordSystemObject
    {
        CoordinateSystem3D _CoordSys { get; set; }
        CoordinateSystem3D _CoordSys3D { get; set; }
        HB_ObjectBase GetObjectBase();
    }

    public interface HB_interface_deleteObject
    {
        /// <summary>
        /// Callers that omit the argument pass true.
        /// </summary>
        void PerformDeleteObject(bool doSecurityQuery = true);
        string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject);
    }

    /// <summary>
    /// Adds a final calculation step to the grip interface it extends.
    /// </summary>
    public interface HB_interface_editGrip : garvotor_interface_grip
    {
        void PerformLastCalculation();
    }

    public interface HB_interface_editHullcurve
    {
        void PerformEditHullcurve();
    }

    public interface HB_interface_editLayer
    {
        void PerformEditLayerModel();
    }

    /// <summary>
    /// Objects whose size is edited by grips in EditMode.SizeEdit.
    /// </summary>
    public interface HB_interface_editSize
    {
    }

    public interface HB_interface_editValues
    {
        void PerformEditValues();
    }

    public interface HB_interface_heightOffsetObject
    {
        Guid _MyID { get; set; }
        double _Hoehenversatz { get; set; }
        HB_HeightOffset.OffsetDirection _Versatzrichtung { get; set; }
        double GetThickness();
        double GetGroundThickness();
        /// <summary>
        /// Gives a bool and, through out parameters, two HB_Stationsbereich lists; doUK is passed
        /// in by the caller.
        /// </summary>
        bool IsWallInside(HB_Bauteil wall, out List<HB_Stationsbereich> mainStationAreaList, out List<HB_Stationsbereich> parallelStationAreaList, bool doUK);
    }
}
