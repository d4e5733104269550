/*
 * Gives other parts of the program fixed static places to reach module services, plus small
 * helpers for building property-grid editors. Most classes pair a public static property, typed as
 * an interface, with that interface's members. Other code assigns an implementation through the
 * setter, and callers reach it through the getter. The getter returns null until something has
 * been assigned. The editor classes turn a field name and a change callback into a DevExpress
 * RepositoryItem, and the triangulation tool stores one calculation context behind overridable,
 * empty change hooks.
 */
using DevExpress.XtraEditors.Repository;
using selneVo;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace solsaBex
{
    //********************************************************************
    //********************************************************************
    public class InterfaceModuleOBERBAUTEN3D : garvotor_interface_moduleOBERBAUTEN3D
    {
        //static 
        static garvotor_interface_moduleOBERBAUTEN3D _instance;
        public InterfaceModuleOBERBAUTEN3D()
        { }
        /// <summary>
        /// The property is typed as the interface, not as this class, so callers get whatever
        /// implementation was assigned last. It reads null until set, and the setter replaces any
        /// earlier value without a check.
        /// </summary>
        public static garvotor_interface_moduleOBERBAUTEN3D _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        //-------------------------------------------
        public void IF_ClearOberbauList()
        {
            throw new NotImplementedException();
        }

        //-------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_CreateAndSaveMacro(string name, List<garvotor_interface_oberbauten3D_schicht> schichtenlist)
        {
            throw new NotImplementedException();
        }

        //-------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateStuetzeMacro(double length, double width)
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateSturzMacro(double length, double width)
        {
            throw new NotImplementedException();
        }

        //-------------------------------------------
        public garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalVirtualRohbauLayer(string name, garvotor_interface_oberbauten3D_Definition.HB_ObjectType type)
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalRohbauLayer(string name, double length, double width, garvotor_interface_oberbauten3D_Definition.HB_ObjectType type, bool isThicknessVariable = false, garvotor_interface_oberbauten3D_Definition.SchichtConstruction construction = garvotor_interface_oberbauten3D_Definition.SchichtConstruction.Standard)
        {
            throw new NotImplementedException();
        }

        //-------------------------------------------
        public void IF_OpenLVZuordnung()
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public void IF_OpenLVZuordnung(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_CreateOberbau()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_oberbauten3D_schicht IF_CreateSchicht()
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_oberbauten3D_schichtLink IF_CreateSichtLink(garvotor_interface_oberbauten3D_schicht original)
        {
            throw new NotImplementedException();
        }
        public garvotor_interface_oberbauten3D_sewerPavement IF_CreateSewerPavement()
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_oberbauten3D_sewerPavementList IF_CreateSewerPavementList()
        {
            throw new NotImplementedException();
        }

        //-------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_GetOberbauByGuid(Guid id)
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public void IF_RemoveOberbauByGuid(Guid id)
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbauten()
        {
            throw new NotImplementedException();
        }
        public IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbautenExternalByType(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_GetPavementByName(string name)
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public garvotor_interface_oberbauten3D_oberbau IF_GetSelectedOberbau()
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public bool IF_LoadData(out string msg)
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public bool IF_SaveData(out string msg)
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public bool IF_SaveDA11_CreateLVPos(garvotor_interface_oberbauten3D_schicht layerdef, out List<garvotor_interface_DA11_lvPosition> volumepos, out List<garvotor_interface_DA11_lvPosition> upperareaposlist, out List<garvotor_interface_DA11_lvPosition> lowerareaposlist, out List<garvotor_interface_DA11_lvPosition> averageareaposlist)
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------
        public void IF_ShowDialog()
        {
            throw new NotImplementedException();
        }
        public void IF_ShowDialog(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        {
            throw new NotImplementedException();
        }
        //----------------------------------------------
        //----------------------------------------------
        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType)
        {
            throw new NotImplementedException();
        }
        //----------------------------------------------
        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType, PropertyList propertylist)
        {
            throw new NotImplementedException();
        }
        //----------------------------------------------
        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType, PropertyList propertylist, string modulename)
        {
            throw new NotImplementedException();
        }
        //----------------------------------------------
        // Projektbasierte Methodenaufrufe
        //----------------------------------------------
        //----------------------------------------------
        public PropertyList IF_CreatePropertyListByValues(double length, double width, double thickness, double area, double volume)
        {
            throw new NotImplementedException();
        }
        public bool IF_AddOberbauIfNotExist(garvotor_interface_oberbauten3D_oberbau oberbau)
        {
            throw new NotImplementedException();
        }
        public bool IF_RefreshMaterialLinks()
        {
            throw new NotImplementedException();
        }
        //---------------------------------------------

    } //schnittstellenclass
} //namespace



