/*
 * A named partial work item with a value per unit, a base value and a type. It is serialized in
 * one of two layouts chosen by the stored version.
 */
using System;

using caldero;
using System.Xml.Serialization;

namespace solvino
{
    public class Teilleistung : SerializationInterface
    {
        public String _Name = "";

        /// <summary>
        /// Der Wert der Teilleistung bezogen auf _Einheit;
        /// </summary>
        public double _Wert = 0;

        /// <summary>
        /// Wertung falls der Teilleistungstyp Wertung ist. wird in einem Projekt gespeichert. kann zb auf 50% gesetzt werden
        /// </summary>
        public TeilleistungsTypen TeilleistungsTyp = TeilleistungsTypen.IstWertung;

        public Einheiten.Einheit _Einheit = Einheiten.Einheit.keine;

        public double _BasisWert = 1;

        private string id = "";

        /// <summary>
        /// An empty ID is replaced by a new GUID on first read. DefineSerializationData does not
        /// write the ID, so a loaded item gets a fresh GUID.
        /// </summary>
        public string _ID
        {
            get
            {
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                }
                return id;
            }
            set { id = value; }
        }

        public Teilleistung() { }
        public Teilleistung(String Name, double Wert, Einheiten.Einheit Einheit)
        {
            _Name = Name;
            _Wert = Wert;
            _Einheit = Einheit;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 1 data has no _BasisWert or TeilleistungsTyp, so reading it leaves those at
            // their defaults of 1 and IstWertung. The fields must be added in the same order they
            // were stored.
            if (cb.SerializationVersion == 2)
            {
                _Name = cb.AddString(_Name);
                _Einheit = (Einheiten.Einheit)cb.AddEnum((int)_Einheit);
                _Wert = cb.AddDouble(_Wert);
                _BasisWert = cb.AddDouble(_BasisWert);
                TeilleistungsTyp = (TeilleistungsTypen)cb.AddEnum((int)TeilleistungsTyp);
            }
            else
            {
                _Name = cb.AddString(_Name);
                _Einheit = (Einheiten.Einheit)cb.AddEnum((int)_Einheit);
                _Wert = cb.AddDouble(_Wert);
            }
        }

    }
}
