using System;
using System.Collections.Generic;

using torvaRel;
using solsaBex;
using caldero;

namespace brisaVia
{
    /// <summary>
    /// ein Knickpunkt einer Versorgungsleitung mit Höhe, Station und Durchfluss-Kennung
    /// </summary>
    public class pipeKink : CommonDataLineVertex, caldero.SerializationInterface, garvotor_interface_pipeKink, isl_interface_commonDataNamedLineVertex, InterfacePointBase
    {
        /// <summary>
        /// These fields are copied in SetData and CreateCopy, compared in the equality class and
        /// serialized. A new field must be added in all four places.
        /// </summary>
        double soilElevation = 0;
        // gehört der Knick zu einem Durchfluss?
        bool isCulvert = false; 
        string name = "";
        SupplyPipe.Station station = new SupplyPipe.Station();

        /// <summary>
        /// Konstruktormethode (enthält keine Funktionalität)
        /// </summary>
        public pipeKink()
        {
        }

        /// <summary>
        /// der aktuelle Name des Objekts
        /// </summary>
        public string _Name
        {
            get => name;
            set => name = value;
        }

        /// <summary>
        /// der Zugriff auf die Rohrknickstation
        /// </summary>
        public SupplyPipe.Station _Station
        {
            get => station;
            set => station = value;
        }

        /// <summary>
        /// Haken am Höhenwert des aktuellen Punktes
        /// </summary>
        public double _SoilElevation
        {
            get => soilElevation;
            set => soilElevation = value;
        }

        /// <summary>
        /// getter/Setter am IsCulvert-Bool-Wert
        /// </summary>
        public bool _IsCulvert
        {
            get => isCulvert;
            set => isCulvert = value;
        }

        /// <summary>
        /// nur ein Objekt genau dieses Typs ist beim LoadedState-Durchgang zu prüfen
        /// </summary>
        protected override bool LoadedStateResponsibility
        {
            get
            {
                // Derived types return false so that this level does not check them again; each
                // type handles its own state.
                return this.GetType() == typeof(pipeKink);
            }
        }

        /// <summary>
        /// der Vergleich, der zum Serialisierungszeitpunkt verwendet wird
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            get
            {
                return new PipeKinkSerializationEquality();
            }
        }

        /// <summary>
        /// übernimmt die Daten eines anderen Punktes
        /// </summary>
        /// <param name="original"></param>
        public override void SetData(CommonDataNamedPoint original)
        {
            base.SetData(original);

            // Only pipeKink sources carry these fields. For other point types only the base data
            // is taken over.
            if (original is pipeKink org)
            {
                this.soilElevation = org.soilElevation;
                this.isCulvert = org.isCulvert;

                // This copies the station of the original, so the station is taken over from it.
                station = (SupplyPipe.Station)org.station.CreateCopy();
            }
        }

        /// <summary>
        /// legt die neue Kopie dieses Objekts mangels Kontext ohne PL-Kontext an
        /// </summary>
        /// <returns></returns>
        public override CommonDataLineVertex CreateCopy()
        {
            return this.CreateCopy(null);
        }

        /// <summary>
        /// erzeugt die Deep-Kopie dieses Objekts im gegebenen Linienkontext
        /// </summary>
        /// <param name="parentLine"></param>
        /// <returns></returns>
        public override CommonDataLineVertex CreateCopy(CommonDataNamedLine parentLine)
        {
            pipeKink cpy = (pipeKink)base.CreateCopy(parentLine);

            cpy.name = this.name;
            cpy.soilElevation = this.soilElevation;
            cpy.isCulvert = this.isCulvert;
            // The station copy is bound to the same line context as the copied vertex.
            cpy.station = (SupplyPipe.Station)this.station.CreateCopy(parentLine);

            return cpy;
        }

        /// <summary>
        /// legt ein neues Objekt dieses Typs an
        /// </summary>
        /// <returns></returns>
        public override CommonDataLineVertex CallCreateVertex()
        {
            return new pipeKink();
        }

        /// <summary>
        /// Vergleich mit einer Profilstation, bei Leitungsstationen werden auch Höhe und Durchfluss-Kennung verglichen
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        public override bool EqualsStation(CommonDataProfileLineStation station)
        {
            // Other station types are compared only on the base data. Pipe stations must also
            // match soil elevation and culvert flag exactly.
            if (!(station is ProfileSupplyPipeStation poss))
                return base.EqualsStation(station);

            return (base.EqualsStation(station) && poss.SoilElevation == this.soilElevation && poss.IsCulvert == this.isCulvert);
        }

        /// <summary>
        /// übernimmt die Daten aus einer <see cref="CommonDataProfileLineStation"/>
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        public override bool ApplyDataFromStation(CommonDataProfileLineStation station)
        {
            if (!base.ApplyDataFromStation(station))
                return false;

            if (station is ProfileSupplyPipeStation possStation)
            {
                this.soilElevation = possStation.SoilElevation;
                this.isCulvert = possStation.IsCulvert;
            }

            return true;
        }