namespace solsaBex
{

    //********************************************************************
    // Kompletter Datenraum + Tabellenverwaltung
    //********************************************************************
    public class InterfaceModuleVL : garvotor_interface_moduleVL
    {
        //Singelton
        static garvotor_interface_moduleVL _instance;
        public InterfaceModuleVL()
        { }
        /// <summary>
        /// This is the same static slot pattern as the 3D module holder. Any
        /// garvotor_interface_moduleVL implementation can be stored, and the last assignment wins.
        /// </summary>
        public static garvotor_interface_moduleVL _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        //-------------------------------------------
        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }
        //-------------------------------------------
        public garvotor_interface_SupplyPipe IF_CreateSupplyPipe()
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_InstallationPart IF_CreateInstallationPart()
        {
            throw new NotImplementedException();
        }

        public isl_interface_ProfileSupplyPipe IF_CreateProfileSupplyPipe(garvotor_interface_SupplyPipe originalPipe)
        {
            throw new NotImplementedException();
        }

        public isl_interface_ProfileSupplyPipeStation IF_CreateProfileSupplyPipeStation()
        {
            throw new NotImplementedException();
        }

        public isl_interface_ProfileSupplyPipeCulvert IF_CreateProfileSupplyPipeCulvert()
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_SupplyPipe IF_SelectPipe()
        {
            throw new NotImplementedException();
        }
    }
}
namespace solsaBex
{
    //********************************************************************
    // Globale Schnittstelle
    //********************************************************************
    public class InterfaceOptionsGlobal
    {
        /// <summary>
        /// ja is declared first, so it has the underlying value 0 and is what an uninitialised
        /// YesNoDef holds.
        /// </summary>
        public enum YesNoDef
        {
            ja, nein, 
        }
        //singleton
        static garvotor_interface_optionsGlobal _instance;
        public InterfaceOptionsGlobal()
        { }
        /// <summary>
        /// The class itself does not implement garvotor_interface_optionsGlobal. It only holds the
        /// instance that other code assigns, and the setter overwrites without checking.
        /// </summary>
        public static garvotor_interface_optionsGlobal Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
            }
        }

    } //schnittstellenclass
} //namespace

namespace solsaBex
{
    //********************************************************************
    // Verknüpft interen Plankopf mit Lageplanmodul
    //********************************************************************
    public class InterfaceModulePlanrahmen : garvotor_interface_planrahmen
    {
        //Singelton
        static garvotor_interface_planrahmen _instance;
        public InterfaceModulePlanrahmen()
        { }
        /// <summary>
        /// This holds the plan-frame implementation that others register. It reads null until
        /// assigned, and a later assignment replaces an earlier one.
        /// </summary>
        public static garvotor_interface_planrahmen _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }


        public garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanheaderSpace)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This overload replaces the single isPlanheaderSpace flag of the one above with separate
        /// right and left header flags.
        /// </summary>
        public garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanHeaderRight, bool isPlanHeaderLeft)
        {
            throw new NotImplementedException();
        }

        public isl_interface_planrahmen_plotframe IF_CreatePlotFrame()
        {
            throw new NotImplementedException();
        }

        public isl_interface_planrahmen_standardHeader IF_CreateStandardHeader(string company, string projektName, int masstabL, int masstabH, string date, string profName)
        {
            throw new NotImplementedException();
        }

        public void IF_DefineSerializationData(garvotor_systeminterfaces.garvotor_interface_serializationCallback cb)
        {
            throw new NotImplementedException();
        }

        public void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist)
        {
            throw new NotImplementedException();
        }

        public isl_interface_planrahmen_plotframe IF_GetSelectedPlotframe()
        {
            throw new NotImplementedException();
        }

        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }

        public List<IPlanFrameAssignedObject> IF_GetAssignedObjectList()
        {
            throw new NotImplementedException();
        }
    }//schnittstellenclass
} //namespace
namespace solsaBex
{
    //********************************************************************
    // Text ohne Renderingmodus, Fusszeile, etc 
    //********************************************************************
    public class garvotor_interface_text_data
    {
        /// <summary>
        /// Starting at string.Empty means a new object reports an empty string rather than null.
        /// Assigning null through the setter still stores null.
        /// </summary>
        string textString = string.Empty;
        public garvotor_interface_text_data()
        { }

