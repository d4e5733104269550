/*
 * Keeps a list of Achse objects with unique names behind a lazily created shared instance, which
 * callers may also replace through the setter.
 */
using System;
using System.Collections.Generic;

namespace velriZa
{
    public class Achsen
    {
        private static Achsen _instance;
        public List<Achse> _ListAchsen = new List<Achse>();

        public Achsen()
        {
        }
        

        public static Achsen _Instance
        {
            get
            {
                // The instance is created on first read, so after it is set to null the next read
                // gives a fresh, empty list.
                if (_instance == null)
                {
                    _instance = new Achsen();
                }

                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        public void Clear()
        { 
            _ListAchsen.Clear(); 
        }

        /// <summary>
        /// Always builds the new Achse and hands it out through newAchse, but adds it only if no
        /// listed axis has the same Name. On a duplicate it returns false, and that object is not
        /// in the list. ID is not checked.
        /// </summary>
        public Boolean addAchse(String ID, String Name, String Beschreibung, Double StartStation, out Achse newAchse)
        {
            newAchse = new Achse();
            newAchse._ID = ID;
            newAchse._Name = Name;
            newAchse._Beschreibung = Beschreibung;
            newAchse._StartStation = StartStation;
            
            if (!ContainsAchse(Name))
            {
                _ListAchsen.Add(newAchse);
                return true;
            }
            return false;
        }

        /// <summary>
        /// This is a linear scan with case-sensitive ordinal equality, so "A1" and "a1" count as
        /// different names.
        /// </summary>
        public Boolean ContainsAchse(String Name)
        {
            foreach (Achse thisAchse in _ListAchsen)
            {
                if (thisAchse._Name == Name) { return true; }
            }

            return false;
        }
    }
}
