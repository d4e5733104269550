/*
 * Keeps a link from a GM object to a parent container and pulls that parent's list of formula
 * quantities on demand. The parent is stored both as a direct reference and as a GUID. That GUID
 * is saved with the object, so after loading the parent can be found again through
 * GlobalGUIDReferenceTool. The nested PropertyData class copies the container's display settings
 * into editable fields for a property grid. Its SaveChanges writes those fields back, switches the
 * position flag and its reference line on or off, redraws the object and refreshes its group
 * membership.
 */
using zendaZa;
using callator;
using lorlaZa;
using telsaLor;
using caldero;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace calvaTec.DataStructures
{
    public class GmObjectContainer : gmObjectBase, SerializationInterface, solsaBex.isl_interface_property
    {
        /// <summary>
        /// Null after the parameterless constructor until DefineSerializationData in read mode or
        /// FetchData resolves it from parentLinkID.
        /// </summary>
        private garvotor_Interface_GM_Base_Container myParent;
        /// <summary>
        /// Replaced as a whole by FetchData with the list the parent returns, rather than filled
        /// item by item.
        /// </summary>
        private List<formulaObj> quantityContainer = new List<formulaObj>();
        /// <summary>
        /// Key to the parent; it is the only parent data written by DefineSerializationData.
        /// </summary>
        public System.Guid parentLinkID = System.Guid.Empty;
        public GmObjectContainer()
        {
          
        }

        /// <summary>
        /// Registers the parent under its own GUID, the same key that FetchData and deserialization
        /// later pass to GetOriginalByKey to get the parent back.
        /// </summary>
        public GmObjectContainer(garvotor_Interface_GM_Base_Container myParentObj)
        {
            parentLinkID = myParentObj.GetID().GetGUID();
            Name = myParentObj.ObjectName;
            myParent = myParentObj;
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(parentLinkID, myParentObj);
        }

        /// <summary>
        /// AsReadOnly wraps whatever list is current, so a wrapper taken before FetchData still
        /// shows the old list after FetchData swaps in a new one.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<formulaObj> QuantityContainer { get { return quantityContainer.AsReadOnly(); } }
        public garvotor_Interface_GM_Base_Container MyParent { get { return myParent; } }

        /// <summary>
        /// Resolves the parent lazily, then takes the quantity list from the first type that
        /// matches: a ComponentBase supplies it through its parameter definition, otherwise a
        /// garvotor_Interface_GM_Container supplies it directly. If the parent matches neither
        /// type, or the lookup yields null, the list keeps its previous contents. The method
        /// returns true in every case.
        /// </summary>
        public bool FetchData()
		{
            // The explicit cast throws if the object registered under parentLinkID is not a
            // garvotor_Interface_GM_Base_Container.
            if (myParent == null)
                myParent = (garvotor_Interface_GM_Base_Container)GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref parentLinkID);
            //---------
            ComponentBase myBase = myParent as ComponentBase;
            if (myBase != null)
            {
               quantityContainer = myBase.getParamBaseDef().GetQuantityList();
            }
            else
            {
                garvotor_Interface_GM_Container mQC = myParent as garvotor_Interface_GM_Container;
                if (mQC != null)
                {
                    quantityContainer = mQC.GetQuantityList();
                }
            }
         return true;
		}

        public override string GetDisplayName()
        {
            return Name;
        }

        /// <summary>
        /// The GUID must go through the callback before the read-mode lookup, because the lookup
        /// needs the freshly read value in parentLinkID. The base class's data follows this field.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            parentLinkID = cb.AddGUID(parentLinkID);

            if (cb.IsReadMode())
			{
                myParent = (garvotor_Interface_GM_Base_Container)GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref parentLinkID);
            }

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Defers entirely to the base class, so parentLinkID, and with it the link to the parent,
        /// stays unchanged when new GUIDs are assigned.
        /// </summary>
        protected override void SetAllNewGuidsInternal()
        {
            base.SetAllNewGuidsInternal();
        }

        /// <summary>
        /// Each call builds a new PropertyData snapshot of the container's current values.
        /// </summary>
        public override solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create( new PropertyData(this));
        }

        /// <summary>
        /// The System.ComponentModel attributes set the German captions, categories and help texts
        /// that a property grid shows. Edits stay in the snapshot fields until SaveChanges copies
        /// them back.
        /// </summary>
        public class PropertyData : graphicInteractivePropertyDataBase
        {

            [DisplayName("Bezeichnung")]
            [Category("Identifikation")]
            [Description("der Name des GM-Objektes")]
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            [DisplayName("Symbolbezeichnung")]
            [Category("Identifikation")]
            [Description("der Name des Punktsymboles")]
            public string SecondName
            {
                get
                {
                    return _secondname;
                }
                set
                {
                    _secondname = value;
                }
            }
            [ReadOnly(true)]
            [DisplayName("Objektart")]
            [Category("Identifikation")]
            [Description("der Typ des GM-Objektes")]
            public string Typ
            {
                // Read-only, and filled from a fixed StringDecoder entry rather than from the
                // container.
                get
                {
                    return StringDecoder.GetString(52974);
                }
            }
            [DisplayName("Planausschnitt")]
            [Category("Identifikation")]
            [Description("der Name des Planausschnitts, in dem sich das GM-Objekt befindet")]
            public string PlotFrameName
            {
                get
                {
                    return _plotFrameName;
                }
                set
                {
                    _plotFrameName = value;
                }
            }
            [DisplayName("Objekttyp")]
            [Category("Identifikation")]
            [Description("der eingetragene Objekttyp des easyGM-Objektes")]
            public string ObjectTyp
            {
                get
                {
                    return _objectType;
                }
                set
                {
                    _objectType = value;
                }
            }
            private string _groupname;

            /// <summary>
            /// Picks its values through PropertyDataBase's group-name converter. SaveChanges hands
            /// the chosen group to PropertyDataBase.GroupRefresh.
            /// </summary>
            [DisplayName("in Gruppe")]
            [ReadOnly(false)]
            [TypeConverter(typeof(PropertyDataBase.GroupNamesStringListConverter))]
            [Category("Gruppenzuordnung")]
            [Description("die Gruppe, in der das Objekt enthalten ist")]
            public string GroupName
            {
                get
                {
                    return _groupname;
                }
                set
                {
                    _groupname = value;
                }
            }
            [DisplayName("Positionsfahne")]
            [Category("Positionsfahne")]
            [Description("Positionsfahne anzeigen")]
            public DisplayPosflagDef DisplayPosFlag
            {
                get
                {
                    return _displayPosFlag;
                }
                set
                {
                    _displayPosFlag = value;
                }
            }
            [DisplayName("Bezugsline")]
            [Category("Positionsfahne")]
            [Description("Bezugsline anzeigen")]
            public DisplayPosflagDef DisplayReferenceLine
            {
                get
                {
                    return _displayReferenceLine;
                }
                set
                {
                    _displayReferenceLine = value;
                }
            }
            [DisplayName("Bezeichnung")]
            [Category("Positionsfahne")]
            [Description("Bezeichnung  anzeigen")]
            public torvaRel.DisplayOption DisplayPosFlagName
            {
                get
                {
                    return _displayPosFlagName;
                }
                set
                {
                    _displayPosFlagName = value;
                }
            }
            [DisplayName("Typbezeichnung")]
            [Category("Positionsfahne")]
            [Description("Typbezeichnung anzeigen, zB Fläche oder Linie")]
            public torvaRel.DisplayOption DisplayPosFlagSurface
            {
                get
                {
                    return _displayPosFlagSurface;
                }
                set
                {
                    _displayPosFlagSurface = value;
                }
            }


            /// <summary>
            /// Takes the two name and surface display options from the container's
            /// InternalPosFlagOptions. The remaining values come from the container's own members.
            /// </summary>
            public PropertyData(GmObjectContainer container)
            {
                internalContainer = container;
                _name = container.Name;
                _partCount = container.PartCount;
                _secondname = container.SecondName;
                _plotFrameName = container.PlotFrameName;
                _objectType = container.ObjectType;
                _displayPosFlag = container.displayPosFlag;
                _displayReferenceLine = container.displayReferenceLinie;
                _displayPosFlagName = container.InternalPosFlagOptions.DisplayPosFlagName;
                _displayPosFlagSurface = container.InternalPosFlagOptions.DisplayPosFlagSurface;
                _groupname = container.AdditionalGroupName;
            }
            public override void SaveChanges()
            {
                // The node name and the old Name are captured before Name is overwritten, because
                // GroupRefresh at the end receives these pre-edit values alongside the new group.
                string nodeName = internalContainer.GetNodeName();
                string name = internalContainer.Name;
                internalContainer.Name = _name;
                internalContainer.SecondName = _secondname;
                internalContainer.PlotFrameName = _plotFrameName;
                internalContainer.PartCount = _partCount;
                internalContainer.ObjectType = _objectType;
                internalContainer.displayPosFlag = _displayPosFlag;
                internalContainer.displayReferenceLinie = _displayReferenceLine;


                // Only DisplayPosflagDef.No hides the item; every other value counts as visible.
                // For example, _displayPosFlag = No with _displayReferenceLine set to anything
                // else hides the flag but shows its reference line.
                bool _visibility = true;
                if (_displayPosFlag == DisplayPosflagDef.No)
                {
                    _visibility = false;
                }
                bool _visibility2 = true;
                if (_displayReferenceLine == DisplayPosflagDef.No)
                {
                    _visibility2 = false;
                }

                torvaRel.CommonDataTextTool.SetPosFlagVisibility(internalContainer.OwnObjectNode, _visibility);
                torvaRel.CommonDataTextTool.SetPosFlagLineVisibility(internalContainer.OwnObjectNode, _visibility2);
                torvaRel.PosFlagOptionsGMTransfer posFlag = new torvaRel.PosFlagOptionsGMTransfer();
                posFlag.DisplayPosFlagName = _displayPosFlagName;
                posFlag.DisplayPosFlagSurface = _displayPosFlagSurface;
                // Rebuilds and redraws after all values are written back and both visibilities are
                // set, and before the group refresh.
                internalContainer.RebuildAndRedraw(false);
                PropertyDataBase.GroupRefresh(internalContainer, _groupname, nodeName, name);
            }
            /// <summary>
            /// These fields are public, so callers can change them directly as well as through the
            /// properties. SaveChanges writes back whatever they hold.
            /// </summary>
            public string _name;
            public string _secondname;
            public string _plotFrameName;
            public string _objectType;
            public double _partCount;
            public string _azID;
            public gmObjectBase.DisplayPosflagDef _displayPosFlag;
            public gmObjectBase.DisplayPosflagDef _displayReferenceLine;
            private torvaRel.DisplayOption _displayPosFlagName;
            private torvaRel.DisplayOption _displayPosFlagSurface;
            private GmObjectContainer internalContainer;
        }
       



    }
}
