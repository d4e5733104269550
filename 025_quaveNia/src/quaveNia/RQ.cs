/*
 * Keeps one shared RQ object that maps display strings to enum values and tracks which
 * cross-profile station is active. Each lookup table is built on its first read and then cached in
 * a private field, so every later caller gets the same Dictionary instance. Station members hold
 * no list of their own and pass through to dynamicCrossProfile._Instance. The active station is
 * the one local piece of station state, and every assignment to it is also pushed as text to the
 * main form's navigation control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TallaZo;

namespace quaveNia
{
    public class RQ
    {
        /// <summary>
        /// Backing field for _Instance; it stays null until the getter first runs.
        /// </summary>
        static RQ instance;


        private Dictionary<string, GARVOTOR_profilePointConstrType> _dictKonstruktionstypen;

        private Dictionary<string, conditionOperator> _dictOperationstypen;

        private Dictionary<string, GARVOTOR_profileUnit> _dictEinheiten;

        private Dictionary<string, valType> _dictValTypes;

        private Dictionary<string, GARVOTOR_profileSide> _dictSides;

        private Dictionary<string, conditionType> _dictBedingungstypen;

        private Dictionary<string, valPairType> _dictVariablenArten;

        private Dictionary<string, varUnit> _dictVariablenEinheit;

        private Dictionary<string, displacementType> _dictVariablenVerziehung;


        private double _aktiveStation;
        public double _tempOldActiveStation;


        public bool _3DStationenActive = false;

        /// <summary>
        /// The constructor has no access modifier, so it defaults to private and the only way to
        /// get an object is through _Instance.
        /// </summary>
        RQ()
        {
        }

        /// <summary>
        /// Creates the object on first access and returns that same object on every later access,
        /// so all callers share the cached tables and the active station.
        /// </summary>
        public static RQ _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RQ();
                }

                return instance;
            }
        }


        #region dictionaries erstellen
        /// <summary>
        /// Builds 31 entries: the empty string maps to None and 30 keys from m.r map to the
        /// construction types. Dictionary.Add throws ArgumentException on a duplicate key, so every
        /// key must be distinct. Because the field is only set inside the null check, the table is
        /// filled once. Later edits made through the returned reference persist for all callers.
        /// </summary>
        public Dictionary<string, GARVOTOR_profilePointConstrType> _DictKonstruktionstypen
        {
            get
            {
                if (_dictKonstruktionstypen == null)
                {
                    _dictKonstruktionstypen = new Dictionary<string, GARVOTOR_profilePointConstrType>();

                    // The empty key lets a blank selection resolve to None through the indexer
                    // instead of throwing KeyNotFoundException.
                    _dictKonstruktionstypen.Add("", GARVOTOR_profilePointConstrType.None);
                    _dictKonstruktionstypen.Add(m.r(9722), GARVOTOR_profilePointConstrType.Absolut);
                    _dictKonstruktionstypen.Add(m.r(9737), GARVOTOR_profilePointConstrType.Bankett);
                    _dictKonstruktionstypen.Add(m.r(9752), GARVOTOR_profilePointConstrType.Böschung);
                    _dictKonstruktionstypen.Add(m.r(9769), GARVOTOR_profilePointConstrType.BöschungRASQ);
                    _dictKonstruktionstypen.Add(m.r(9796), GARVOTOR_profilePointConstrType.Graben);
                    _dictKonstruktionstypen.Add(m.r(9809), GARVOTOR_profilePointConstrType.Linie3D);
                    _dictKonstruktionstypen.Add(m.r(9826), GARVOTOR_profilePointConstrType.Lot_auf_Horizont);
                    _dictKonstruktionstypen.Add(m.r(9859), GARVOTOR_profilePointConstrType.Mulde);
                    _dictKonstruktionstypen.Add(m.r(9870), GARVOTOR_profilePointConstrType.ParalleleDicke);
                    _dictKonstruktionstypen.Add(m.r(9901), GARVOTOR_profilePointConstrType.ParalleleDZ);
                    _dictKonstruktionstypen.Add(m.r(9934), GARVOTOR_profilePointConstrType.Planumsknick);
                    _dictKonstruktionstypen.Add(m.r(9959), GARVOTOR_profilePointConstrType.Polar);
                    _dictKonstruktionstypen.Add(m.r(9970), GARVOTOR_profilePointConstrType.Polar3D);
                    _dictKonstruktionstypen.Add(m.r(9987), GARVOTOR_profilePointConstrType.PolarAbsoluthöhe);
                    _dictKonstruktionstypen.Add(m.r(10022), GARVOTOR_profilePointConstrType.PolarAchsabstand);
                    _dictKonstruktionstypen.Add(m.r(10073), GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut);
                    _dictKonstruktionstypen.Add(m.r(10124), GARVOTOR_profilePointConstrType.PolarHorizontschnitt);
                    _dictKonstruktionstypen.Add(m.r(10167), GARVOTOR_profilePointConstrType.PolarLinienschnitt);
                    _dictKonstruktionstypen.Add(m.r(10206), GARVOTOR_profilePointConstrType.PolarRelativhöhe);
                    _dictKonstruktionstypen.Add(m.r(10241), GARVOTOR_profilePointConstrType.Rechtwinklig);
                    _dictKonstruktionstypen.Add(m.r(10266), GARVOTOR_profilePointConstrType.Referenz);
                    _dictKonstruktionstypen.Add(m.r(10283), GARVOTOR_profilePointConstrType.Relativ);
                    _dictKonstruktionstypen.Add(m.r(10298), GARVOTOR_profilePointConstrType.SP_2_Neigungen);
                    _dictKonstruktionstypen.Add(m.r(10327), GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte);
                    _dictKonstruktionstypen.Add(m.r(10370), GARVOTOR_profilePointConstrType.SP_Neigung_polar);
                    _dictKonstruktionstypen.Add(m.r(10403), GARVOTOR_profilePointConstrType.Verlängern);
                    _dictKonstruktionstypen.Add(m.r(10424), GARVOTOR_profilePointConstrType.Verlängern_Achsabstand);
                    _dictKonstruktionstypen.Add(m.r(10469), GARVOTOR_profilePointConstrType.Verlängern_bis_HZ);
                    _dictKonstruktionstypen.Add(m.r(10504), GARVOTOR_profilePointConstrType.Verlängern_bis_Linie);
                    _dictKonstruktionstypen.Add(m.r(10545), GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt);

                }
                return _dictKonstruktionstypen;
            }
        }

        /// <summary>
        /// Six comparison operators, keyed by text. This table has no empty-string entry, so
        /// indexing it with "" throws KeyNotFoundException, whereas TryGetValue returns false.
        /// </summary>
        public Dictionary<string, conditionOperator> _DictOperationstypen
        {
            get
            {
                if (_dictOperationstypen == null)
                {
                    _dictOperationstypen = new Dictionary<string, conditionOperator>();

                    _dictOperationstypen.Add(m.r(10586), conditionOperator.gleich);
                    _dictOperationstypen.Add(m.r(10599), conditionOperator.groesser);
                    _dictOperationstypen.Add(m.r(10612), conditionOperator.groesserGleich);
                    _dictOperationstypen.Add(m.r(10639), conditionOperator.kleiner);
                    _dictOperationstypen.Add(m.r(10654), conditionOperator.kleinerGleich);
                    _dictOperationstypen.Add(m.r(10683), conditionOperator.ungleich);
                }

                return _dictOperationstypen;
            }
        }

        /// <summary>
        /// Three entries: the empty string maps to keine, and two keys map to links and rechts.
        /// This matches the empty-key pattern of _DictKonstruktionstypen and _DictEinheiten.
        /// </summary>
        public Dictionary<string, GARVOTOR_profileSide> _DictSides
        {

            get
            {
                if (_dictSides == null)
                {
                    _dictSides = new Dictionary<string, GARVOTOR_profileSide>();
                    _dictSides.Add("", GARVOTOR_profileSide.keine);
                    _dictSides.Add(m.r(11008), GARVOTOR_profileSide.links);
                    _dictSides.Add(m.r(11019), GARVOTOR_profileSide.rechts);

                }
                return _dictSides;

            }
        }

        /// <summary>
        /// The property name is spelled differently from its backing field _dictBedingungstypen, so
        /// callers must use _DictBedingungsstypen as written. It holds six condition types and no
        /// empty-string entry.
        /// </summary>
        public Dictionary<string, conditionType> _DictBedingungsstypen
        {
            get
            {
                if (_dictBedingungstypen == null)
                {
                    _dictBedingungstypen = new Dictionary<string, conditionType>();

                    _dictBedingungstypen.Add(m.r(10700), conditionType.pointPointHorDist);
                    _dictBedingungstypen.Add(m.r(10753), conditionType.pointPointVertDist);
                    _dictBedingungstypen.Add(m.r(10806), conditionType.pointPointSlope);
                    _dictBedingungstypen.Add(m.r(10849), conditionType.pointHorizonVertDist);
                    _dictBedingungstypen.Add(m.r(10908), conditionType.variableValue);
                    _dictBedingungstypen.Add(m.r(10935), conditionType.variableVariable);
                }

                return _dictBedingungstypen;
            }
        }

        /// <summary>
        /// Five entries, with the empty string mapping to leer. The keys 10970 and 10977 are reused
        /// in _DictVariablenEinheit.
        /// </summary>
        public Dictionary<string, GARVOTOR_profileUnit> _DictEinheiten
        {

            get
            {
                if (_dictEinheiten == null)
                {
                    _dictEinheiten = new Dictionary<string, GARVOTOR_profileUnit>();
                    _dictEinheiten.Add("", GARVOTOR_profileUnit.leer);
                    _dictEinheiten.Add(m.r(10970), GARVOTOR_profileUnit.einsZuN);
                    _dictEinheiten.Add(m.r(10977), GARVOTOR_profileUnit.Gon);
                    _dictEinheiten.Add(m.r(10984), GARVOTOR_profileUnit.Grad);
                    _dictEinheiten.Add(m.r(10993), GARVOTOR_profileUnit.Prozent);
                }
                return _dictEinheiten;

            }
        }


        /// <summary>
        /// Five variable kinds, built once on first read. Like the other tables, it is keyed by
        /// text, so turning an enum value back into its text means searching the values.
        /// </summary>
        public Dictionary<string, valPairType> _DictVariablenArten
        {

            get
            {
                if (_dictVariablenArten == null)
                {
                    _dictVariablenArten = new Dictionary<string, valPairType>();
                    _dictVariablenArten.Add(m.r(11032), valPairType.higth);
                    _dictVariablenArten.Add(m.r(11059), valPairType.higthDiff);
                    _dictVariablenArten.Add(m.r(11088), valPairType.slope);
                    _dictVariablenArten.Add(m.r(11121), valPairType.trackSlope);
                    _dictVariablenArten.Add(m.r(11144), valPairType.width);

                }

                return _dictVariablenArten;
            }
        }


        /// <summary>
        /// Six variable units, with no empty-string entry.
        /// </summary>
        public Dictionary<string, varUnit> _DictVariablenEinheit
        {

            get
            {
                if (_dictVariablenEinheit == null)
                {
                    _dictVariablenEinheit = new Dictionary<string, varUnit>();
                    // The keys 10970 and 10977 are shared with _DictEinheiten, so the same display
                    // text maps to a varUnit here and to a GARVOTOR_profileUnit there. The degree
                    // entry uses a different key (11157) than the one in _DictEinheiten (10984).
                    _dictVariablenEinheit.Add(m.r(10970), varUnit.einsZuN);
                    _dictVariablenEinheit.Add(m.r(10977), varUnit.gon);
                    _dictVariablenEinheit.Add(m.r(11157), varUnit.grad);
                    _dictVariablenEinheit.Add(m.r(11166), varUnit.m);
                    _dictVariablenEinheit.Add(m.r(11169), varUnit.mNN);
                    _dictVariablenEinheit.Add(m.r(11178), varUnit.proz);
                }

                return _dictVariablenEinheit;
            }
        }


        /// <summary>
        /// Two displacement modes, linear and rounded. A key that is not among these two makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, displacementType> _DictVariablenVerziehung
        {

            get
            {
                if (_dictVariablenVerziehung == null)
                {
                    _dictVariablenVerziehung = new Dictionary<string, displacementType>();
                    _dictVariablenVerziehung.Add(m.r(11181), displacementType.linear);
                    _dictVariablenVerziehung.Add(m.r(11194), displacementType.rounded);
                }

                return _dictVariablenVerziehung;
            }
        }


        /// <summary>
        /// Three value types, built once and cached in _dictValTypes.
        /// </summary>
        public Dictionary<string, valType> _DictVariableTypes
        {

            get
            {
                if (_dictValTypes == null)
                {
                    _dictValTypes = new Dictionary<string, valType>();
                    _dictValTypes.Add(m.r(11217), valType.trackWidth);
                    _dictValTypes.Add(m.r(11236), valType.valPair);
                    _dictValTypes.Add(m.r(11255), valType.refPoint);
                }

                return _dictValTypes;
            }
        }
        #endregion

        #region stationen

        /// <summary>
        /// Has no storage of its own. Getting and setting go straight to
        /// dynamicCrossProfile._Instance._StationenList, so assigning here replaces the list that
        /// everything reading it through dynamicCrossProfile sees.
        /// </summary>
        public List<profileStation> _ActiveStationenList
        {
            get
            {
                return dynamicCrossProfile._Instance._StationenList;
            }

            set
            {
                dynamicCrossProfile._Instance._StationenList = value;
            }
        }


        /// <summary>
        /// The station value is stored locally, not in dynamicCrossProfile. _NaechsteStation and
        /// _VorherigeStation read it as their reference point.
        /// </summary>
        public double _AktiveStation
        {
            get
            {
                return _aktiveStation;
            }

            set
            {

                // The field is written before the UI call, so the stored value is already updated
                // even if the following UI call throws.
                _aktiveStation = value;

                // Sends the value as text on every set, including a set to the unchanged value.
                // double.ToString() uses the current culture, so the decimal separator shown
                // follows the system settings. This line needs
                // MainForm._Instance.currentControlNavigation to be reachable when the setter
                // runs.
                MainForm._Instance.currentControlNavigation.setEditStationText(_aktiveStation.ToString());

            }
        }
        /// <summary>
        /// Asks dynamicCrossProfile for the station after the current _AktiveStation. Any exception
        /// from that lookup is swallowed and turned into null, so callers cannot tell a missing
        /// next station apart from a failed lookup and must handle null.
        /// </summary>
        public profileStation _NaechsteStation
        {
            get
            {
                try
                {
                    return dynamicCrossProfile._Instance.getNextStation(_AktiveStation);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Mirrors _NaechsteStation in the other direction. It also catches every exception and
        /// returns null instead.
        /// </summary>
        public profileStation _VorherigeStation
        {
            get
            {
                try
                {
                    return dynamicCrossProfile._Instance.getPreviousStation(_AktiveStation);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike the next/previous properties, this has no try/catch, so any exception from
        /// getFirstStation reaches the caller unchanged.
        /// </summary>
        public profileStation _ErsteStation
        {
            get
            {
                return dynamicCrossProfile._Instance.getFirstStation();
            }
        }

        /// <summary>
        /// Also has no try/catch, so exceptions from getLastStation propagate. The same null
        /// handling used for _NaechsteStation cannot be assumed to cover failures here.
        /// </summary>
        public profileStation _LetzteStation
        {
            get
            {
                return dynamicCrossProfile._Instance.getLastStation();
            }
        }
        #endregion
    }
}
