/*
 * Models axes, each with an id, a name and a set of stations, plus a plain holder for a list of
 * axes. Only an axis's id and name go through DefineSerializationData; its stations do not.
 * createCopy builds a new axis from id and name and then deep-copies the stations, chaining down
 * to each station's own createCopy.
 */
using caldero;
using System.Collections.Generic;
namespace renriRel
{
    public class QP_Achsen
    {

        // Variables
        private List<QP_Achse> achsList = new List<QP_Achse>();


        public QP_Achsen() : base()
        {
        }

        // Set- und Get-Methoden
        public List<QP_Achse> _AchsList
        {
            get
            {
                return achsList;
            }
            set
            {
                achsList = value;
            }
        }
    }

    public class QP_Achse : SerializationInterface
    {

        // Variables
        private int achse_Id;

        /// <summary>
        /// Null after either constructor; set fails with a NullReferenceException if it is called
        /// with an axis whose stations are unset.
        /// </summary>
        private QP_Stationen stationen;

        private string achsenname = "";

        public QP_Achse() : base()
        {
        }
        public QP_Achse(int id, string name) : base()
        {
            this.achse_Id = id;
            this.achsenname = name;
        }

        // Set- und Get-Methoden
        public int _Achse_Id
        {
            get
            {
                return achse_Id;
            }
            set
            {
                achse_Id = value;
            }
        }
        public string _Achsenname
        {
            get
            {
                return this.achsenname;
            }
            set
            {
                this.achsenname = value;
            }
        }
        public QP_Stationen _Stationen
        {
            get
            {
                return stationen;
            }
            set
            {
                stationen = value;
            }
        }
        /// <summary>
        /// Stores format version 1 with the id first, then the name; stations are left out.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref achse_Id);
            cb.AddString(ref achsenname);
        }
        public override string ToString()
        {
            return this._Achsenname;
        }
        public QP_Achse createCopy()
        {
            var b = new QP_Achse(this._Achse_Id, this._Achsenname);
            b.set(this);
            return b;

        }
        /// <summary>
        /// Replaces this axis's stations with a deep copy of the other axis's stations, so the
        /// other axis must have stations set.
        /// </summary>
        public void set(QP_Achse other)
        {
            this._Stationen = other._Stationen.createCopy();
        }

    }
    public class QP_Stationen
    {
        private int stationen_Id;

        private List<QP_Station> stationList = new List<QP_Station>();

        public QP_Stationen(int id) : base()
        {
            this.stationen_Id = id;
        }

        public int _Stationen_Id
        {
            get
            {
                return stationen_Id;
            }
            set
            {
                stationen_Id = value;
            }
        }
        public List<QP_Station> _StationList
        {
            get
            {
                return stationList;
            }
            set
            {
                stationList = value;
            }
        }
        public QP_Stationen createCopy()
        {
            var ret = new QP_Stationen(this._Stationen_Id);
            ret.set(this);
            return ret;
        }
        /// <summary>
        /// Appends copies of the other object's stations without clearing the current list, so
        /// calling it on a non-empty object adds to what is already there. createCopy calls it on a
        /// fresh, empty object.
        /// </summary>
        public void set(QP_Stationen other)
        {
            foreach (QP_Station item in other._StationList)
            {
                QP_Station b = item.createCopy();
                this.stationList.Add(b);
            }
        }
    }
}
