/*
 * Keeps one shared list that pairs projects with the Windows user who added them, and lets each
 * pairing take part in the program's serialization. AddBenutzerzuordnung builds a pairing from a
 * project and the current user name and appends it to the list held by the _Instance singleton.
 */
using ralvelin;
using caldero;
using System;
using System.Collections.Generic;

namespace WelvaNix
{
    public class Projektverwaltung
    {
        public bool _IsNewFile;

        private static Projektverwaltung _instance;

        private bool isNewProject;

        public List<ProjektBenutzerzuordnung> _ProjektBenutzerZuordnungen = new List<ProjektBenutzerzuordnung>();
        #region properties
        public static Projektverwaltung _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new Projektverwaltung();
                return _instance;
            }
        }
        public bool _IsNewProject
        {
            get
            {
                return isNewProject;
            }
            set
            {
                isNewProject = value;
            }
        }
        #endregion

        public void AddBenutzerzuordnung(Projekt projekt)
        {
            ProjektBenutzerzuordnung pbz = new ProjektBenutzerzuordnung();
            pbz._Benutzer = Environment.UserName;
            pbz._Projekt = projekt;
            // No check for an existing pairing, so adding the same project twice as one user gives
            // two entries.
            _ProjektBenutzerZuordnungen.Add(pbz);
        }

        public class ProjektBenutzerzuordnung :  SerializationInterface
        {
            public Projekt _Projekt;
            public string _Benutzer;

            public ProjektBenutzerzuordnung()
            {

            }
            public ProjektBenutzerzuordnung(Projekt projekt, string benutzer)
            {
                _Projekt = projekt;
                _Benutzer = benutzer;
            }
            public void DefineSerializationData(SerializationCallback cb)
            { 
                // The version is marked as handled before any field; the project then goes first
                // and the user name second, each field taking the value the callback returns.
                cb.SetVersionHandled();

                _Projekt = (Projekt)cb.AddObject(_Projekt);

                _Benutzer = cb.AddString(_Benutzer);
            }
        }
    }
}
