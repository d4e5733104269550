/*
 * Models one part area: its name, category, generated volumes and identity GUID are kept here.
 * Dates, color, polyline, connected objects and the calculation link live in a
 * Bauabschnitt_PartAreaConstructionProperties object that most properties read and write through.
 * Update regenerates the volumes through ToolCutOutVolume. Those volumes feed the volume total and
 * the calculated execution time, which the nested property-data class shows beside the hours
 * derived from start and finish dates. Working hours count as 8 per 24 calendar hours, both in
 * GetWorkingHoursFromSpan and in the reverse step SetEndDateByActivity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using solsaBex;
using callator;
using solvino;
using lorlaZa;
using telsaLor;
using caldero;
using sytaTec;


namespace zendaZa.isl_bauabschnitte
{
    /// <summary>
    /// The parameterless constructor creates constructionProperties; assigning null to
    /// ConstructionProperties makes every delegating property and drawObject throw
    /// NullReferenceException.
    /// </summary>
    public class Bauabschnitt_PartArea:
       IBauabschnittRecordProcessGroupable,
       InterfaceReferenceGUID,
       IBauabschnittNamedTimeSpan,
       SerializationInterface,isl_interface_property,garvotor_interface_drawable,garvotor_interface_CalculationLink
    {
        public event Action<Object> CrewChanged;
        private ComponentTypeCategories category;
        

        public ComponentTypeCategories Category
        {
            get { return category; }
            set { category = value; }
        }

        private string name = string.Empty;
        private string tabulatorSpace = string.Empty;
        /// <summary>
        /// Filled by CreateVolumes in the heap subclass; getTotalVolume,
        /// GetCalculatedExcecutionTime, SetVolumeProperties and the plain's GetSolids all walk this
        /// list.
        /// </summary>
        private List<VolumeDescription> createdVolumes = new List<VolumeDescription>();
        private Bauabschnitt_PartAreaConstructionProperties constructionProperties;


        /// <summary>
        /// Serialized only from version 4 on, so data of an older version keeps the new ID created
        /// by this initializer.
        /// </summary>
        GUIDReferenceID internalID = new GUIDReferenceID();
        public Color PartColor
        {
            get
            {
                return constructionProperties.PartColor;
            }

            set
            {
                constructionProperties.PartColor = value;
            }
        }


        public String IText
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public DateTime IStartDate
        {
            get
            {
                return constructionProperties.IStartDate;
            }

            set
            {
                constructionProperties.IStartDate = value;
            }
        }

        public DateTime IFinishDate
        {
            get
            {
                return constructionProperties.IFinishDate;
            }

            set
            {
                constructionProperties.IFinishDate = value;
            }
        }

        public TimeSpan IDuration
        {
            get
            {
                return constructionProperties.IDuration;
            }

            set
            {
                constructionProperties.IDuration = value;
            }
        }

        public VolumeDescriptionPolyline Polyline
        {
            get
            {
                return constructionProperties.Get_Polyline();
            }
            set { constructionProperties.SetPolylineLink(value); }
        }

        internal List<Bauabschnitt_ConstructionProperty> ConnectedObjects
        {
            get
            {
                return constructionProperties.ConnectedObjects;
            }
        }

        public List<VolumeDescription> CreatedVolumes
        {
            get
            {
                return createdVolumes;
            }

            set
            {
                createdVolumes = value;
            }
        }

        internal Bauabschnitt_PartAreaConstructionProperties ConstructionProperties
        {
            get
            {
                return constructionProperties;
            }

            set
            {
                constructionProperties = value;
            }
        }

        public Boolean IsFinalizedReal
        {
            get
            {
                return constructionProperties.IsFinalizedReal;
            }
            set
            {
                constructionProperties.IsFinalizedReal = value;
            }
        }

        public bool IsCalculated
        {
            get
            {
                return constructionProperties.IsCalculated;
            }
        }

        public bool IsExportCandidate 
        {
            get
            {
                return constructionProperties.IsExportCandidate;
            }
        }
        public clsCalculationLink CalculationLink
        {
            get
            {
                return constructionProperties.CalculationLink;
            }
        }


        private void RaiseCrewChanged(object item)
        {
            Action<object> handler = CrewChanged;
            if (handler != null)
            {
                handler(item);
            }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Each version repeats the fields of the one below in the same order and appends one:
            // version 2 adds createdVolumes, 3 adds category, 4 adds internalID. Fields a lower
            // version lacks keep the defaults set by the field initializers and the constructor.
            cb.HandleVersion(4);
            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref name);
                // The object returned by AddObject is assigned back, so whatever the callback
                // hands back replaces the instance the constructor created.
                constructionProperties = (Bauabschnitt_PartAreaConstructionProperties)cb.AddObject(constructionProperties);
                cb.AddGenericObjectList(createdVolumes);
                category =(ComponentTypeCategories)cb.AddEnum((int)category);
                internalID =(GUIDReferenceID) cb.AddObject(internalID);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref name);
                constructionProperties = (Bauabschnitt_PartAreaConstructionProperties)cb.AddObject(constructionProperties);
                cb.AddGenericObjectList(createdVolumes);
                category = (ComponentTypeCategories)cb.AddEnum((int)category);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                constructionProperties = (Bauabschnitt_PartAreaConstructionProperties)cb.AddObject(constructionProperties);
                cb.AddGenericObjectList(createdVolumes);
            }
           else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                constructionProperties = (Bauabschnitt_PartAreaConstructionProperties)cb.AddObject(constructionProperties);
            }
        }

        public bool drawObject(localDisplayList graphiclist)
        {
            // The color definition is added first, ahead of the label and the polyline drawn after
            // it.
            graphiclist.AddColorDef(PartColor);

            GeoObjectPolyline pos = constructionProperties.Get_Polyline().Polyline;
            // The label is placed at the gravity point of an area, so it is drawn only when the
            // polyline has three or more points; with fewer, only the outline is drawn.
            if (pos != null && pos.PL.Count > 2)
            {
                GeoPoint gp = new GeoPoint();
                bool ok = pos.CalculateGravityPoint(ref gp);
                
                graphiclist.AddText2D(name, gp.X, gp.Y, 0.8);
            }
            // The result reflects only the polyline's drawing, not the label.
            return constructionProperties.Get_Polyline().drawObject(graphiclist);
        }

        public clsCalculationLink getCalculationLink()
        {   
            return constructionProperties.getCalculationLink();
        }

        public Bauabschnitt_PartArea()
        {
            constructionProperties = new Bauabschnitt_PartAreaConstructionProperties();
        }

        /// <summary>
        /// Property-grid view of a part area; name, dates and both duration texts are copied once
        /// in the constructor, so later changes to the part area show only in a new instance from
        /// GetPropertyData.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData_DataObjectPartArea:
            graphicInteractivePropertyDataBase
        {
            private Bauabschnitt_PartArea currentDataObject;

            [Category("Identifikation"), ReadOnly(false), DisplayName("Bezeichnung"), Description("Bezeichnung des Elements")]
            public string Name
            {
                get
                {
                    return name;
                }
                // Assigns only the copy held here, not the part area's own name.
                set
                {
                    name = value;
                }
            }
            public clsCalculationLink _cLink = null;
            private DateTime startDate = DateTime.MinValue;

            [Category("Identifikation"), ReadOnly(true), Description("Datum des Baustarts"), DisplayName("Baustart")]
            public DateTime Startdate
            {
                get
                {
                    return startDate;
                }
                set
                {
                    startDate = value;
                }
            }
            private DateTime endDate = DateTime.MinValue;

            [ReadOnly(true), Category("Identifikation"), Description("Datum des Bauendes"), DisplayName("Bauende")]
            public DateTime Enddate
            {
                get
                {
                    return endDate;
                }
                set
                {
                    endDate = value;
                }
            }
            private string name;
            private string calculatedSpan = "";
            private string registeredSpan = "";

            [Category("Identifikation"), ReadOnly(true), DisplayName("Dauer"), Description("Ausführungsdauer in Arbeitsstunden")]
            public String Duration
            {
                get
                {
                    return registeredSpan;
                }
            }
            [ReadOnly(true), DisplayName("Kalkulierte Dauer"), Category("Identifikation"), Description("Kalkulierte Dauer in Arbeitsstunden")]
            public String DurationCalculated
            {
                get
                {
                    return calculatedSpan;
                }
            }
            
            /// <summary>
            /// AZ, Finalization and ISFinalize read the calculation link live instead of from the
            /// snapshot, and they require _cLink to be non-null.
            /// </summary>
            [Category("Abrechnungsdaten"), DisplayName("Abrechnungszeitraum"), Browsable(true), ReadOnly(true), Description("Abrechnungszeitraum")]
             public string AZ
            {
                get
                {
                    return _cLink.Azid;
                }
                private set
                {
                     _cLink.Azid = value;
                }
            }

            [ReadOnly(true), Category("Abrechnungsdaten"), Description("Fertigstellungsdatum"), DisplayName("Fertigstellungsdatum"), Browsable(true)]
            public DateTime Finalization
            {
                get
                {
                    return _cLink.FinalisationReal;
                }
                private set
                {
                    _cLink.FinalisationReal = value;
                }
            }

            [ReadOnly(true), Category("Abrechnungsdaten"), Description("Fertigstellung"), Browsable(true), DisplayName("Fertigstellung")]
            public Boolean ISFinalize
            {
                get
                {
                    return _cLink.IsFinalizedReal;
                }
                set
                {
                    // Unlike Name, this setter writes straight into the link object returned by
                    // getCalculationLink.
                    _cLink.IsFinalizedReal = value;
                }
            }
            public PropertyData_DataObjectPartArea(Bauabschnitt_PartArea dataObjectPlain)
                : base()
            {
                currentDataObject = dataObjectPlain;
                // The nested class reads the outer class's private fields directly.
                name = currentDataObject.name;
                startDate = currentDataObject.constructionProperties.IStartDate;
                endDate = currentDataObject.constructionProperties.IFinishDate;
                _cLink = currentDataObject.getCalculationLink();
                // calculatedSpan comes from the volumes' summed execution times, and
                // registeredSpan from the span between the start and finish dates; both are
                // formatted in working hours.
                calculatedSpan = currentDataObject.GetCalculatedTimeAsText();
                registeredSpan = currentDataObject.GetRegisteredTimeAsText(currentDataObject.constructionProperties.IStartDate, currentDataObject.constructionProperties.IFinishDate);
            }


            public override void SaveChanges()
            {
            }



        }

        /// <summary>
        /// Sum of all created volumes; 0 when none have been created.
        /// </summary>
        public double getTotalVolume()
        {
            double total = 0;
            foreach (VolumeDescription v in createdVolumes)
            {
                total += v.Volume;
            }
            return total;
        }

        public override string ToString()
        {
            return tabulatorSpace + name;
        }

        /// <summary>
        /// Formatiert die Arbeitsstunden zwischen Start und Ende als Text
        /// </summary>
        /// <param name="startT"></param>
        /// <param name="endT"></param>
        /// <returns></returns>
        public string GetRegisteredTimeAsText(DateTime startT, DateTime endT)
        {
            // For a start of Monday 00:00 and a finish of Wednesday 00:00, the span is 48 h,
            // giving 16 and the text "16 AH".
            int hours = GetRegisteredWorkingHours(startT,endT);
           
            return string.Concat(hours.ToString(), " AH");
        }
         public string GetCalculatedTimeAsText()
         {
             // Example: volumes needing 1.5 days in total give 36 h, which becomes 12 working
             // hours and "12 AH".
             return string.Concat(GetWorkingHoursFromSpan(GetCalculatedExcecutionTime()), " AH");
         }
         /// <summary>
         /// Summiert die erforderliche Zeit für alle Volumenbeschreibungen
         /// </summary>
         /// <returns></returns>
         public TimeSpan GetCalculatedExcecutionTime()
         {
             TimeSpan hours = new TimeSpan();
             foreach (VolumeDescription vd in createdVolumes)
             {
                 TimeSpan span = vd.GetCalculatedExcecutionTime();
                 // An empty volume list yields TimeSpan.Zero.
                 if (span != TimeSpan.Zero)
                     hours = hours.Add(span);
             }
             return hours;
         } 
        public static int GetRegisteredWorkingHours(DateTime startT, DateTime endT)
        {
            TimeSpan dur = endT - startT;
            int hours = GetWorkingHoursFromSpan(dur);

            return hours;
        }
        /// <summary>
        /// Counts 8 working hours per 24 calendar hours and rounds down: 36 h gives 12, and 10 h
        /// gives 3.33, thus 3. Floor rounds negative spans away from zero, so a finish 10 h before
        /// the start gives -4.
        /// </summary>
        public static int GetWorkingHoursFromSpan(TimeSpan span)
        {
            return (int)Math.Floor(span.TotalHours/24*8);
        }
        /// <summary>
        /// Reverse of GetWorkingHoursFromSpan: working hours are scaled by 24/8 to calendar hours
        /// and added to midnight of the start day.
        /// </summary>
        public void SetEndDateByActivity(double totalHours)
        {
            // The int cast truncates: 20 working hours give 60 calendar hours, and 2.5 give 7.5,
            // thus 7.
            int h = (int)((totalHours / 8) * 24);
            // The start time of day is dropped first, so a start at 09:00 with 20 working hours
            // finishes at 12:00 two days later.
            IFinishDate = IStartDate.Date;
            IFinishDate = IFinishDate.AddHours(h);
        }

        public GUIDReferenceID GetID()
        {
            return internalID;
        }

        /// <summary>
        /// The info argument is not used; each call builds a fresh snapshot.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyData_DataObjectPartArea(this));
        }

        public void SetVolumeProperties()
        {
            // Pushes the current color and name into every volume; run it again after either one
            // changes to keep the volumes in step.
            foreach (VolumeDescription vd in CreatedVolumes)
            {
                vd.SetProperties(PartColor, IText);
            }
        }

        public void SetConnectedObjects(IEnumerable<Bauabschnitt_ConstructionProperty> connectobjs)
        {
            // The existing list is emptied and refilled in place, so holders of the
            // ConnectedObjects reference see the new content; passing that same list leaves it
            // empty.
            constructionProperties.ConnectedObjects.Clear();
            constructionProperties.ConnectedObjects.AddRange(connectobjs);
        }

        private void checkAmountConnectedObjects(IEnumerable<Bauabschnitt_ConstructionProperty> connectobjs,bool msg=false)
        {
            Dictionary<Object, Object> diffsDic = new Dictionary<object, object>();
            foreach(Bauabschnitt_ConstructionProperty cprop in connectobjs)
            {
                IVolumeInformation volInfo = cprop.VolumeInfo;
                object key = volInfo ?? new object();
                if(!diffsDic.ContainsKey(key))
                {
                    diffsDic.Add(key, volInfo);
                    if (diffsDic.Count > 1)
                    {
                        break;
                    }
                }
            }
            if (diffsDic.Count > 1)
            {
                if (msg)
                {

                    DialogResult dr = garvotorMessageBox.ShowMessage("Unterschiedliche verknüpfte Objekte",
                        "Meldung", null);
                }
            }
        }

        public String GetDisplayName()
        {
            return "Teilfläche: " + name;
        }
        public void Update(bool forceRefresh)
        {
            // Volumes are regenerated before the node data is refreshed and the tree reloaded, so
            // the nodes show the new volumes.
            UpdateCreatesVolume(forceRefresh);
            DataBauabschnittTool.RefreshNodeData(false);
            BauabschnittUI._Instance.ReloadNodes();
        }
        private void UpdateCreatesVolume(bool forceRefresh)
        {
            ToolCutOutVolume volTool = new ToolCutOutVolume();
            volTool.ForceRefresh = forceRefresh;
            volTool.ShowErrorMessage = false;
            volTool.SetCreatedVolumesFor(this);
        }
        /// <summary>
        /// Copies only BrzOrtID, taken from the unformatted value, and KtID into this part area's
        /// link; a null link changes nothing.
        /// </summary>
        internal void inheritAZ(clsCalculationLink clink)
        {
            if (clink == null)
                return;
            
            // The link obtained from CalculationLink is modified in place; nothing is assigned
            // back.
            clsCalculationLink c = CalculationLink;
            c.BrzOrtID = clink.UnformattedBrzOrtID;
            c.KtID = clink.KtID;
        }
        internal void inheritAZ(garvotor_interface_DA11_clsCalculationLink clinkInterface)
        {
            // The as-cast gives null for any other link type, so such links are ignored.
            inheritAZ(clinkInterface as clsCalculationLink);
        }
        /// <summary>
        /// The old link is captured before it is replaced by a fresh Bauabschnitt_CalculationLink;
        /// then its BrzOrtID and KtID are copied over, so only those two fields survive the reset.
        /// </summary>
        internal void deleteAZ()
        {
            var cl = constructionProperties.CalculationLink;
            constructionProperties.CalculationLink = new Bauabschnitt_CalculationLink();
            inheritAZ(cl);
        }

        internal void GetAllGuids(out IList<KeyValuePair<Guid, InterfaceReferenceGUID>> partAreaIds)
        {
            // Returns a list with exactly one entry, this part area's GUID, in the same shape that
            // Bauabschnitt_Plain.GetAllGuids collects.
            partAreaIds = new List<KeyValuePair<Guid, InterfaceReferenceGUID>>();
            partAreaIds.Add(new KeyValuePair<Guid, InterfaceReferenceGUID>(GetID().GetGUID(),this));
        }

        public TimeSpan CalculateDuration(object ressourceList)
        {
            TimeSpan ts = new TimeSpan();
            foreach (VolumeDescription vd in createdVolumes)
            {
                // Every created volume needs a component type; the first one without it aborts
                // with InvalidOperationException.
                if(vd.ComponentType==null)
                    throw new InvalidOperationException("Differenzvolumen wurden nicht cpi-Eigenschaften versehen.");
                
            }
                return ts;
        }
    }
}
