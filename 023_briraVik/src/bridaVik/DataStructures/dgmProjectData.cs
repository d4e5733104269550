/*
 * Holds the project-level data of the module: three lists of cut definitions (volume, free and
 * profile cuts) and a nested options object, reached through a static _Instance that outside code
 * assigns. It serializes these in four formats, each newer one adding a part, and takes part in
 * the object tree through fixed display, description, sort and icon strings. Its drawing pass
 * registers every profile cut as a buffered object and sets each buffer's visibility from the
 * module state and the cut's own flag. The nested moduleOptions is a property-grid options set
 * with seven stored formats; it can push some settings to the base module and save or load itself
 * as a default file in the user configuration folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using telsaLor;
using solsaBex;
using fennoNor;
using caldero;
using lorlaZa;
using WelvaNix;
using torvaRel;
using ixderen;
using briraVik.garvotor_soilLayers;

namespace bridaVik.DataStructures
{
    /// <summary>
    /// Acts as a tree node, a referenced serializable object and a drawable in the module graphic.
    /// </summary>
    public class dgmProjectData : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, garvotor_interface_nodeGetConnectedDataSourceModule, garvotor_interface_RefreshGraphicOwnImplementation, garvotor_interface_RefreshGraphicCalledByModule
    {
        /// <summary>
        /// Stays null until outside code assigns _Instance; nothing in this class sets it.
        /// </summary>
        private static dgmProjectData _instance;

        /// <summary>
        /// Identity of this object for references; it is written only in format version 4.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        private List<dgmCutDefinition> volumeCutList = new List<dgmCutDefinition>();
        private List<dgmFreeCutDefinition> freeCutList = new List<dgmFreeCutDefinition>();
        private List<dgmProfileCutDefinition> profileCutList = new List<dgmProfileCutDefinition>();
        private moduleOptions globalModuleOptions = new moduleOptions();

        public dgmProjectData()
        {
        }

        #region funtions for implementation node interface

        public string GetNodeDisplayName()
        {
            return "DGM-Schnitte";
        }

        public string IF_GetNodeDisplayDescription()
        {
            return "DGM-Schnitte";
        }

        public string GetNodeIconName()
        {
            return @"fas_equals";
        }

        /// <summary>
        /// The node is shown only while the module has at least one horizon.
        /// </summary>
        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            if (dgmModuleInterface._Instance.GetHorizonList().Count > 0)
                return true;
            return false;
        }

        public string IF_GetNodeSortString()
        {
            return "DGM-Schnitte";
        }

        #endregion

        /// <summary>
        /// declaration of module specific serialization functions
        /// </summary>

        #region serialization

        public GUIDReferenceID GetID()
        {
            return this._internalReferenceID;
        }

        /// <summary>
        /// HandleVersion(4) writes format 4; on reading, each branch must repeat the exact call
        /// order of its stored version. Version 1 holds only the three cut lists, version 2 adds
        /// the module options, version 3 adds the drill-hole container and version 4 puts the
        /// reference ID in front of all of these.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);

            if (cb.SerializationVersion == 4)
            {
                SerializationInterface reference = cb.AddObject(this._internalReferenceID);
                cb.AddGenericReferencedObjectList(this.volumeCutList);
                cb.AddGenericReferencedObjectList(this.freeCutList);
                cb.AddGenericReferencedObjectList(this.profileCutList);
                SerializationInterface global = cb.AddObject(this.globalModuleOptions);
                // Serializes the drill-hole container singleton as part of the project, so its
                // content is saved and loaded together with the cut lists.
                SerializationInterface drillholeContainer = cb.AddObject(drillHoleContainer._Instance);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddGenericReferencedObjectList(this.volumeCutList);
                cb.AddGenericReferencedObjectList(this.freeCutList);
                cb.AddGenericReferencedObjectList(this.profileCutList);
                SerializationInterface global = cb.AddObject(this.globalModuleOptions);
                SerializationInterface drillholeContainer = cb.AddObject(drillHoleContainer._Instance);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddGenericReferencedObjectList(this.volumeCutList);
                cb.AddGenericReferencedObjectList(this.freeCutList);
                cb.AddGenericReferencedObjectList(this.profileCutList);
                SerializationInterface global = cb.AddObject(this.globalModuleOptions);
            }
            else
            {
                cb.AddGenericReferencedObjectList(this.volumeCutList);
                cb.AddGenericReferencedObjectList(this.freeCutList);
                cb.AddGenericReferencedObjectList(this.profileCutList);
            }
        }

        #endregion

        /// <summary>
        /// graphic drawing and rendering functions 
        /// </summary>

        #region graphic rendering

        public lorlaZa.graphicDataSourceModule IF_GetConnectedDataSourceModule()
        {
            return dgmModuleInterface._Instance.GC;
        }

        public void IF_RefreshGraphicOwnImplementation()
        {
            dgmModuleInterface._Instance.PerformRefreshLocalGraphic();
        }

        /// <summary>
        /// With FlagDrawCutDefinitions set, every profile cut follows the module visibility.
        /// Otherwise a cut is shown only if the module is visible and the cut's PermanentVisible is
        /// set: module visible plus permanent gives shown, module hidden gives hidden in every
        /// case. Returns true in every case.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            Boolean vis = dgmModuleInterface._Instance.IsModuleVisible();
            if (dgmModuleInterface._Instance.FlagDrawCutDefinitions == true)
            {
                // Each profile cut is registered between the start and stop calls, so all of them
                // are drawn on top of the module graphic.
                GL.StartDrawOnTopModule();
                foreach (dgmProfileCutDefinition cut in this.profileCutList)
                {
                    GL.AddBufferedObject(cut);
                    // GetDrawDataBuffer creates the buffer on first use, so visibility can be set
                    // right after registration.
                    cut.GetDrawDataBuffer().SetVisibility(vis);
                }
                GL.StopDrawOnTopModule();
            }
            else
            {
                GL.StartDrawOnTopModule();
                foreach (dgmProfileCutDefinition cut in this.profileCutList)
                {
                    GL.AddBufferedObject(cut);
                    if (vis)
                    {
                        cut.GetDrawDataBuffer().SetVisibility(cut.PermanentVisible);
                    }
                    else
                    {
                        cut.GetDrawDataBuffer().SetVisibility(false);
                    }
                }
                GL.StopDrawOnTopModule();
            }

            return true;
        }
        #endregion

        /// <summary>
        /// access functions to internal members
        /// </summary>

        #region access functions

        public static dgmProjectData _Instance
        {
            get { return dgmProjectData._instance; }
            set { dgmProjectData._instance = value; }
        }

        #endregion

        #region properties
        public List<dgmCutDefinition> VolumeCutList
        {
            get { return this.volumeCutList; }
            set { this.volumeCutList = value; }
        }

        public List<dgmFreeCutDefinition> FreeCutList
        {
            get { return this.freeCutList; }
        }

        public List<dgmProfileCutDefinition> ProfileCutList
        {
            get { return this.profileCutList; }
        }

        public moduleOptions GlobalModuleOptions
        {
            get { return this.globalModuleOptions; }
            set { this.globalModuleOptions = value; }
        }


        #endregion

        #region list methods

        /// <summary>
        /// Removes the first matching entry from the list that fits the object's runtime type;
        /// objects of any other type, or entries not in the list, leave all lists unchanged. The
        /// free-cut type is tested before dgmCutDefinition, and this order decides the target list
        /// for an object that matches both checks.
        /// </summary>
        public void RemoveDefinition(Object removeobj)
        {
            if (removeobj is dgmFreeCutDefinition)
            {
                Boolean success = this.freeCutList.Remove((dgmFreeCutDefinition)removeobj);
            }
            else if (removeobj is dgmCutDefinition)
            {
                Boolean success = this.volumeCutList.Remove((dgmCutDefinition)removeobj);
            }
            else if (removeobj is dgmProfileCutDefinition)
            {
                Boolean success = this.profileCutList.Remove((dgmProfileCutDefinition)removeobj);
            }
        }

        #endregion

        /// <summary>
        /// Module display options shown in a property grid, stored with the project and, through
        /// SaveAsDefault, as a per-user default file.
        /// </summary>
        public class moduleOptions : graphicInteractivePropertyDataBase, SerializationInterface, IModuleOptions
        {
            /// <summary>
            /// File name combined with the user configuration path in SaveAsDefault and
            /// LoadFromDefault.
            /// </summary>
            private const String OPTIONS_FILE_NAME = "dgmOptions.cfg";

            [TypeConverter(typeof(SelroRo))]
            [Description("Anzeige Horizont-Punkte")]
            public enum _DisplayHorizonPointsDef
            {
                [Description("anzeigen")]
                Yes,
                [Description("nicht anzeigen")]
                No,
            };

            /// <summary>
            /// Public field; until set or loaded it holds the enum's zero value, Yes.
            /// </summary>
            public _DisplayHorizonPointsDef _displayHorizonPoints;
            private double _horizonPointSize = 0.1;
            private double _horizonPointTextSize = 0.1;
            private double _triangleDataTextSize = 0.15;
            /// <summary>
            /// Shadow display and vertex moving start as the "nein" value; the other enum fields
            /// below start at their zero value.
            /// </summary>
            private InterfaceOptionsGlobal.YesNoDef _triangleDataDisplayShadow = InterfaceOptionsGlobal.YesNoDef.nein;
            private InterfaceOptionsGlobal.YesNoDef _allowVertexMove = InterfaceOptionsGlobal.YesNoDef.nein;
            private dgmHorizonProperty.HorizonDisplayModeType _displayMode;
            private InterfaceOptionsGlobal.YesNoDef _triangleDataTextName;
            private InterfaceOptionsGlobal.YesNoDef _triangleDataFillTriangle;

            public moduleOptions()
            {
            }

            [Category("Darstellung Horizonte"),
                DisplayName("Horizontpunkte"),
                Description("Anzeige der Horizont-Punkte")]
            public _DisplayHorizonPointsDef DisplayHorizonPointsDef
            {
                get { return this._displayHorizonPoints; }
                set { this._displayHorizonPoints = value; }
            }
            [
              Category("Darstellung Horizonte (Neu)"),
              DisplayName("Punktgröße"),
              Description("der Durchmesser der Horizont-Punkte")
            ]
            public Double HorizonPointSize
            {
                get { return this._horizonPointSize; }
                set { this._horizonPointSize = value; }
            }
            [
              Category("Darstellung Horizonte (Neu)"),
              DisplayName("Textgröße"),
              Description("die Größe der Textbeschriftung der Horizont-Punkte")
            ]
            public Double HorizonPointTextSize
            {
                get { return this._horizonPointTextSize; }

                set { this._horizonPointTextSize = value; }
            }
            [
              Category("Darstellung Horizonte (Neu)"),
              DisplayName("Anzeigeart"),
              Description("die Darstellung des DGM's")
            ]
            public dgmHorizonProperty.HorizonDisplayModeType DisplayMode
            {
                get { return this._displayMode; }
                set { this._displayMode = value; }
            }

            [
              Category("Dreieckanzeige (Neu)"),
              DisplayName("Dreieckname"),
              Description("Anzeige Dreiecksname")
            ]
            public InterfaceOptionsGlobal.YesNoDef TriangleDataTextName
            {
                get { return this._triangleDataTextName; }
                set { this._triangleDataTextName = value; }
            }
            [
              Category("Dreieckanzeige (Neu)"),
              DisplayName("Dreiecksbeschriftungsgröße"),
              Description("Textgröße der Dreiecksbeschriftung")
            ]
            public Double TriangleDataTextSize
            {
                get { return this._triangleDataTextSize; }

                set { this._triangleDataTextSize = value; }
            }
            [
              Category("Dreieckanzeige"),
              DisplayName("Dreieckfüllmodus"),
              Description("Dreieck farbig ausfüllen")
            ]
            public InterfaceOptionsGlobal.YesNoDef TriangleDataFillTriangle
            {
                get { return this._triangleDataFillTriangle; }
                set { this._triangleDataFillTriangle = value; }
            }
            [
              Category("Dreieckanzeige"),
              DisplayName("Schattenanzeige"),
              Description("zeige Schatten bei schattierter Darstellung")
            ]
            public InterfaceOptionsGlobal.YesNoDef TriangleDataDisplayShadow
            {
                get { return this._triangleDataDisplayShadow; }
                set { this._triangleDataDisplayShadow = value; }
            }
            [
               Category("Horizontstützpunkte"),
               DisplayName("Verschieben"),
               Description("Einstellungen Horizontstützpunkte")
            ]
            public InterfaceOptionsGlobal.YesNoDef AllowVertexMove
            {
                get { return this._allowVertexMove; }
                set { this._allowVertexMove = value; }
            }


            #region serialization

            /// <summary>
            /// HandleVersion(7) writes format 7. Each older branch reads the fields its format
            /// holds and leaves the rest at their current values. Version 2 adds the two horizon
            /// sizes to the display flag, version 5 adds vertex moving, version 6 adds the display
            /// mode, and version 7 adds the triangle text size right after the horizon sizes plus
            /// the three triangle flags at the end.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(7);

                if (cb.SerializationVersion == 7)
                {
                    // AddEnum takes the value as an int and returns an int, and the result is cast
                    // back, so the same line writes the field on save and sets it on load.
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    // In version 7 this value sits between the horizon sizes and vertex moving, so
                    // any reordering breaks files written in that format.
                    cb.AddDouble(ref this._triangleDataTextSize);
                    this._allowVertexMove = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._allowVertexMove);
                    this._displayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((int)this._displayMode);
                    this._triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._triangleDataTextName);
                    this._triangleDataFillTriangle = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._triangleDataFillTriangle);
                    this._triangleDataDisplayShadow = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._triangleDataDisplayShadow);
                    return;
                }
                else if (cb.SerializationVersion == 6)
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    this._allowVertexMove = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._allowVertexMove);
                    this._displayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((int)this._displayMode);
                    return;
                }
                else if (cb.SerializationVersion == 5)
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    this._allowVertexMove = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this._allowVertexMove);
                    return;
                }
                else if (cb.SerializationVersion == 4)
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    return;
                }
                else if (cb.SerializationVersion == 3)
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    return;
                }
                else if (cb.SerializationVersion == 2)
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    cb.AddDouble(ref this._horizonPointSize);
                    cb.AddDouble(ref this._horizonPointTextSize);
                    return;
                }
                else
                {
                    this._displayHorizonPoints = (_DisplayHorizonPointsDef)cb.AddEnum((Int32)this._displayHorizonPoints);
                    return;
                }
            }

            #endregion

            #region interface implementation

            /// <summary>
            /// Copies only the triangle name, fill and text size settings to the base module's
            /// internal options; the other options are not passed on.
            /// </summary>
            public override void SaveChanges()
            {
                baseModuleInterface._Instance._InternalOptions.TriangleDataTextName = this._triangleDataTextName;
                baseModuleInterface._Instance._InternalOptions.TriangleDataFillTriangle = this._triangleDataFillTriangle;
                baseModuleInterface._Instance._InternalOptions.TriangleDataTextSize= this._triangleDataTextSize;
            }
            public void RefreshModuleData()
            {
            }

            /// <summary>
            /// Writes the whole options object through DefineSerializationData to the default file;
            /// the result flag is not checked.
            /// </summary>
            public void SaveAsDefault()
            {
                String file_path = System.IO.Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
                Boolean success = new SerializationTool().WriteToFile(this, file_path);
            }

            /// <summary>
            /// Reads the default file back into this object with the same serialization; the result
            /// flag is not checked.
            /// </summary>
            public void LoadFromDefault()
            {
                String file_path = System.IO.Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
                Boolean success = new SerializationTool().ReadFromFile(this, file_path, true, false);
            }
            #endregion
        }
    }
}