        /// <summary>
        /// aus dem Interface <see cref="caldero.SerializationInterface"/>
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 3 is written. Older files are read by their own branch, and the field order
            // in each branch must not change.
            cb.HandleVersion(3);

            // In versions 1 and 2 a double stood where the station is now. It is read into tmp and
            // discarded, and the station keeps its default.
            double tmp = 0.0;
            if(cb.SerializationVersion == 3)
            {
                // The string result is assigned to name, so the name is restored when reading.
                name = cb.AddString(name);
                cb.AddDouble(ref soilElevation);
                station = cb.AddObjectNullable<brisaVia.SupplyPipe.Station>(station);
                cb.AddBool(ref isCulvert);
            }
            else if(cb.SerializationVersion == 2)
            {
                name = cb.AddString(name);
                cb.AddDouble(ref soilElevation);

                cb.AddDouble(ref tmp);
                cb.AddBool(ref isCulvert);
            }
            else if(cb.SerializationVersion == 1)
            {
                name = cb.AddString(name);
                cb.AddDouble(ref soilElevation);

                cb.AddDouble(ref tmp);
            }

            // The base data follows the own fields. Changing this order breaks existing files.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Eine Station für diesen Punkt definieren
        /// </summary>
        public void CreateStation(SupplyPipe parentPipe, double stationValue)
        {
            // The culvert flag decides the station origin, so it must be set before this call.
            if (isCulvert)
                this._Station = new SupplyPipe.Station(parentPipe, stationValue, solsaBex.IAxisStation.StationOrigins.pipeCulvertCurve);
            else
                this._Station = new SupplyPipe.Station(parentPipe, stationValue, solsaBex.IAxisStation.StationOrigins.pipeCurve);
        }

        /// <summary>
        /// gehört der Knick zu einem Durchfluss?
        /// </summary>
        /// <returns></returns>
        public bool IF_IsCulvert()
        {
            return isCulvert;
        }

        /// <summary>
        /// Equality comparer, der zum Serialisierungszeitpunkt verwendet wird
        /// </summary>
        protected class PipeKinkSerializationEquality : CommonDataLineVertex.CommonDataLineVertexSerializationEquality,
                                                        IEqualityComparer<CommonDataNamedPoint>,
                                                        IEqualityComparer<CommonDataPointLink>,
                                                        IEqualityComparer<CommonDataLineVertex>,
                                                        IEqualityComparer<pipeKink>
        {
            /// <summary>
            /// Default-Konstruktormethode
            /// </summary>
            public PipeKinkSerializationEquality()
                : base()
            { }

            /// <summary>
            /// Equality-Methode für pipeKinks
            /// </summary>
            /// <param name="x">der linke Operand</param>
            /// <param name="y">der rechte Operand</param>
            /// <returns>bei Gleichheit TRUE, sonst FALSE</returns>
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                if (x is pipeKink pPx)
                    if (y is pipeKink pPy)
                        return Equals(pPx, pPy);

                return base.Equals(x, y);
            }

            /// <summary>
            /// Equality-Methode für pipeKinks (Link)
            /// </summary>
            /// <param name="x">der linke Operand</param>
            /// <param name="y">der rechte Operand</param>
            /// <returns>bei Gleichheit TRUE, sonst FALSE</returns>
            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if (x is pipeKink pPx)
                    if (y is pipeKink pPy)
                        return Equals(pPx, pPy);

                return base.Equals(x, y);
            }

            /// <summary>
            /// Equality-Methode für pipeKinks (Vertex)
            /// </summary>
            /// <param name="x">der linke Operand</param>
            /// <param name="y">der rechte Operand</param>
            /// <returns>bei Gleichheit TRUE, sonst FALSE</returns>
            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                if (x is pipeKink pPx)
                    if (y is pipeKink pPy)
                        return Equals(pPx, pPy);

                return base.Equals(x, y);
            }

            /// <summary>
            /// Equality-Methode für pipeKinks (selber)
            /// </summary>
            /// <param name="x">der linke Operand</param>
            /// <param name="y">der rechte Operand</param>
            /// <returns>bei Gleichheit TRUE, sonst FALSE</returns>
            public bool Equals(pipeKink x, pipeKink y)
            {
                // The base comparison comes first. Name, soil elevation, station and culvert flag
                // must then all match exactly.
                if (!base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y))
                    return false;

                return ((x.name == y.name) &&
                        (x.soilElevation == y.soilElevation) &&
                        (x.station.Equals(y.station)) &&
                        (x.isCulvert == y.isCulvert));
            }

            /// <summary>
            /// Hashwert über die GUID des Punktes
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public virtual int GetHashCode(pipeKink obj)
            {
                // The hash uses only the point GUID. Equal objects need the same GUID, which holds
                // as long as the base comparison includes the ID.
                return obj.GetID().GetGUID().GetHashCode();
            }
        }
    }
}
