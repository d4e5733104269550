/*
 * Tree model for the measurement assistant. Aufmassassistent_DataNode wraps one InternalObject,
 * either an Aufmassassistent data object or a PointAndLineBase, and classifies it for sorting and
 * display. Element classes (point, line, DGM) and sort-criterion classes (code, date, layer) each
 * hold one integer count. Their GetPropertyData builds a nested property-data class that exposes
 * that count as a read-only, categorised property. Every DefineSerializationData writes version 1
 * and then calls the base, so each level of the hierarchy adds its own version entry in order.
 */
using torvaRel;
using lorlaZa;
using solsaBex;
using caldero;
using System.CodeDom;
using System.ComponentModel;


namespace briraTo.DataStructures
{
    /// <summary>
    /// Hierarchisches Datenmodell für den Aufmass nach Tabellarischer Übersicht der Aufmasselemente
    /// Korrekterweise beginnend mit Datenobjektelement Aufmassassistent
    /// </summary>
    public class Aufmassassistent_DataNode : CommonDataObjectNode, SerializationInterface
    {
        /// <summary>
        /// Leaves InternalObject unset. The two typed overloads below are the ones that attach a
        /// payload.
        /// </summary>
        public Aufmassassistent_DataNode ()
        { }
        public Aufmassassistent_DataNode (Aufmassassistent_DataObjectBase obj)
        {
            InternalObject = obj;
        }
        /// <summary>
        /// Accepts point-and-line geometry, so a node can also hold a drawing element instead of an
        /// Aufmassassistent data object.
        /// </summary>
        public Aufmassassistent_DataNode(PointAndLineBase obj)
        {
            InternalObject = obj;
        }

