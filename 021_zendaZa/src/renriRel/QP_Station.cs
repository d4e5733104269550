using System;
using System.Collections.Generic;
using caldero;

namespace renriRel
{
    /// <summary>
    /// Station of a cross-section plot; owns its list of layers, each of which owns its points.
    /// </summary>
    public class QP_Station: SerializationInterface
    {
        private int station_Id = 0;
        private String stationsname = "";
        private String stationsbemerkung = "";
        /// <summary>
        /// Starts empty; set() appends copied layers to it, so it is never cleared first.
        /// </summary>
        private List<QP_Horizont> horizontList = new List<QP_Horizont> {};  // Horizont_Id, Horizonttyp, Horizontname, Punktliste


        public QP_Station() { }

        public QP_Station(int id, String name, String bemerkung)
        {
            station_Id = id;
            stationsname = name; 
            stationsbemerkung = bemerkung;
        }
        

        //******************************************************
        // Properties

        #region "Properties"

            public int _Station_Id
            {
                get { return station_Id; }
                set { station_Id = value; }
            }


            public String _Stationsname
            {
                get { return stationsname; }
                set { stationsname = value; }
            }


            public String _Stationsbemerkung
            {
                get { return stationsbemerkung; }
                set { stationsbemerkung = value; }
            }


            public List<QP_Horizont> _HorizontList
            {
                get { return horizontList; }
                set { horizontList = value; }
            }

        #endregion


        //******************************************************
        /// <summary>
        /// Serialization / Deserialization der Station.
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Only the id and name are written; the remark and the layer list are not part of the
            // stored data.
            cb.HandleVersion(1);

            cb.AddInt(ref station_Id);
            cb.AddString(ref stationsname);
        }


        //******************************************************
        /// <summary>
        /// Override des Standard-ToString()-Methode damit Zahlen im ComboBox-Dropdown richtig sortiert werden. (Nicht sinnvoll für z.B. Horizontnamen.)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            double number;
            // Numeric names are formatted with three leading zeros so "7" shows as "007" and sorts
            // before "012" as text; other names pass through unchanged.
            if(Double.TryParse(stationsname, out number))
            {
                return String.Format(getPrintFormat(), number);
            }
            else
            {
                return stationsname;
            }
        }


        //******************************************************
        /// <summary>
        /// Gibt einen String mit dem C#-Format-Specifier zurück (drei Ziffern mit führenden Nullen).
        /// </summary>
        /// <returns></returns>
        public string getPrintFormat()
        {
            // Builds the pattern "{0:000}"; a value of 7.6 prints as "008" because the format
            // rounds.
            string format = new string('0', 3);
            return "{0:" + format + "}";
        }


        //**********************************************************
        /// <summary>
        /// Methode, um einen Horizont unter gegebenem Namen aus der HorizontList der Station zu erhalten.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public QP_Horizont getHorizontByName(string name)
        {
            // Returns the first layer with an exactly matching name; duplicates after it are never
            // found, and no match gives null.
            foreach(QP_Horizont h in horizontList)
            {
                if(h._Horizontname == name)
                {
                    return h;
                } 
            }

            return null;
        }


        //**********************************************************
        /// <summary>
        /// Methode erstellt eine echte Kopie der Station.
        /// </summary>
        /// <returns></returns>
        public QP_Station createCopy()
        {
            // The constructor copies id, name and remark; set() then adds copies of every layer
            // and point, so the copy shares no list with this station.
            QP_Station copiedStation = new QP_Station(_Station_Id, _Stationsname, _Stationsbemerkung);
            copiedStation.set(this);
            return copiedStation;
        }


        //**********************************************************
        /// <summary>
        /// Methode, um die Inhalte der horizontList mittels createCopy() von other zu kopieren.
        /// </summary>
        /// <param name="other"></param>
        public void set(QP_Station other)
        {
            // Appends to the existing list; calling this on a station that already holds layers
            // keeps them and adds the copies.
            foreach(QP_Horizont other_horizont in other._HorizontList)
            {
                QP_Horizont copiedHorizont = other_horizont.createCopy();
                horizontList.Add(copiedHorizont);
            }
        }

    }
}
