/*
 * Links a parent object's id to a dependent object's id, with a type kept between 0 and 3. The
 * parameterless constructor, and each constructor chaining to it, assigns a fresh id and registers
 * the object with evleRo._Instance unless that reports a copy. Version 1 serialization carries all
 * four fields.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using caldero;


namespace evlero
{
    public class garvotorDependencies : SerializationInterface
    {
        private Guid myID;
        private Guid dependendId;
        private Guid parentID;
        private int type;




        public garvotorDependencies()
        {
            myID = Guid.NewGuid();
            // In copy mode the object still gets an id but is not registered.
            if (!evleRo._Instance._IsCopy)
            {
                evleRo._Instance.addDependency(this);
            }
        }

        /// <summary>
        /// The argument is unused; the ids stay at their defaults and nothing is registered.
        /// </summary>
        public garvotorDependencies(bool isCopy)
        {

        }

        public garvotorDependencies(Guid parentID, Guid dependendID, int type) : this()
        {

            // Because this() has already run, registration happened before these ids and the type
            // were assigned.
            this._DependendId = dependendID;
            this._ParentID = parentID;
            this._Type = type;


        }

        public garvotorDependencies(int type) : this()
        {
            // An out-of-range value such as 5 is dropped by the setter, leaving type at 0.
            _Type = type;
        }




        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Fields are handed over in the order id, dependent, parent, type; each GUID is
            // assigned back from the callback's return value, and the int is passed by ref.
            if (cb.SerializationVersion == 1)
            {
                myID = cb.AddGUID(myID);
                dependendId = cb.AddGUID(dependendId);
                parentID = cb.AddGUID(parentID);
                cb.AddInt(ref type);
            }
        }





        [Browsable(true), DisplayName("ID")]
        [Description("ID der Abhänigkeit")]
        public Guid _MyID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }


        [Browsable(true), DisplayName("DependendId")]
        [Description("Id des Kindobjekts")]
        public Guid _DependendId
        {
            get
            {
                return dependendId;
            }
            set
            {
                dependendId = value;
            }
        }

        [Browsable(true), DisplayName("ParentId")]
        [Description("Id des Elternobjekts")]
        public Guid _ParentID
        {
            get
            {
                return parentID;
            }
            set
            {
                parentID = value;
            }
        }

        [Browsable(true), DisplayName("Type")]
        [Description("Abhänigkeitsenumeration der zwei Termine")]
        public int _Type
        {
            get
            {
                return type;
            }
            set
            {
                if (value >= 0 && value <= 3)
                {

                    type = value;
                }
            }
        }

        internal String getPropertyNameOfID()
        {
            // Builds x => x._MyID by hand from the getter method and lets PropertyHelper resolve
            // it, so the result is the property name "_MyID".
            ParameterExpression parameter = Expression.Parameter(typeof(garvotorDependencies), "x");
            Expression<Func<garvotorDependencies, Guid>> expression = Expression.Lambda<Func<garvotorDependencies, Guid>>(
                Expression.Property(parameter, typeof(garvotorDependencies).GetMethod("get__MyID")), parameter);
            return PropertyHelper<garvotorDependencies>.GetProperty(expression).Name;
        }
    }
}