        public string TextString
        {
            get { return textString; }
            set { textString = value; }
        }
    }
}

namespace solsaBex
{
    //********************************************************************
    // Project Management, Sub-Interface für den Datentransfer
    //********************************************************************

    public sealed class InterfaceProjectManagement
    {
        #region singleton
        //singleton
        //propertie ist die Funktion um explizit die Klasse zu instanzieren
        //1.Deklaration das weiß die Klasse das es bereits eine Instanz geben kann
        static isl_interface_projectManagement _instance;
        /// <summary>
        /// The constructor is private, so no code outside the class can create it. The class serves
        /// only as the holder of the static Instance.
        /// </summary>
        private InterfaceProjectManagement()
        {
        }
        /// <summary>
        /// The slot is write-once. Assigning while a value is held throws
        /// InvalidOperationException, even for the same object or null. Assigning null while it is
        /// still empty succeeds and leaves it empty, so a later real assignment is still accepted.
        /// </summary>
        public static isl_interface_projectManagement Instance
        {
            get { return _instance; }
            set
            {
                if (_instance != null)
                {
                    throw new System.InvalidOperationException();
                }
                _instance = value;
            }
        }
        #endregion
    } //schnittstellenclass
} //namespace

namespace solsaBex
{
    public class garvotor_interface_property_data
    {
        public enum DataModeDef
        {
            Normal, ShortInfo
        }
        /// <summary>
        /// This defaults to Normal, the first member of DataModeDef with value 0, until DataMode is
        /// set.
        /// </summary>
        DataModeDef dataMode;

        public garvotor_interface_property_data()
        { }

        public DataModeDef DataMode
        {
            get { return dataMode; }
            set { dataMode = value; }
        }
    }
}

namespace solsaBex
{
    /// <summary>
    /// This binds an editor to one field name, fixed at construction because FieldName has only a
    /// getter. Subclasses decide how the RepositoryItem is built and which event reports a change.
    /// </summary>
    public abstract class PropertyGridCustomEditor
    {
        public string FieldName { get; }

        public PropertyGridCustomEditor(string fieldName)
        {
            FieldName = fieldName;
        }

        /// <summary>
        /// invokeOnChange is the callback the built editor should call when the user changes the
        /// value. The combo box subclass tolerates null through ?.Invoke, and the dynamic subclass
        /// hands it to its factory as is.
        /// </summary>
        public abstract RepositoryItem CreateEditor(Action invokeOnChange);
    }
}

namespace solsaBex
{
    public class PropertyGridCustomEditorComboBox : PropertyGridCustomEditor
    {
        /// <summary>
        /// ItemList is read when CreateEditor runs, so entries should be added before the editor is
        /// built.
        /// </summary>
        public List<object> ItemList { get; set; }
        public bool EnableTextEdit { get; set; }

        /// <summary>
        /// When set, this one formatter supplies the text for both the edited value and every
        /// dropdown entry. When null, CreateEditor falls back to enum DescriptionAttribute text.
        /// </summary>
        public Func<object, string> CustomDisplayText { get; set; }

        /// <summary>
        /// The editor starts with an empty list and text editing off, so by default it is a
        /// pick-only dropdown.
        /// </summary>
        public PropertyGridCustomEditorComboBox(string fieldName) : base(fieldName)
        {
            ItemList = new List<object>();
            EnableTextEdit = false;
        }

        public void Add(object obj)
        {
            ItemList.Add(obj);
        }

        /// <summary>
        /// This takes a non-generic ICollection and casts each element to object, so arrays and
        /// collections of any element type can be added. Elements are appended in enumeration
        /// order, and a null collection throws from Cast.
        /// </summary>
        public void AddRange(ICollection objCollection)
        {
            ItemList.AddRange(objCollection.Cast<object>());
        }

