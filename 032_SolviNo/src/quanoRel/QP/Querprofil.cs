/*
 * Holds a profile as axes containing stations, stations containing the horizons allocated to them,
 * and horizons containing points, plus a flat list of all known horizons. The most recently
 * constructed Querprofil is kept in a static field. Station.AddHorizont reads that instance's
 * _AlleHorizonte to fill in names and colours, so that list must be filled before horizons are
 * added to stations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace quanoRel.QP
{
	public class Querprofil
	{
		private static Querprofil _instance;

		public List<Achse> _Achsen = new List<Achse>();
		public List<Horizont> _AlleHorizonte = new List<Horizont>();

		public Querprofil()
		{
			_instance = this;
		}

		public void Clear()
			{
			// New lists are assigned instead of clearing the old ones, so lists already handed out
			// keep their contents.
			_Achsen = new List<Achse>();
			_AlleHorizonte = new List<Horizont>();
			}


		public Achse getAchseByID(string ID)
		{
			// Looks first for an axis whose _ID, as a string, equals ID. Only if none matches does
			// it take the first axis whose name starts with the two characters of ID; for example,
			// ID "A1" matches the name "A1 x". An ID of any other length can never match in the
			// second pass.
			foreach (Achse achse in _Achsen)
			{
				if (achse._ID.ToString() == ID)
				{
					return achse;
				}
			}

			foreach (Achse achse in _Achsen)
			{
				if (achse._Name.Length >= 2 && achse._Name.Substring(0, 2) == ID)
				{
					return achse;
				}
			}

			return null;
		}
		#region Subklassen

		public class Achse
		{
			public int _ID;
			public string _Name = "";
			public string _Beschreibung = "";
			public List<Station> _Stationen = new List<Station>();

			public Achse()
			{
			}

			public Station AddStation(Station newStation)
			{
				// Station values are compared with exact double equality; on a match the existing
				// station is returned and the new one is not added.
				for (int i = 0; i < _Stationen.Count; i++)
				{
					if (_Stationen[i]._Station == newStation._Station)
					{
						return _Stationen[i];
					}
				}
				_Stationen.Add(newStation);
				return newStation;
			}

			public override string ToString()
			{
				return _Name;
			}

		}

		public class Station
		{
			public double _Station;
			public bool _Checked;
			public List<Horizont> _AllocatedHorizonte = new List<Horizont>();

			public Station()
			{
			}

			public Horizont AddHorizont(Horizont newHorizont)
			{
				// Copies colour and name from the first horizon with the same _KZ in the current
				// instance's _AlleHorizonte; without a match the defaults remain. It throws if no
				// Querprofil has been constructed yet. The horizon is appended even when one with
				// this _KZ is already allocated, and the return value is always null.
				for (int hi = 0; hi < Querprofil._instance._AlleHorizonte.Count; hi++)
				{
					if (Querprofil._instance._AlleHorizonte[hi]._KZ == newHorizont._KZ)
					{
						newHorizont._Color = Querprofil._instance._AlleHorizonte[hi]._Color;
						newHorizont._Name = Querprofil._instance._AlleHorizonte[hi]._Name;
						break;
					}
				}

				_AllocatedHorizonte.Add(newHorizont);
				return null;
			}

			public Horizont getHorizont(int KZ)
			{
				// Returns the first allocated horizon with this _KZ, or null when there is none.
				for (int i = 0; i < _AllocatedHorizonte.Count; i++)
				{
					if (_AllocatedHorizonte[i]._KZ == KZ)
					{
						return _AllocatedHorizonte[i];
					}
				}
				return null;
			}

			public override string ToString()
			{
				return _Station.ToString();
			}

			public static int CompareByStationName(Station a, Station b)
			{
				return a._Station.CompareTo(b._Station);
			}

			public static int CompareByStationNameDesc(Station a, Station b)
			{
				return b._Station.CompareTo(a._Station);
			}
		}

		public class Horizont
		{
			public int _KZ;
			public bool _Checked;
			public string _Name = "";
			public Color _Color = Color.Black;
			public List<Punkt> _Punkte = new List<Punkt>();
			public bool _Visible = true;

			public Horizont()
			{
			}

			public override string ToString()
			{
				return _KZ.ToString() + " " + _Name;
			}

			public static int CompareByHorizontnName(Horizont a, Horizont b)
			{
				return a._KZ.CompareTo(b._KZ);
			}

		}

		public class Punkt
		{
			public int _Nummer;
			public Horizont _Horizont;
			public double _Y;
			public double _Z;
			public bool _Checked;
			public string _Bezeichnung = "";

			public Punkt()
			{
			}

			public override string ToString()
			{
				return _Bezeichnung.ToString();
			}
		}

		#endregion
	}
}
