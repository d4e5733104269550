using torvaRel;
using solsaBex;
using brisaVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Darstellung einer heruntergebrochenen Versorgungsleitung
    /// </summary>
    public class DisplayPipe : DisplayRow<SupplyPipe>, IDisplaySupplyObject
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="pipe"></param>
        public DisplayPipe(SupplyPipe pipe) : base(pipe)
        {
        }

        /// <summary>
        /// Umbruch für das Nutzen von ISupplyObject für die Filterung
        /// </summary>
        [Browsable(false)]
        public ISupplyObject InternalSupplyObject => InternalObject;

        /// <summary>
        /// Name
        /// </summary>
        [Browsable(true)]
        [DisplayName("Name")]
        public string Name
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.DisplayName;
            }
        }

        /// <summary>
        /// Typ
        /// </summary>
        [DisplayName("Leitungstyp")]
        [Browsable(true)]
        public string PipeType
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.TypeName;
            }
        }

        /// <summary>
        /// Gruppe
        /// </summary>
        [Browsable(true)]
        [DisplayName("Gruppe")]
        public string GroupName
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.GroupName;
            }
        }

        /// <summary>
        /// Geschlossene Bauweisen
        /// </summary>
        [DisplayName("Geschlossene Bauweisen")]
        [Browsable(true)]
        public List<DisplayGapRange> GapRanges
        {
            get
            {
                // Without a pipe the list is empty rather than null, so a nested grid can still
                // bind to it.
                if (InternalObject is null) return new List<DisplayGapRange>();
                // OfType keeps only userGapRange entries of rangeList; other range kinds are
                // dropped and null entries are skipped. A new wrapper list is built on every read.
                return InternalObject.UserDefGaps.rangeList.OfType<userGapRange>().Select(r => new DisplayGapRange(r)).ToList();
            }
        }

        /// <summary>
        /// Kopflöcher
        /// </summary>
        [Browsable(true)]
        [DisplayName("Kopflöcher")]
        public List<DisplayAccessPit> AccessPits
        {
            get
            {
                if (InternalObject is null) return new List<DisplayAccessPit>();
                // Each read wraps every pit anew, so the returned list holds fresh wrapper objects
                // and edits to it do not reach PitContainer.
                return InternalObject.PitContainer.PitList.Select(p => new DisplayAccessPit(p)).ToList();
            }
        }

        /// <summary>
        /// Einbauteile
        /// </summary>
        [Browsable(true)]
        [DisplayName("Einbauteile")]
        public List<DisplayInstallationPart> InstallationParts
        {
            get
            {
                if (InternalObject is null) return new List<DisplayInstallationPart>();
                // Only the dictionary values are shown, so the order follows the dictionary's
                // enumeration order, not station order.
                return InternalObject.DictOfInstallationParts.Values.Select(i => new DisplayInstallationPart(i)).ToList();
            }
        }

        /// <summary>
        /// Sichtbarkeit
        /// </summary>
        [Browsable(false)]
        public override bool IsVisible
        {
            get
            {
                // A wrapper without a pipe is always hidden; otherwise visibility follows
                // IsActive, not an IsVisible flag as in the other wrappers.
                if (InternalObject is null) return false;
                return InternalObject.IsActive;
            }
        }

        /// <summary>
        /// Returns an empty list for a missing pipe, so callers can enumerate the result without a
        /// null check.
        /// </summary>
        public override IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            if (InternalObject is null) return new List<InterfacePointBase>();

            // The cast to CommonDataNamedLine throws InvalidCastException if the wrapped pipe is
            // not one.
            return ((CommonDataNamedLine)InternalObject).GetCheckPoints();
        }
    }

    /// <summary>
    /// Darstellung einer geschlossenen Bauweise
    /// </summary>
    public class DisplayGapRange : DisplayRow<userGapRange>, IDisplaySupplyObject
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="gapRange"></param>
        public DisplayGapRange(userGapRange gapRange) : base(gapRange)
        {
        }

        /// <summary>
        /// Umbruch für das Nutzen von ISupplyObject für die Filterung
        /// </summary>
        [Browsable(false)]
        public ISupplyObject InternalSupplyObject => InternalObject;

        /// <summary>
        /// Start
        /// </summary>
        [DisplayFormat(DataFormatString = "f3")]
        [DisplayName("Anfangsstation")]
        [Browsable(true)]
        public double StartStation
        {
            get
            {
                // NaN stands for "no value", so a missing range is not mistaken for station 0.000.
                if (InternalObject is null) return double.NaN;
                // The cast to gapRange throws if the wrapped object is not a gapRange. The value
                // shown is DisplayStationValue, formatted with three decimals by the "f3"
                // attribute.
                return ((gapRange)InternalObject).startStat.DisplayStationValue;
            }
        }

        /// <summary>
        /// Ende
        /// </summary>
        [Browsable(true)]
        [DisplayFormat(DataFormatString = "f3")]
        [DisplayName("Endstation")]
        public double EndStation
        {
            get
            {
                if (InternalObject is null) return double.NaN;
                // Same cast and display rule as the start station.
                return ((gapRange)InternalObject).endStat.DisplayStationValue;
            }
        }

        /// <summary>
        /// Sichtbarkeit
        /// </summary>
        [Browsable(false)]
        public override bool IsVisible
        {
            get
            {
                if (InternalObject is null) return false;
                return InternalObject.IsVisible;
            }
        }
    }

    /// <summary>
    /// Darstellung eines Kopfloches
    /// </summary>
    public class DisplayAccessPit : DisplayRow<accessPit>, IDisplaySupplyObject
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="pit"></param>
        public DisplayAccessPit(accessPit pit) : base(pit)
        {
        }

        /// <summary>
        /// Umbruch für das Nutzen von ISupplyObject für die Filterung
        /// </summary>
        [Browsable(false)]
        public ISupplyObject InternalSupplyObject => InternalObject;

        /// <summary>
        /// Name
        /// </summary>
        [DisplayName("Name")]
        [Browsable(true)]
        public string Name
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.SupplyName;
            }
        }

        /// <summary>
        /// Station
        /// </summary>
        [Browsable(true)]
        [DisplayFormat(DataFormatString = "f3")]
        [DisplayName("Station")]
        public double Station
        {
            get
            {
                // NaN marks a missing pit, keeping it apart from a real station 0.
                if (InternalObject is null) return double.NaN;
                return InternalObject.myStation.DisplayStationValue;
            }
        }

        /// <summary>
        /// Sichtbarkeit
        /// </summary>
        [Browsable(false)]
        public override bool IsVisible
        {
            get
            {
                if (InternalObject is null) return false;
                return InternalObject.IsVisible;
            }
        }
    }

    /// <summary>
    /// Darstellung eines Einbauteiles
    /// </summary>
    public class DisplayInstallationPart : DisplayRow<InstallationPart>, IDisplaySupplyObject
    {
        /// <summary>
        /// Konstruktor: 
        ///     Muss immer mit einem Objekt instanziert werden.
        ///     Darstellungslisten aus leeren Displayobjekten zu füllen, führt immer
        ///     zu Fehlern.
        /// </summary>
        /// <param name="part"></param>
        public DisplayInstallationPart(InstallationPart part) : base(part)
        {
        }

        /// <summary>
        /// Umbruch für das Nutzen von ISupplyObject für die Filterung
        /// </summary>
        [Browsable(false)]
        public ISupplyObject InternalSupplyObject => InternalObject;

        /// <summary>
        /// Name
        /// </summary>
        [Browsable(true)]
        [DisplayName("Name")]
        public string Name
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject.SupplyName;
            }
        }

        /// <summary>
        /// Typ
        /// </summary>
        [Browsable(true)]
        [DisplayName("Typ")]
        public string Type
        {
            get
            {
                if (InternalObject is null) return string.Empty;
                return InternalObject._TypName;
            }
        }

        /// <summary>
        /// Station
        /// </summary>
        [Browsable(true)]
        [DisplayFormat(DataFormatString = "f3")]
        [DisplayName("Station")]
        public double Station
        {
            get
            {
                if (InternalObject is null) return double.NaN;
                // This shows the display value of _Station; equality elsewhere compares
                // StationValue, which is a different member.
                return InternalObject._Station.DisplayStationValue;
            }
        }

        /// <summary>
        /// Sichtbarkeit
        /// </summary>
        [Browsable(false)]
        public override bool IsVisible
        {
            get
            {
                if (InternalObject is null) return false;
                return InternalObject.IsVisible;
            }
        }

        public override IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            // An empty list instead of null keeps callers that enumerate check points working for
            // a missing part.
            if (InternalObject is null) return new List<InterfacePointBase>();
            return InternalObject.GetCheckPoints();
        }
    }
}