        public override void DefineSerializationData (SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// True only for PointAndLineLine and PointAndLineDGM payloads. Any other payload,
        /// including every Aufmassassistent data object, gives false.
        /// </summary>
        internal bool IsTypeElement()
        {
            if (InternalObject is PointAndLineLine || InternalObject is PointAndLineDGM)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Code, date and layer criterion objects qualify whatever sortierkriterium is passed.
        /// Element line and DGM objects qualify only when sortierkriterium is Element. Element
        /// point objects never qualify. For example, a node holding
        /// Aufmassassistent_DataObjectElementLine returns true for Element and false for any other
        /// value.
        /// </summary>
        internal bool isTypeSortierkriterium(aufmassassistent_Sortierung sortierkriterium)
        {
            bool criteriaFullfilled = false;
            if (InternalObject is Aufmassassistent_DataObjectSortCriterionCode || InternalObject is Aufmassassistent_DataObjectSortCriterionDate || InternalObject is Aufmassassistent_DataObjectSortCriterionLayer)
            {
                criteriaFullfilled = true;
            }
            else if (sortierkriterium == aufmassassistent_Sortierung.Element)
            {
                if (InternalObject is Aufmassassistent_DataObjectElementLine || InternalObject is Aufmassassistent_DataObjectElementDGM)
                {
                    criteriaFullfilled = true;
                }
            }
            return criteriaFullfilled;
        }
        internal bool IsTypeAufmassDatei()
        {
            return InternalObject is Aufmassassistent_DataAUFMASS;
        }
        /// <summary>
        /// Reports sub-objects purely from the count of SubObjectList. An empty list gives false.
        /// </summary>
        public override bool HasSubObjects()
        {
            if (SubObjectList.Count != 0)
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// Sobald tatsächlich Objekte aus der GIS-Zeichung erspürt werden, werden diese im DataObjektElementBase 
    /// Datenknoten des AUFMASS-Baum gespeichert.
    /// Basisklasse stellt für alle ableitenden Objekte eine Zählervariable bereit (CounterBase)
    /// </summary>
    public class Aufmassassistent_DataObjectElementBase: Aufmassassistent_DataObjectBase
    {
        public Aufmassassistent_DataObjectElementBase() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Shared counter that each derived property-data constructor copies into the subclass's
        /// own count field.
        /// </summary>
        private int counterBase = 0;
        public int CounterBase {
            get { return counterBase; }
            set { counterBase = value; }
        }

        /// <summary>
        /// Pass-through overrides: drawing and property data are left to the base class. A plain
        /// element-base object therefore never builds the nested property-data class below; only
        /// subclasses reach it through their constructor chain.
        /// </summary>
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }

        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return base.GetPropertyData(info);
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectElementBase : graphicInteractivePropertyDataBase
        {
            Aufmassassistent_DataObjectElementBase currentDataObject;
            int counterBase = 0;

            public PropertyDataAufmassassistent_DataObjectElementBase(Aufmassassistent_DataObjectElementBase dataObjectSortCriterionBase)
            {
                this.currentDataObject = dataObjectSortCriterionBase;
                this.counterBase = dataObjectSortCriterionBase.CounterBase;
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Objektelement (i.d.R.PUNKT) auf und zählt die jeweilige Anzahl der auftretenden Element
    /// </summary>
    public class Aufmassassistent_DataObjectElementPoint : Aufmassassistent_DataObjectElementBase
    {
        public Aufmassassistent_DataObjectElementPoint() { }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Overwritten from CounterBase each time property data is built for this object.
        /// </summary>
        int pointCount = 0;
        public int PointCount
        {
            get { return pointCount; }
            set {  pointCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // Every call builds a fresh property-data object, and that constructor rewrites
            // PointCount.
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectElementPoint(this));
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectElementPoint : PropertyDataAufmassassistent_DataObjectElementBase
        {
            Aufmassassistent_DataObjectElementPoint currentDataObject;
            int codeCount = 0;
            
            public PropertyDataAufmassassistent_DataObjectElementPoint(Aufmassassistent_DataObjectElementPoint dataObjectSortCriterionCode) : base(dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                // Side effect on the data object: PointCount is replaced by CounterBase. With
                // CounterBase 7 and PointCount 3, PointCount becomes 7 and the grid shows 7, so a
                // value set directly on PointCount is lost at this point.
                currentDataObject.PointCount = dataObjectSortCriterionCode.CounterBase;
                // The displayed value is copied once here and does not follow later changes to the
                // object.
                this.codeCount = currentDataObject.PointCount;
            }

            /// <summary>
            /// Getter only, so the grid shows the count under the category "Anzahl" and does not
            /// allow editing it.
            /// </summary>
            [DisplayName("Punktelemente")]
            [Description("Anzahl der Punkte")]
            [Category("Anzahl")]
            public int CodeCount
            {
                get
                {
                    return this.codeCount;
                }
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Objektelement (i.d.R.LINIE) auf und zählt die jeweilige Anzahl der auftretenden Element
    /// </summary>
    public class Aufmassassistent_DataObjectElementLine : Aufmassassistent_DataObjectElementBase
    {
        public Aufmassassistent_DataObjectElementLine() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        int lineCount = 0;
        public int LineCount
        {
            get { return lineCount; }
            set { lineCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectElementLine(this));
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectElementLine : PropertyDataAufmassassistent_DataObjectElementBase
        {
            Aufmassassistent_DataObjectElementLine currentDataObject;
            int lineCount = 0;

            public PropertyDataAufmassassistent_DataObjectElementLine(Aufmassassistent_DataObjectElementLine dataObjectSortCriterionCode) : base(dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                // Same rule as for points: LineCount is overwritten with CounterBase before it is
                // copied for display.
                currentDataObject.LineCount = dataObjectSortCriterionCode.CounterBase;
                this.lineCount = currentDataObject.LineCount;
            }

            [DisplayName("Linienelemente")]
            [Description("Anzahl der Linien")]
            [Category("Anzahl")]
            public int LineCount
            {
                get
                {
                    return this.lineCount;
                }
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Objektelement (i.d.R.DGM) auf und zählt die jeweilige Anzahl der auftretenden Element
    /// </summary>
    public class Aufmassassistent_DataObjectElementDGM : Aufmassassistent_DataObjectElementBase
    {
        public Aufmassassistent_DataObjectElementDGM() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        int dgmCount = 0;
        public int DGMCount
        {
            get { return dgmCount; }
            set { dgmCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectElementDGM(this));
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectElementDGM : PropertyDataAufmassassistent_DataObjectElementBase
        {
            Aufmassassistent_DataObjectElementDGM currentDataObject;
            int dgmCount = 0;

            public PropertyDataAufmassassistent_DataObjectElementDGM(Aufmassassistent_DataObjectElementDGM dataObjectSortCriterionCode) : base(dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                // DGMCount is likewise replaced by CounterBase whenever property data is created.
                currentDataObject.DGMCount = dataObjectSortCriterionCode.CounterBase;
                this.dgmCount = currentDataObject.DGMCount;
            }

            [DisplayName("DGMelemente")]
            [Description("Anzahl der DGMe")]
            [Category("Anzahl")]
            public int DGMCount
            {
                get
                {
                    return this.dgmCount;
                }
            }
        }
    }

    /// <summary>
    /// Die Basisklasse für die Aufmass-Sortierkriterien Layer, Code, Datum
    /// </summary>
    public class Aufmassassistent_DataObjectSortCriterionBase : Aufmassassistent_DataObjectBase, SerializationInterface
    {
        public Aufmassassistent_DataObjectSortCriterionBase() {}
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Pass-through overrides. A criterion-base object falls back to the base class's property
        /// data, and the nested class below is only built through a derived class's constructor.
        /// </summary>
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }

        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return base.GetPropertyData(info);
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectSortCriterionBase : graphicInteractivePropertyDataBase
        {
            Aufmassassistent_DataObjectSortCriterionBase currentDataObject;

            public PropertyDataAufmassassistent_DataObjectSortCriterionBase(Aufmassassistent_DataObjectSortCriterionBase dataObjectSortCriterionBase)
            {
                this.currentDataObject = dataObjectSortCriterionBase;
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Aufmassmoment (z.B. Kanal) auf und zählt die jeweilige Anzahl der auftretenden ELEMENTCODEs,
    /// Punkte, Linien, DGM
    /// </summary>
    public class Aufmassassistent_DataObjectSortCriterionCode : Aufmassassistent_DataObjectSortCriterionBase, SerializationInterface
    {
        public Aufmassassistent_DataObjectSortCriterionCode() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Sort-criterion classes do not derive from the element base and have no CounterBase, so
        /// this count is shown exactly as it was set.
        /// </summary>
        int codeCount = 0;
        public int CodeCount
        {
            get { return codeCount; }
            set {  codeCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectSortCriterionCode(this));
        }

        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectSortCriterionCode : PropertyDataAufmassassistent_DataObjectSortCriterionBase
        {
            Aufmassassistent_DataObjectSortCriterionCode currentDataObject;
            int codeCount = 0;

            public PropertyDataAufmassassistent_DataObjectSortCriterionCode(Aufmassassistent_DataObjectSortCriterionCode dataObjectSortCriterionCode) : base (dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                // Unlike the element classes, the count is read straight from CodeCount and the
                // data object is not modified.
                this.codeCount = currentDataObject.CodeCount;
            }

            [DisplayName("Codeelemente")]
            [Description("Anzahl der Elemente")]
            [Category("Anzahl")]
            public int CodeCount
            {
                get
                {
                    return this.codeCount;
                }
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Aufmassmoment (z.B. Kanal) auf und zählt die jeweilige Anzahl der auftretenden DATUMs,
    /// Punkte, Linien, DGM
    /// </summary>
    public class Aufmassassistent_DataObjectSortCriterionDate : Aufmassassistent_DataObjectSortCriterionBase, SerializationInterface
    {
        public Aufmassassistent_DataObjectSortCriterionDate() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        int dateCount = 0;
        public int DateCount
        {
            get { return dateCount; }
            set {  dateCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectSortCriterionDate(this));
        }
        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectSortCriterionDate : PropertyDataAufmassassistent_DataObjectSortCriterionBase
        {
            Aufmassassistent_DataObjectSortCriterionDate currentDataObject;
            int codeCount = 0;

            public PropertyDataAufmassassistent_DataObjectSortCriterionDate(Aufmassassistent_DataObjectSortCriterionDate dataObjectSortCriterionCode) : base(dataObjectSortCriterionCode)
            {
                this.currentDataObject = dataObjectSortCriterionCode;
                // DateCount is shown through a property named CodeCount, whose display name marks
                // it as date elements.
                this.codeCount = currentDataObject.DateCount;
            }

            [DisplayName("Datumelemente")]
            [Description("Anzahl der Elemente")]
            [Category("Anzahl")]
            public int CodeCount
            {
                get
                {
                    return this.codeCount;
                }
            }
        }
    }

    /// <summary>
    /// Dieses Objekt tritt pro Aufmassmoment (z.B. Kanal) auf und zählt die jeweilige Anzahl der auftretenden LAYERs,
    /// Punkte, Linien, DGM
    /// </summary>
    public class Aufmassassistent_DataObjectSortCriterionLayer : Aufmassassistent_DataObjectSortCriterionBase, SerializationInterface
    {
        public Aufmassassistent_DataObjectSortCriterionLayer() { }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        int layerCount = 0;
        public int LayerCount
        {
            get { return layerCount; }
            set {  layerCount = value; }
        }
        public override bool drawObject(localDisplayList graphiclist)
        {
            return base.drawObject(graphiclist);
        }
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyDataAufmassassistent_DataObjectSortCriterionLayer(this));
        }


        [DefaultProperty("")]
        public class PropertyDataAufmassassistent_DataObjectSortCriterionLayer : PropertyDataAufmassassistent_DataObjectSortCriterionBase
        {
            Aufmassassistent_DataObjectSortCriterionLayer currentDataObject;
            int codeCount = 0;

            public PropertyDataAufmassassistent_DataObjectSortCriterionLayer(Aufmassassistent_DataObjectSortCriterionLayer dataObjectSortCriterionLayer) : base(dataObjectSortCriterionLayer)
            {
                this.currentDataObject = dataObjectSortCriterionLayer;
                // LayerCount is likewise copied once and exposed through the CodeCount property
                // with its own display name.
                this.codeCount = currentDataObject.LayerCount;
            }

            [DisplayName("Layerelemente")]
            [Description("Anzahl der Elemente")]
            [Category("Anzahl")]
            public int CodeCount
            {
                get
                {
                    return this.codeCount;
                }
            }
        }
    }
}