        /// <summary>
        /// Each call creates a fresh RepositoryItemComboBox, so the handlers attached below belong
        /// only to the item returned by this call.
        /// </summary>
        public override RepositoryItem CreateEditor(Action invokeOnChange)
        {
            RepositoryItemComboBox combobox = new RepositoryItemComboBox();

            // The same formatter is attached to both display events, so the closed editor and the
            // open list show identical text for a value.
            if(CustomDisplayText != null)
            {
                combobox.CustomDisplayText += (s, e) =>
                {
                    e.DisplayText = CustomDisplayText(e.Value);
                };
                combobox.CustomItemDisplayText += (s, e) =>
                {
                    e.DisplayText = CustomDisplayText(e.Value);
                };
            }
            else
            {
                //Use attribute
                combobox.CustomDisplayText += (s, e) =>
                {
                    // For an enum member declared with a DescriptionAttribute, the description
                    // text is shown instead of the member name. Strings, numbers, and enums
                    // without the attribute keep the text the control already produced.
                    if (e.Value is Enum enumValue && enumValue.TryGetAttribute<DescriptionAttribute>(out DescriptionAttribute description))
                        e.DisplayText = description.Description;
                    else
                        e.DisplayText = e.DisplayText;
                };

                // The dropdown entries follow the same rule, so the list and the closed editor
                // agree.
                combobox.CustomItemDisplayText += (s, e) =>
                {
                    if (e.Value is Enum enumValue && enumValue.TryGetAttribute<DescriptionAttribute>(out DescriptionAttribute description))
                        e.DisplayText = description.Description;
                    else
                        e.DisplayText = e.DisplayText;
                };
            }


            // Items are added after the display handlers are attached, and in ItemList order,
            // which is the order the user sees them in.
            combobox.Items.AddRange(ItemList);

            // With text editing on, the user may type a value that is not in ItemList. The change
            // callback then runs on Validating, when the editor commits, rather than on every
            // keystroke. Turning AutoComplete off keeps typed text from being completed to a
            // matching list item.
            if(EnableTextEdit)
            {
                combobox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                combobox.Validating += (x, y) =>
                    {
                        invokeOnChange?.Invoke();
                    };
                combobox.AutoComplete = false;
            }
            else
            {
                // HideTextEditor leaves only selection from the list. The callback fires on
                // SelectedIndexChanged, so each pick of a different entry reports one change.
                combobox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

                combobox.SelectedIndexChanged += (x, y) =>
                {
                    invokeOnChange?.Invoke();
                };
            }

            return combobox;
        }
    }
}

namespace solsaBex
{
    /// <summary>
    /// This lets a caller supply any RepositoryItem through a delegate instead of writing a
    /// subclass. The delegate decides which editor event triggers the change callback.
    /// </summary>
    public sealed class PropertyGridCustomEditorDynamic : PropertyGridCustomEditor
    {
        private readonly Func<Action, RepositoryItem> _factory;

        public PropertyGridCustomEditorDynamic(string fieldName, Func<Action, RepositoryItem> factory)
            : base(fieldName)
        {
            // A null factory is rejected here, at construction, so CreateEditor never calls a null
            // delegate.
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public override RepositoryItem CreateEditor(Action invokeOnChange)
        {
            // invokeOnChange is passed through unchanged, so whether a new editor is built on each
            // call, and when the callback runs, depends only on the factory.
            return _factory(invokeOnChange);
        }
    }
}

namespace solsaBex
{
    public class InterfaceModuleStempelfeld : isl_interface_stempelfeld
    {
        //Singelton
        static isl_interface_stempelfeld _instance;
        public InterfaceModuleStempelfeld()
        { }
        /// <summary>
        /// This holds the title-block implementation registered elsewhere. It reads null until set,
        /// and the setter replaces an earlier value.
        /// </summary>
        public static isl_interface_stempelfeld _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        /// <summary>
        /// The members are numbered from 0 in declaration order, from Datum as 0 through
        /// Projektnummer as 21 and Handzeichen as 24, 25 members in all. Appending keeps existing
        /// values, while inserting renumbers every member after the insertion point. Maßstab_Hoehe,
        /// Maßstab_Laenge and massstab are three distinct members.
        /// </summary>
        public enum VariablenTypen { Datum ,
            Projektname ,
            Plan_Bezeichnung ,
            Planrahmen ,
            Auftraggeber ,
            Achse ,
            Station ,
            Maßstab_Hoehe ,
            Maßstab_Laenge ,
            Firmenname ,
            Bearbeiter ,
            Blattnummer ,
            Baustelle ,
            Namenszusatz ,
            Straße ,
            PLZ ,
            Ort ,
            Freier_Text ,
            massstab ,
            Zeichnungsnummer ,
            Layout ,
            Projektnummer ,
            // Named by 023 (briraTo takeoff sheet): text size, rotation and initials of the title block.
            Size ,
            Rotation ,
            Handzeichen
        }

