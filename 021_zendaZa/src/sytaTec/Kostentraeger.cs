using selneVo;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace sytaTec
{
    public class Kostentraeger : SerializationInterface
    {
        /// <summary>
        /// Implementierung Singlton
        /// </summary>
        private static Kostentraeger _instance;

        /// <summary>
        /// Liste der Basiselemente, beinaltet Kostenträger und Kostenträgergruppen
        /// </summary>
        public List<Basis> _KostentraegerBasis = new List<Basis>();

        /// <summary>
        /// Contructor
        /// </summary>
        public Kostentraeger() { }

        /// <summary>
        /// Definition der Serialisierung
        /// </summary>
        /// <param name="cb"></param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The list holds both carriers and groups, so it is stored as a generic object list to
            // keep the concrete type of each entry.
            cb.SetVersionHandled();

            cb.AddGenericObjectList(_KostentraegerBasis);
        }

        /// <summary>
        /// Singelton der Klasse Kostenträger
        /// </summary>
        public static Kostentraeger _Instance 
        { 
            get 
            {
                // The instance is created lazily on first access; the setter allows a loaded
                // instance to replace it, after which all callers see the new list.
                if (_instance == null)
                    _instance = new Kostentraeger();

                return _instance;
            } 
            set => _instance = value; 
        }

        /// <summary>
        /// Zur Anzeige in UI, Zeigt die Items der Kostenträgerliste an
        /// und zusätzlich ein Leerzeile am Anfang
        /// </summary>
        public List<Basis> _KostentraegerBasisDisplay {
            get
            {
                // A new list is built on each read, so the blank entry never enters the shared
                // list and changes to this list do not reach it.
                List<Basis> basislist = new List<Basis>();
                // The blank entry is created afresh on each read, so it has a different id every
                // time it is read and cannot be matched by reference between reads.
                Basis Emptyitem = new Basis();
                Emptyitem.IsEmptyItem = true;
                Emptyitem.Name = "(Leer)";
                basislist.Add(Emptyitem);
                foreach (var item in _KostentraegerBasis)
                {
                    basislist.Add(item);
                }
                return basislist;
            }
        }

        /// <summary>
        /// Kostenträger und Gruppen Vorhanden?
        /// </summary>
        /// <returns></returns>
        public bool HasItems()
        {
            if (_KostentraegerBasis.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Findet Kostenträger oder Gruppe anhand des Namens
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public Basis FindBasis(string Name)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                // Names are compared with ordinal string equality; with duplicate names the first
                // item in list order wins.
                if (basis.Name == Name)
                    return basis;
            }
            return null;
        }

        /// <summary>
        /// Findet Kostenträger oder Gruppe anhand der ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Basis FindBasis(Guid id)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                if (basis.ID == id)
                    return basis;
            }
            // Unlike the other finders this returns a new, unlisted Basis instead of null when
            // nothing matches; callers get an item with an empty name and a freshly generated id
            // on first read.
            return new Basis();
        }

        /// <summary>
        /// Findet Kostenträger anhand des Namens
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public Traeger FindKostentraeger(string Name)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                // The exact type is compared, so only Traeger items match, not groups or further
                // subclasses.
                if (basis.GetType() == typeof(Traeger))
                {
                    if (basis.Name == Name)
                        return (Traeger)basis;
                }
            }
            return null;
        }

        /// <summary>
        /// Findet Kostenträger anhand der ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Traeger FindKostentraeger(Guid id)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                if (basis.GetType() == typeof(Traeger))
                {
                    if (basis.ID == id)
                        return (Traeger)basis;
                }
            }
            return null;
        }

        /// <summary>
        /// Entfernt einen Kostenträger und löscht ihn aus den Gruppen
        /// </summary>
        /// <param name="Kostentraeger"></param>
        public void RemoveKostentraeger(Traeger Kostentraeger)
        {
            // The carrier is removed from the shared list before the groups are cleaned, and a
            // carrier not in the list is still removed from all groups.
            if(_KostentraegerBasis.Contains(Kostentraeger))
                _KostentraegerBasis.Remove(Kostentraeger);
            foreach (var item in _KostentraegerBasis)
            {
                if(item.GetType() == typeof(Gruppe))
                {
                    Gruppe gruppe = (Gruppe)item;
                    // The loop runs backwards so that RemoveAt does not shift the entries still to
                    // be checked; every assignment to this carrier in every group is removed.
                    for (int i = gruppe._Zuweisungen.Count - 1; i > -1; i--)
                    {
                        if (gruppe._Zuweisungen[i]._Traeger == Kostentraeger)
                            gruppe._Zuweisungen.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Findet Kostenträgergruppe anhand des Namens
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public Gruppe FindKostentraegergruppe(string Name)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                if (basis.GetType() == typeof(Gruppe))
                {
                    if (basis.Name == Name)
                        return (Gruppe)basis;
                }
            }
            return null;
        }

        /// <summary>
        /// Findet Kostenträgergruppe anhand der ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Gruppe FindKostentraegergruppe(Guid id)
        {
            foreach (Basis basis in _KostentraegerBasis)
            {
                if (basis.GetType() == typeof(Gruppe))
                {
                    if (basis.ID == id)
                        return (Gruppe)basis;
                }
            }
            return null;
        }

        /// <summary>
        /// Zuweisung einen Kostenträgers auf eine Grupe mit prozentuale Verteilung
        /// </summary>
        public class Zuweisung : SerializationInterface
        {
            /// <summary>
            /// Kostenträger
            /// </summary>
            public Traeger _Traeger;

            /// <summary>
            /// Verteilung in Prozent
            /// </summary>
            public int _Prozent;

            /// <summary>
            /// ID des Kostenträgers
            /// </summary>
            public Guid _tragerID;

            /// <summary>
            /// ID der Gruppe
            /// </summary>
            public Guid _gruppenID;

            /// <summary>
            /// Contructor
            /// </summary>
            public Zuweisung() { }

            /// <summary>
            /// Definition der Serialisierung
            /// </summary>
            /// <param name="cb"></param>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                
                // Both the carrier object and its id are stored, so an assignment keeps its
                // carrier reference on load as well as the id.
                _Traeger = cb.AddObjectNullable(_Traeger);
                _tragerID = cb.AddGUID(_tragerID);
                _gruppenID = cb.AddGUID(_gruppenID);
                _Prozent = cb.AddInt(_Prozent);
            }

        }

        /// <summary>
        /// Anzeige der Elemente in der Combobox
        /// </summary>
        public class TypeConverter : BaseComboboxTypeConverter
        {
            /// <summary>
            /// Contructor
            /// </summary>
            public TypeConverter()
            {
            }

            /// <summary>
            /// Gibt eine Liste mit allen Elementen in der Combobox
            /// </summary>
            /// <returns></returns>
            protected override List<object> GetValues()
            {
                // The combobox gets the shared list without the blank entry, unlike the display
                // property above.
                return Kostentraeger._Instance._KostentraegerBasis.OfType<object>().ToList();
            }
        }

        /// <summary>
        /// Basisklasse für Kostenträger und Gruppen
        /// </summary>
        public class Basis : SerializationInterface, solsaBex.IBillingCriteria
        {

            /// <summary>
            /// Name der Kostenträgergruppe / Kostenträger
            /// </summary>
            private string _name = string.Empty;
            public string Name { get => _name; set => _name = value; }

            /// <summary>
            /// Farbe zur Anzeie im Netz
            /// </summary>
            private System.Drawing.Color _farbe;
            public System.Drawing.Color Farbe { get => _farbe; set => _farbe = value; }


            /// <summary>
            /// ID des Items
            /// </summary>
            private Guid _id = Guid.Empty;
            public Guid ID
            {
                get
                {
                    // The id is created on first read, so a fresh item gets a new Guid the first
                    // time anything asks for it, including serialization on save.
                    if (_id == default)
                        _id = Guid.NewGuid();
                    return _id;
                }
                set => _id = value;
            }

            /// <summary>
            /// Erstellt intern ein "Leeres" Item
            /// </summary>
            private bool _isEmptyItem = false;
            public bool IsEmptyItem { get => _isEmptyItem; set => _isEmptyItem = value; }

            /// <summary>
            /// The blank display entry always reports Guid.Empty here, so a selection of "(Leer)"
            /// can be told apart from a real carrier or group by its id.
            /// </summary>
            public Guid _IDSelected { get
                {
                    if (_isEmptyItem)
                       return Guid.Empty;
                    else
                        return ID;
                }
            }

            /// <summary>
            /// Contructor
            /// </summary>
            public Basis() { }


            /// <summary>
            /// Definition der Serialisierung
            /// </summary>
            /// <param name="cb"></param>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                // The name, colour and id are written in this fixed order; changing it breaks
                // reading of stored data.
                cb.AddString(ref _name);
                // The colour returned on load is assigned back to the field.
                _farbe = cb.AddColor(_farbe);
                ID = cb.AddGUID(ID);
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Klasse welche einen Kostenträger darstellt
        /// </summary>
        public class Traeger : Basis, SerializationInterface
        {
            /// <summary>
            /// Contructor
            /// </summary>
            /// <param name="Name"></param>
            /// <param name="Farbe"></param>
            public Traeger(string Name, Color Farbe)
            {
                this.Name = Name;
                this.Farbe = Farbe;
            }

            /// <summary>
            /// Contructor
            /// </summary>
            public Traeger() { }
            /// <summary>
            /// Definition der Serialisierung
            /// </summary>
            /// <param name="cb"></param>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                base.DefineSerializationData(cb);
            }
        }

        /// <summary>
        /// Klasse welche eine Kostenträgergruppe darstellt
        /// </summary>
        public class Gruppe : Basis, SerializationInterface
        {
            /// <summary>
            /// Liste der Zuweisungen der Kostenträger
            /// </summary>
            public List<Zuweisung> _Zuweisungen = new List<Zuweisung>();

            /// <summary>
            /// Contructor
            /// </summary>
            public Gruppe() { }

            /// <summary>
            /// Definition der Serialisierung
            /// </summary>
            /// <param name="cb"></param>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                // The assignments are written before the base fields, so loading must read them in
                // the same order.
                cb.AddGenericObjectList(_Zuweisungen);
                base.DefineSerializationData(cb);
            }

            /// <summary>
            /// Gibt den Restwert in Prozent für die Zuweisung zurück
            /// </summary>
            /// <returns></returns>
            public int getRestPercent()
            {
                int amountPercent = 0;
                foreach (var zuweisung in _Zuweisungen)
                {
                    amountPercent += zuweisung._Prozent;
                }
                // Example: assignments of 40 and 35 leave 25. The value is only below zero if
                // percentages were set past the limit through the setter or the public list.
                return 100 - amountPercent;
            }

            /// <summary>
            /// Gibt die Prozentuale Zuweisung zu einem Kostenträger wieder
            /// </summary>
            /// <param name="traeger"></param>
            /// <returns></returns>
            public int getPercentFromAllocatedKostentraeger(Traeger traeger)
            {
                // Returns the first matching assignment; 0 means either no assignment or one of
                // zero percent.
                foreach (var zuweisung in _Zuweisungen)
                {
                    if(zuweisung._Traeger == traeger)
                        return zuweisung._Prozent;
                }
                return 0;
            }

            /// <summary>
            /// Setzt den Wert der Zuweisung neu
            /// </summary>
            /// <param name="percent"></param>
            /// <param name="traeger"></param>
            public void setPercentToAllocatedKostentraeger(int percent, Traeger traeger)
            {
                // This sets every assignment of the given carrier and does not check the
                // remainder, so the group total can exceed 100 through this path.
                foreach (var zuweisung in _Zuweisungen)
                {
                    if (zuweisung._Traeger == traeger)
                        zuweisung._Prozent = percent;
                }
            }


            /// <summary>
            /// Gibt alle zugewiesenen Kostenträger wieder
            /// </summary>
            /// <returns></returns>
            public List<Traeger> getAllocatedTraeger()
            {
                List<Traeger> traegerList = new List<Traeger>();
                foreach (var zuweisung in _Zuweisungen)
                {
                    // Entries are copied in assignment order, and a carrier assigned twice appears
                    // twice.
                    traegerList.Add(zuweisung._Traeger);
                }
                
                return traegerList;
            }

            /// <summary>
            /// Fügt eine Zuweisung der Gruppe hinzu wenn
            /// der Restwert ausreicht
            /// </summary>
            /// <param name="traeger"></param>
            /// <param name="prozent"></param>
            public void Add(Traeger traeger, int prozent)
            {
               var zuweisung = new Zuweisung();
                zuweisung._Traeger = traeger;
                zuweisung._Prozent = prozent;
                // The assignment is only added when its percentage fits into the remainder, so the
                // sum stays at or below 100; a rejected call adds nothing and gives no signal.
                // Example: with 60 and 30 assigned, the remainder is 10, so adding 15 is dropped.
                if (prozent <= getRestPercent())
                    _Zuweisungen.Add(zuweisung);
            }

            /// <summary>
            /// Löscht eine Zuweisung aus der Gruppe
            /// </summary>
            /// <param name="traeger"></param>
            public void Remove(Traeger traeger)
            {
                foreach (var zuweisung in _Zuweisungen)
                {
                    // Equals is called on the stored carrier, so an assignment whose carrier is
                    // null throws here. Only the first match is removed, and the return right
                    // after Remove keeps the enumeration from continuing over the changed list.
                    if (zuweisung._Traeger.Equals(traeger))
                    {
                        var result = _Zuweisungen.Remove(zuweisung);
                        return;
                    }
                }

            }

            /// <summary>
            /// Löscht alle Zuweisungen
            /// </summary>
            public void RemoveAll()
            {
                _Zuweisungen.Clear();
            }
        }
    }
}
