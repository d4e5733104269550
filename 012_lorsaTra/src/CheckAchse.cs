using System.Collections.Generic;
using quanoRel.QP;
using static AchsManager.Data;

namespace lorsaTra
{
    /// <summary>
    /// The export selection of one axis in the LandXML export: the checked stations, horizons,
    /// points of the selected horizon and gradients. Each grid row owns one.
    /// </summary>
    public class CheckAchse
    {
        public Querprofil.Achse _Achse;
        public List<CheckStation> _Stationen = new List<CheckStation>();
        public List<CheckHorizont> _Horizonte = new List<CheckHorizont>();
        public CheckHorizont _SelectedHorizont;
        public List<AxisGradient> _Gradienten = new List<AxisGradient>();

        /// <summary>
        /// The checked entry of the station, or null when the station is not checked.
        /// </summary>
        public CheckStation getStation(double station)
        {
            foreach (CheckStation chk in _Stationen)
            {
                if (chk._Station != null && chk._Station._Station == station)
                {
                    return chk;
                }
            }
            return null;
        }

        /// <summary>
        /// The checked entry of the horizon with this KZ, or null when it is not checked.
        /// </summary>
        public CheckHorizont getHorizont(int kz)
        {
            foreach (CheckHorizont chk in _Horizonte)
            {
                if (chk._Horizont != null && chk._Horizont._KZ == kz)
                {
                    return chk;
                }
            }
            return null;
        }

        public class CheckStation
        {
            public Querprofil.Station _Station;
        }

        public class CheckHorizont
        {
            public Querprofil.Horizont _Horizont;
            public List<CheckPunkt> _CheckPunkte = new List<CheckPunkt>();

            /// <summary>
            /// Points are merged by name: a point whose name is already checked is not added again.
            /// </summary>
            public void addCheckPunkt(Querprofil.Punkt punkt)
            {
                foreach (CheckPunkt chk in _CheckPunkte)
                {
                    if (chk._Punkt._Bezeichnung == punkt._Bezeichnung)
                    {
                        return;
                    }
                }
                _CheckPunkte.Add(new CheckPunkt { _Punkt = punkt, _Checked = true });
            }

            public bool removeCheckedPunkt(CheckPunkt punkt)
            {
                return _CheckPunkte.RemoveAll(chk => chk._Punkt._Bezeichnung == punkt._Punkt._Bezeichnung) > 0;
            }
        }

        public class CheckPunkt
        {
            public Querprofil.Punkt _Punkt;
            public bool _Checked;
        }
    }
}
