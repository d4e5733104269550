/*
 * Holds the curve, leading stations and macro stations that the volume-object construction works
 * from, and writes or reads them through the serialization callback. The curve is kept both as an
 * object reference and as a GUID. The GUID survives serialization on its own, so the
 * CompareCurveGuid overloads can later re-attach a curve object whose ID matches. The station
 * lists are shared by reference with whoever sets them or reads them through the properties.
 */
using solsaBex;
using System;
using System.Collections.Generic;
using caldero;
using telsaLor;

namespace zendaZa.torvaRel
{
    /// <summary>
    ///  Zentraler Datencontainer für das Volumenkörperkonstruktionsunterprogramm
    ///  enthält Bauwerkskoordinaten, Stations und weitere Verwaltungsdaten bzw. Elemente.
    ///  
    ///  Der Container ist minimalistisch und enthält lediglich diejenigen Daten, welche es für die 
    ///  Konstruktion des Volumenkörpers erfordert. Für die visuelle Verwaltung dieser
    ///  Daten bzw. Parameter existieren zusätzliche Verwaltungscontainer, welche die entsprechende
    ///  UI für den Anwender bereitstellen.
    ///  
    /// </summary>
    public class VolumeObjectConstructionContainerConstructionProperties : SerializationInterface
    {
        private IFGeometricCurveComplex? orginalGeometricCurve;
        private Guid orginalGeometricCurveGuid = Guid.Empty;

        internal List<VolumeObjectStationContainer> leadingStations = new List<VolumeObjectStationContainer>();

        internal List<VolumeObjectMakroStationContainer> makroStations = new List<VolumeObjectMakroStationContainer>();

        internal List<VolumeObjectAbsenkbereichContainer> absenkbereiche = new List<VolumeObjectAbsenkbereichContainer>();

        public VolumeObjectConstructionContainerConstructionProperties()
        {

        }

        #region serialization

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Only version 1 is handled. Each field is assigned from the callback's return value,
            // so the same sequence serves both writing and reading.
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                this.orginalGeometricCurve = (IFGeometricCurveComplex?) cb.AddObjectNullable((SerializationInterface?) this.orginalGeometricCurve);
                this.orginalGeometricCurveGuid = cb.AddGUID(orginalGeometricCurveGuid);

                // Lists are passed by reference and filled or written in place. The call order
                // curve, GUID, leading stations, macro stations is fixed for version 1.
                cb.AddGenericObjectList(this.leadingStations);

                cb.AddGenericObjectList(this.makroStations);
            }
        }

        #endregion

        public IFGeometricCurveComplex? OrginalGeometricCurve
        {
            get { return this.orginalGeometricCurve; }
        }

        public List<VolumeObjectStationContainer> LeadingStations
        {
            get { return this.leadingStations; }
        }

        public List<VolumeObjectMakroStationContainer> MakroStations
        {
            get { return this.makroStations; }
        }

        /// <summary>
        /// The curve reference is always replaced. The GUID is updated only when the curve
        /// implements InterfaceReferenceGUID; otherwise the method returns false and the previous
        /// GUID stays, so GetCurveID can then disagree with OrginalGeometricCurve.
        /// </summary>
        public bool SetGeometricCurve(IFGeometricCurveComplex orginalGeometricCurve)
        {
            bool status = false;
            if (orginalGeometricCurve is InterfaceReferenceGUID tmp)
            {
                this.orginalGeometricCurveGuid = tmp.GetID().GetGUID();
                status = true;
            }

            this.orginalGeometricCurve = orginalGeometricCurve;
            
            return status;
        }

        /// <summary>
        /// Rebinds the curve reference only when the given GUID equals the stored one; on a
        /// mismatch nothing changes.
        /// </summary>
        internal bool CompareCurveGuid(System.Guid guid, IFGeometricCurveComplex orginalGeometricCurve)
        {
            if (guid == this.orginalGeometricCurveGuid)
            {
                this.orginalGeometricCurve = orginalGeometricCurve;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as the overload above, but the GUID is taken from the curve itself; curves without
        /// InterfaceReferenceGUID never match.
        /// </summary>
        internal bool CompareCurveGuid(IFGeometricCurveComplex orginalGeometricCurve)
        {
            if (orginalGeometricCurve is InterfaceReferenceGUID tmp)
            {
                if (tmp.GetID().GetGUID() == this.orginalGeometricCurveGuid)
                {
                    this.orginalGeometricCurve = orginalGeometricCurve;
                    return true;
                }
            }

            return false;
        }

        public bool SetStations(List<VolumeObjectStationContainer> leadingStations)
        {

            // Stores the caller's list itself, not a copy, so later changes by the caller are
            // visible here. The result is always true.
            this.leadingStations = leadingStations;
            return true;
        }

        public bool SetMakroStations(List<VolumeObjectMakroStationContainer> makroStations)
        {

            this.makroStations = makroStations;
            return true;
        }

        public Guid GetCurveID()
        {
            // Returns the initial field value until a curve with an ID is set or a GUID is
            // deserialized.
            return this.orginalGeometricCurveGuid; 
        }
    }
}
