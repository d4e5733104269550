using GeometrieManager;
using solsaBex;
using galvoTo;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ixderen.FUNCTIONS
{
    /// <summary>
    /// Base class for all funktionbuildblock interactive functions.
    /// Set the Performingtool automtic within the constructor.
    /// </summary>
    public class baseModuleFunctionBaseClass : InteractiveFunctionBase
    {
        /// <summary>
        /// Every derived constructor registers the new instance as the current function, so IC
        /// always points at the most recently constructed function object.
        /// </summary>
        public baseModuleFunctionBaseClass()
        {
            baseModuleInteractiveTool._Instance.SetCurrentFunctionObject(this);
        }
    }

    /// <summary>
    /// Performing tool for the interactive functions.
    /// 1. the currentfunction object registers itself by calling SetCurrentFunctionObject
    /// 2. for each new selection call function InitSelection
    /// 3. for pick points and selection call the matching function of the "IC" InteractiveContext;
    /// 4. the selected objects are stored inside SelectedObjectList.
    /// </summary>
    public class baseModuleInteractiveTool
    {
        private baseModuleInteractiveTool() { }

        /// <summary>
        /// Created eagerly with the type, so _Instance is never null, and all functions share this
        /// one tool and its SelectedObjectList.
        /// </summary>
        private static baseModuleInteractiveTool _instance = new baseModuleInteractiveTool();

        public static baseModuleInteractiveTool _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Stays null until the first base-class constructor runs, so IC throws before any function
        /// has been constructed.
        /// </summary>
        baseModuleFunctionBaseClass CurrentPerformedFunction;

        public List<object> SelectedObjectList = new List<object>();

        private InteractiveFunctionContext IC
        {
            get { return CurrentPerformedFunction.IC; }
        }

        /// <summary>
        /// Rebinds the shared interactive tool to the module graphic on every registration and
        /// replaces any function registered before.
        /// </summary>
        public void SetCurrentFunctionObject(baseModuleFunctionBaseClass funobj)
        {
            InteractiveFunctionTool._Instance.SetModuleGraphic(baseModuleInterface.GI);
            CurrentPerformedFunction = funobj;
        }
        /// <summary>
        /// inits the selection list for each new selection step.
        /// </summary>
        public void InitSelection()
        {
            SelectedObjectList.Clear();
        }
        /// <summary>
        /// highlight all selected Elements, use only inside the function call !!
        /// </summary>
        public void HighlightSelection()
        {
            IC.GIC.TGL.Clear();
            IC.GIC.TGL.AddColorDef(Color.Cyan);
            IC.GIC.TGL.StartOverlayMode();
            foreach (object o in SelectedObjectList)
            {
                // Only drawable entries are drawn; other objects stay in the list but are not
                // highlighted.
                if (o is garvotor_interface_drawable)
                    ((garvotor_interface_drawable)o).drawObject(IC.GIC.TGL);
            }
            IC.GIC.TGL.StopOverlayMode();
            IC.GIC.RedrawTemp();
        }
        /// <summary>
        /// selects objects of the given type inside the drawing until the selection is cancelled.
        /// </summary>
        public bool SelectObjects(Type selectiontype)
        {
            bool ret = false;
            InitSelection();
            while (true)
            {
                IC.InitSelection();
                if (IC.SelectObject(new Type[] { selectiontype }) == false)
                    break;
                // Picking an object again is ignored, so each object appears in the list at most
                // once.
                if (!SelectedObjectList.Contains(IC.LastSelectedObject))
                    SelectedObjectList.Add(IC.LastSelectedObject);

                HighlightSelection();
            }

            if (SelectedObjectList.Count > 0)
                ret = true;
            return ret;
        }
    }

    /// <summary>
    /// baseModuleFunction:Change Linedata Height and calculate new Basepoints
    /// </summary>
    public class baseModuleFunctionLineEditHeightChangeBasePoints : baseModuleFunctionBaseClass
    {
        /// <summary>
        /// This default is replaced when the function is started through CallFunction.
        /// </summary>
        ixderen.LineDataFunctions.BaseModuleLineEditHeight.FunctionObject gripObj = new 
            ixderen.LineDataFunctions.BaseModuleLineEditHeight.FunctionObject();

        public static void CallFunction(ixderen.LineDataFunctions.BaseModuleLineEditHeight.FunctionObject obj)
        {
            // Constructing the object registers it as the current function before
            // PerformSingleFunction runs.
            var fo = new baseModuleFunctionLineEditHeightChangeBasePoints()
            {
                gripObj = obj
            };
            fo.PerformSingleFunction();
        }

        public override bool PerformingFunction()
        {
            // A new grip context is created for each run and closed after the grip interaction
            // returns.
            graphicInteractiveGripTool._Instance.GC = baseModuleInterface.GI.CreateInteractiveContext();
            IC.DisplayText("Benennen Sie die Profillinie");
            IC.GIC.SetKeyEventDelegate(gripObj.CallOnKeyEvent);
            graphicInteractiveGripTool._Instance.PerformWithSingleObject(IC.GIC, (garvotor_interface_grip)gripObj, false, null);
            graphicInteractiveGripTool._Instance.GC.CloseContext();
            return true;
        }
    }

    /// <summary>
    /// baseModuleFunction: Change Station
    /// </summary>
    public class baseModuleFunctionStationedAreaChangeStation : baseModuleFunctionBaseClass
    {
        solsaBex.IGMStationedArea gripObj;

        public static void CallFunction(IGMStationedArea obj)
        {
            var fo = new baseModuleFunctionStationedAreaChangeStation()
            {
                gripObj = obj
            };
            fo.PerformSingleFunction();
        }

        public override bool PerformingFunction()
        {
            // Only stationed areas that also implement the grip interface can be moved; for any
            // other area this returns false without opening a context.
            if(gripObj is lorlaZa.garvotor_interface_grip)
            {
                graphicInteractiveGripTool._Instance.GC = baseModuleInterface.GI.CreateInteractiveContext();
                IC.DisplayText("Verschieben Sie die Station");
            
                graphicInteractiveGripTool._Instance.PerformWithSingleObject(
                    graphicInteractiveGripTool._Instance.GC, 
                    (garvotor_interface_grip)gripObj, false, null);

                graphicInteractiveGripTool._Instance.GC.CloseContext();
                return true;
            }

            return false;

        }
    }


}