        //--------------------------------------

        public System.Data.DataTable IF_CreateDatafieldTable()
        {
            throw new NotImplementedException();
        }

        public void IF_DrawToDisplayList(garvotor_interface_graphic_displaylist displaylist, bool withPoints)
        {
            throw new NotImplementedException();
        }

        public double IF_GetFrameHeight()
        {
            throw new NotImplementedException();
        }

        public double IF_GetFrameWidth()
        {
            throw new NotImplementedException();
        }

        public void IF_LoadVariableDataToTable(System.Data.DataTable dtb)
        {
            throw new NotImplementedException();
        }

        public void IF_ProjectDataLoad(string filepath)
        {
            throw new NotImplementedException();
        }

        public void IF_ProjectDataShowForm()
        {
            throw new NotImplementedException();
        }

        public void IF_SaveVariableDataFromTable(System.Data.DataTable dtb)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The typ argument picks which of the VariablenTypen title-block fields value is meant
        /// for.
        /// </summary>
        public void IF_SetVariableByType(VariablenTypen typ, object value)
        {
            throw new NotImplementedException();
        }
    }//schnittstellenclass
} //namespace

namespace solsaBex
{
    /// <summary>
    /// The tool keeps one calculation context reference. All the triangle, neighbour and vertex
    /// hooks are virtual and empty, so a subclass overrides only the notifications it needs and the
    /// rest do nothing.
    /// </summary>
    public class TriangulationCalculationContextEmbeddedTool : isl_interface_triangulationCalculationContextEmbeddedTool
    {
        /// <summary>
        /// This is null until IF_SetCalculationContext is called.
        /// </summary>
        private isl_interface_triangulationCalculationContext CurrentCalculationContext;
        public TriangulationCalculationContextEmbeddedTool()
        { }

        /// <summary>
        /// This replaces any earlier context outright, and null is stored as well.
        /// </summary>
        public virtual void IF_SetCalculationContext(isl_interface_triangulationCalculationContext context)
        {
            CurrentCalculationContext = context;
        }

        /// <summary>
        /// This returns the context last set, or null if none was set.
        /// </summary>
        public virtual isl_interface_triangulationCalculationContext IF_GetCalculationContext()
        {
            return CurrentCalculationContext;
        }

        /// <summary>
        /// The neighbour-triangle hooks take the neighbour tool's triangle type, separate from the
        /// vector-geometry Triangle used by the hooks below.
        /// </summary>
        public virtual void IF_RemoveNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        { }

        public virtual void IF_AddNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        { }

        /// <summary>
        /// The remove, add and change hooks exist for triangles and, further down, for vertices.
        /// Here each one returns without doing anything.
        /// </summary>
        public virtual void IF_RemoveTriangle(valtenia.VectorGeometry.Triangle tri)
        {  }

        public virtual void IF_AddTriangle(valtenia.VectorGeometry.Triangle tri)
        {  }

        public virtual void IF_ChangeTriangle(valtenia.VectorGeometry.Triangle tri)
        {  }

        public virtual void IF_RemoveVertex(valtenia.VectorGeometry.Point point)
        {  }

        public virtual void IF_AddVertex(valtenia.VectorGeometry.Point point)
        { }

        public virtual void IF_ChangeVertex(valtenia.VectorGeometry.Point point)
        {  }

    }//schnittstellenclass
} //namespace

namespace solsaBex
{
    public class InterfaceTriangulationCutAssistant
    {
        //singleton
        static isl_interface_TriangulationCutAssistant _instance;
        public InterfaceTriangulationCutAssistant()
        { }
        /// <summary>
        /// This stores any isl_interface_TriangulationCutAssistant assigned from outside. This
        /// class does not implement that interface itself.
        /// </summary>
        public static isl_interface_TriangulationCutAssistant _Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
            }
        }
        /// <summary>
        /// This base version returns null, so callers get a real object only from a subclass that
        /// overrides it.
        /// </summary>
        public virtual isl_interface_TriangulationCutAssistant CreateNewInstance()
        {
            return null;
        }
        public virtual void iniData(isl_interface_dgmHorizon pitHorizon, List<isl_interface_dgmHorizon> cutHorizons)
        {
            throw new NotImplementedException();
        }
        public virtual bool calculateCuts(bool addNodes, bool adVolumes)
        {
            throw new NotImplementedException();
        }
    } //schnittstellenclass
} //nmaesapce

