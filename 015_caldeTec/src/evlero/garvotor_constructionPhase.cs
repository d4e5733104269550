/*
 * Models a construction phase as an appointment with a name, an index, start and end dates, a
 * border line and a dictionary of activities keyed by their ID. Each property setter stores the
 * value in a backing field and then calls changedPropertyFlagTrue with the PropertyInfo of that
 * property. Serialization writes the index, then the activities as a list built from the
 * dictionary, and on reading rebuilds the dictionary from that list before the base class adds its
 * own data. addActivity derives an activity's dates from this phase's dates, registers a new
 * resource with evleRo._Instance and stores the resource ID on the activity.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraVerticalGrid.Rows;
using ixderen.LineDataFunctions;
using torvaRel;
using solvino;
using caldero;
using evlero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

namespace evlero
{
   






    public class garvotor_constructionPhase : garvotorAppointment, caldero.SerializationInterface
    {
       

      

        /// <summary>
        /// Backing field for _Index; it is the first value serialized in version 1.
        /// </summary>
        int index;

        /// <summary>
        /// Keyed by each activity's _MyID, so adding a second activity with the same ID throws from
        /// Dictionary.Add.
        /// </summary>
        Dictionary<Guid, activity> activityDictionary = new Dictionary<Guid, activity>();

        /// <summary>
        /// Created non-null so editBorder can hand it to the line editor without first calling
        /// createBorder.
        /// </summary>
        baGeometricLine border = new baGeometricLine(); //Abgrenzung für die BR-Zuweisung

        public  garvotor_constructionPhase()
        {

        }

        /// <summary>
        /// Assigns through this class's property setters, so each of the three assignments also
        /// sets the changed-property flag.
        /// </summary>
        public garvotor_constructionPhase(string name, DateTime start, DateTime end)
        {
            this._Name = name;
            this._StartDatum = start;
            this._EndeDatum = end;
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1) 
            {
                // Read and write must visit values in the same order: index, then the activity
                // list, then the base class data.
                cb.AddInt(ref index);

                // die Dictionaries müssen anders als die Properties normalisiert werden um den Aufwand für "unzulässige" Referenzen zu minimieren
                
               
                List<activity> serActList = new List<activity>(); 

                // In write mode the list is filled from the dictionary; in read mode it is passed
                // empty to AddGenericObjectList and only copied into the dictionary afterwards.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    
                    this.writeDictionaryToList(activityDictionary, serActList);

                }

                cb.AddGenericObjectList(serActList);

                // nach dem Laden den dict wieder füllen
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    // Must run after AddGenericObjectList, because only then does the list hold
                    // the loaded activities.
                    this.writeListToDictionary(serActList, activityDictionary);
                }
            }
        
            
            base.DefineSerializationData(cb);
            
        }

        [Description("Name des Bauabschnittes")]
        [DisplayName("Name")]
        [Browsable(true)]
        public string _Name
        {
            get 
            {
                return base._Name;
            }
            set
            {
                this.name = value;
                // Builds the expression y => y._Name from the getter's MethodInfo, and
                // PropertyHelper turns it into the PropertyInfo for changedPropertyFlagTrue; the
                // string "get__Name" must match the property name, or GetMethod returns null and
                // the setter throws.
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");

                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<string>(Expression.Lambda<Func<garvotor_constructionPhase, string>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__Name").MethodHandle)), parameter)));
            }
        }


        /// <summary>
        /// Index des Bauabschnittes
        /// </summary>
        [DisplayName("Index")]
        [Description("Index des Bauabschnittes")]
        [Browsable(false)]
        public int _Index
        {
            get
            {
                return this.index;
            }
            set
            {
                // Same flagging pattern as _Name, here keyed to the getter "get__Index".
                this.index = value;
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");
                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<int>(Expression.Lambda<Func<garvotor_constructionPhase, int>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__Index").MethodHandle)), parameter)));
            }
        }

        /// <summary>
        /// Declared with new, so it hides the base property; the getter reads base._StartDatum
        /// while the setter writes the startDate field and flags this property.
        /// </summary>
        [Browsable(true)]
        [Description("Startdatum des Bauabschnittes")]
        [DisplayName("Startdatum")]
        public new DateTime _StartDatum
        {
            get
            {
                return base._StartDatum;
            }
            set
            {
                this.startDate = value;
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");
                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<DateTime>(Expression.Lambda<Func<garvotor_constructionPhase, DateTime>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__StartDatum").MethodHandle)), parameter)));
            }
        }

        [Browsable(true)]
        [Description("Enddatum des Bauabschnittes")]
        [DisplayName("Enddatum")]
        public new DateTime _EndeDatum
        {
            get
            {
                return base._EndeDatum;
            }
            set
            {
                // addActivity reads this value for the newStart start type.
                this.endDate = value;
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");
                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<DateTime>(Expression.Lambda<Func<garvotor_constructionPhase, DateTime>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__EndeDatum").MethodHandle)), parameter)));
            }
        }

        [Browsable(false)]
        public baGeometricLine _Border
        {
            get => border;
            set
            {
                // No null check, so a null border reaches the line editor in editBorder.
                this.border = value;
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");
                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<baGeometricLine>(Expression.Lambda<Func<garvotor_constructionPhase, baGeometricLine>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__Border").MethodHandle)), parameter)));
            }
        }



        /// <summary>
        /// Alle Aufgrabenliste des Bauabschnietes
        /// </summary>
        [Browsable(false)]
        public Dictionary<Guid, activity> _ActivityDictionary
        {
            get => activityDictionary;
            set
            {
                // Replaces the whole dictionary; activities in the old one are no longer
                // serialized with this phase.
                this.activityDictionary = value;
                ParameterExpression parameter = Expression.Parameter(typeof(garvotor_constructionPhase), "y");
                base.changedPropertyFlagTrue(PropertyHelper<garvotor_constructionPhase>.GetProperty<Dictionary<Guid, activity>>(Expression.Lambda<Func<garvotor_constructionPhase, Dictionary<Guid, activity>>>(Expression.Property(parameter, (MethodInfo)MethodBase.GetMethodFromHandle(typeof(garvotor_constructionPhase).GetMethod("get__ActivityDictionary").MethodHandle)), parameter)));
            }
        }





        /// <summary>
        /// Fügt dem aktuellen BA einen aktivity hinzu
        /// ruft intern das Constructor überladung dar und erstellt für diese activity eine neue Ressource
        /// </summary>
        /// <param name="name">Name der activity</param>
        /// <param name="startDate">Startdatum der activity</param>
        /// <param name="Duration">Durationrische Dauer der Aufgabe</param>
        /// <param name="TimeOffset">summe aller Pausen</param>
        /// <param name="type">aktivitaetstyp</param>
        /// <param name="unit">einheit</param>
        /// <returns></returns>
        public bool addActivity(string name, DateTime startDate, TimeSpan Duration, TimeSpan TimeOffset, activityType type, startTypeActivity startType, workUnits unit)

        {
            // Start date by start type: simultan uses the phase start, newStart the phase end,
            // timeOffset the phase start plus the whole days of TimeOffset, and any other type
            // keeps the startDate argument. With a phase starting on day D and a TimeOffset of 2
            // days 5 hours, the activity starts on D+2.
            activity ac = new evlero.activity();
            ac._Name = name;
            ac._StartType = startType;
            ac._TimeOffset = TimeOffset;
            ac._StartDatum = startDate;
            ac._Duration = Duration;
            ac._Typ = type;
            ac._Unit = unit;
            if (ac._StartType == evlero.startTypeActivity.simultan)
                ac._StartDatum = this._StartDatum;
            if (ac._StartType == evlero.startTypeActivity.newStart)
                ac._StartDatum = this._EndeDatum;
            if (ac._StartType == evlero.startTypeActivity.timeOffset)
                ac._StartDatum = this._StartDatum.AddDays(ac._TimeOffset.Days);


                // Runs for every start type and adds only whole days: a Duration of 4 days 12
                // hours after a start on D+2 gives an end on D+6.
                ac._EndeDatum = ac._StartDatum.AddDays(ac._Duration.Days);
            // A duplicate ID throws here, before any resource is created or registered.
            this._ActivityDictionary.Add(ac._MyID, ac);
            garvotorResource res = new garvotorResource();
            res._Caption = "istl_AP_Activity " + ac._Name.Trim();
            res._Color = KnownColor.Blue;
            // The resource caption is a fixed prefix plus the trimmed activity name, and the
            // resource is registered globally before its ID is linked to the activity.
            evleRo._Instance.addResource(res);
            ac._ResourceId = res._MyID;
            garvotorDependencies dep = new garvotorDependencies();
            dep._DependendId = ac._MyID;
            dep._ParentID = this._MyID;
            dep._Type = 1;

            // Returns true on every path that completes; failures surface only as exceptions.
            return true;
        }

        public bool addActivity(activity a)
        {

            // Unlike the other overload, it computes no dates and creates no resource, and a
            // duplicate ID throws.
            this._ActivityDictionary.Add(a._MyID, a);
            return true;
        }

        /// <summary>
        /// löscht ein aktivity aus dem aktuellen Bauabschnitt
        /// </summary>
        /// <param name="a">die bestended aktivity</param>
        /// <returns>Erfolg oder nicht</returns>
        public bool deleteActivity(activity a)
        {
            try
            {
                // The result of Remove is not used, so true is returned whether or not the ID was
                // present; false comes only from an exception, such as a being null.
                bool toggle = this._ActivityDictionary.Remove(key: a._MyID);
                return true;
            }catch(Exception ex) { return false; }



           
        }

        public bool fillActivitys()
        {
            return true;
        }


        public bool createBorder()
        {
            return true;
        }

        public bool editBorder()
        {
            // The border is made the editor's current line before editing; an exception from
            // SetCurrentLine propagates, while one from EditLineLocal yields false.
            baseModuleLineEdit._Instance.SetCurrentLine(border);
            try
            {
                baseModuleLineEdit._Instance.EditLineLocal();
            }catch { return false; }
            
            return true;
            }

        public void addResourceForConstructionPhase()
        {

        }

        public void orderDictionary()
        {
           var sortedList = _ActivityDictionary.OrderBy(n => n.Value._Index);
            int max = _ActivityDictionary.Max(n => n.Value._Index);
        }

        public activity getObjektWithMaxIndexFromDictionary()
        {
            // The guard is needed because Max throws InvalidOperationException on an empty
            // sequence.
            if (_ActivityDictionary.Count == 0)
                return null;
            int max = _ActivityDictionary.Max(n => n.Value._Index);
            // When several activities share the maximum index, the first one in dictionary
            // enumeration order is returned.
            foreach (activity a in _ActivityDictionary.Values)
            {
                if (a._Index == max)
                {
                    return a;
                }

            }
            return null;
        }

        protected override List<PropertyInfo> getPropertiesWhichMakeARecalculationNecessary()
        {
          // Returns an empty list, so no property of this class is reported as requiring a
          // recalculation.
          return new List<PropertyInfo>();
        }

        public override List<PropertyInfo> getPropertiesWhichNeedTheDatePaternEditor()
        {
            return base.getPropertiesWhichNeedTheDatePaternEditor();
        }

        public override PropertyDescriptorCollection setPropertyVisibility(PropertyDescriptorCollection propertyCollection)
        {
           
            return base.setPropertyVisibility(propertyCollection);
        }

        protected override List<PropertyInfo> getFilteredProperties()
        {
            return base.getFilteredProperties();
        }
    }
}