namespace solsaBex
{
    public class InterfaceTriangulationCutInterface : isl_interface_TriangulationCutInterface
    {
        //singleton
        static isl_interface_TriangulationCutInterface _instance;
        public InterfaceTriangulationCutInterface()
        { }
        /// <summary>
        /// This is the static slot for the cut interface implementation, with the same
        /// last-assignment-wins setter as the other holders.
        /// </summary>
        public static isl_interface_TriangulationCutInterface _Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
            }
        }
        /// <summary>
        /// This returns null unless a subclass overrides it, so a caller must check the result
        /// before use.
        /// </summary>
        public virtual isl_interface_TriangulationCutInterface CreateNewInstance()
        {
            return null;
        }
        public virtual VolumeObject3D GetResultVolume()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetConnectedUpperHorizon()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSeparateHorizonAbtragDeckel()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSeparateHorizonAbtragTopf()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSeparateHorizonAuftragDeckel()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSeparateHorizonAuftragTopf()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSourceHorizonOne()
        {
            throw new System.NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon GetSourceHorizonTwo()
        {
            throw new System.NotImplementedException();
        }

        public virtual bool PerformExtendedSolution(bool createVolume, string volName, Color volColor, bool cutOnTriangles, bool cutOnHulls)
        {
            throw new System.NotImplementedException();
        }
        public virtual bool PerformStandardSolution()
        {
            throw new System.NotImplementedException();
        }
        public virtual bool PerformStandardSolutionCutOnly()
        {
            throw new System.NotImplementedException();
        }
        public virtual bool PerformStandardSolutionHullOnly()
        {
            throw new System.NotImplementedException();
        }
        public virtual bool PerformStandardSolutionSeparation()
        {
            throw new System.NotImplementedException();
        }
        /// <summary>
        /// This overload takes four flags, one each for the top and bottom of the first and second
        /// source horizons.
        /// </summary>
        public virtual bool PerformStandardSolutionSeparation(bool onetop, bool onebottom, bool twotop, bool twobottom)
        {
            throw new System.NotImplementedException();
        }
        /// <summary>
        /// createCopy defaults to true when a caller passes only the two horizons.
        /// </summary>
        public virtual void SetData(isl_interface_dgmHorizon dgmONE, isl_interface_dgmHorizon dgmTWO, bool createCopy = true)
        {
            throw new System.NotImplementedException();
        }
        public virtual void SetSeparateHorizonAbtragDeckel(isl_interface_dgmHorizon horizon)
        {
            throw new System.NotImplementedException();
        }
        public virtual void SetSeparateHorizonAbtragTopf(isl_interface_dgmHorizon horizon)
        {
            throw new System.NotImplementedException();
        }
        public virtual void SetSeparateHorizonAuftragDeckel(isl_interface_dgmHorizon horizon)
        {
            throw new System.NotImplementedException();
        }
        public virtual void SetSeparateHorizonAuftragTopf(isl_interface_dgmHorizon horizon)
        {
            throw new System.NotImplementedException();
        }
    } //schnittstellenclass
} //nmaesapce

namespace solsaBex
{
    public class InterfaceToolTreeListUpdate : isl_interface_ToolTreeListUpdate
    {
        //singleton
        static isl_interface_ToolTreeListUpdate _instance;
        public InterfaceToolTreeListUpdate()
        { }
        /// <summary>
        /// This holds the tree-list update implementation. It reads null until assigned, and later
        /// assignments replace it.
        /// </summary>
        public static isl_interface_ToolTreeListUpdate _Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// The two overloads look up an image index, one from a tree node and the other from an
        /// icon name.
        /// </summary>
        public int GetImageIndex(isl_interface_commonData_ObjectNode node)
        {
            throw new System.NotImplementedException();
        }
        
        public int GetImageIndex(string iconName)
        {
            throw new System.NotImplementedException();
        }
    } //schnittstellenclass
} //namespace
