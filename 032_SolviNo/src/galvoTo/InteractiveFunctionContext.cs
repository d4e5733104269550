/*
 * Holds the state of one interactive function run: interactive objects registered by key, the
 * graphic interactive context GIC, and the outcome of the latest selection or coordinate input.
 * StartFunction clears the registrations, cancels what the current data source module is running,
 * and creates GIC. Every drawing, selection and cursor member goes through GIC and needs that call
 * first. StopFunction closes GIC and refreshes the project graphics. Selection calls reset the
 * Last* results, then fill only the ones for the input kind that arrived.
 */
using System;
using System.Collections.Generic;

namespace galvoTo
{
    /// <summary>
    /// Links an interactive object to the key it was registered under and to the display list it
    /// draws into. The list is set from TGL before each update.
    /// </summary>
    public class InteractiveObjectData
    {
        public IFInteractiveFunction InteractiveObject;
        public object KeyObject;
        public lorlaZa.localDisplayList GL;
    }


    public class InteractiveFunctionContext
    {
        private InteractiveFunctionTool interactiveTool;

        /// <summary>
        /// Holds at most one entry per key; a new registration for a key replaces the old one.
        /// </summary>
        public Dictionary<object, InteractiveObjectData> InteractiveObjectDataDict = new Dictionary<object, InteractiveObjectData>();

        public lorlaZa.InputKind LastInputResult = lorlaZa.InputKind.InputNothing;
        public object LastSelectedObject = null;
        public object LastSelectedDisplaylistObject = null; 

        /// <summary>
        /// Written only when a coordinate input arrives and never reset, so these hold a meaningful
        /// value only while LastInputResult is InputCoord.
        /// </summary>
        public double LastCoordX;
        public double LastCoordY;
        public double LastCoordZ;

        public lorlaZa.graphicInteractiveContext GIC;


        public InteractiveFunctionContext(InteractiveFunctionTool tool)
        {
            this.InteractiveTool = tool;
        }

        #region public access
        public InteractiveFunctionTool InteractiveTool
        {
            get
            {
                return interactiveTool;
            }
            set
            {
                this.interactiveTool = value;
            }
        }
        #endregion
        #region init and close function
        public void StartFunction()
        {
            InteractiveObjectDataDict.Clear();
            // The module's current function is cancelled before the new context is created.
            // CurrentDataSourceModule must already be set on the tool.
            this.InteractiveTool.CurrentDataSourceModule.CancelCurrentFunction();
            GIC = this.InteractiveTool.CurrentDataSourceModule.CreateInteractiveContext(true, true); 
        }
        public void StopFunction()
        {
            GIC.CloseContext();
            solsaBex.InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
        }
        #endregion

        #region interface drawing
        public lorlaZa.localDisplayList TGL
        {
            get
            {
                return GIC.TGL;
            }
        }
        public void RedrawTemp()
        {
            GIC.RedrawTemp();
        }
        public void RedrawAll()
        {
            GIC.RedrawAll();
        }
        public void RedrawComplete()
        {
            solsaBex.InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
        }
            public void ClearTemp()
        {
            GIC.ClearTemp();
        }

        #endregion
        #region interface selection

        public void SetSelectionEventFunction(lorlaZa.graphicInteractiveContext.CallOnSelectionDelegate function)
        {
            GIC.SetSelectionDelegate(function);
        }
        public void RemoveSelectionEventFunction()
        {
            GIC.RemoveSelectionDelegate();
        }
        /// <summary>
        /// Objects that are not IFInteractiveFunction are ignored. For interactive objects, a null
        /// keyobj makes the dictionary lookup throw ArgumentNullException.
        /// </summary>
        public void RegisterInteractiveObject(object selobj,object keyobj)
        {
            if (selobj is IFInteractiveFunction)
            {
                InteractiveObjectData iod = new InteractiveObjectData();
                iod.InteractiveObject = (IFInteractiveFunction)selobj;
                iod.KeyObject = keyobj;
                if (InteractiveObjectDataDict.ContainsKey(keyobj))
                {
                    bool res = InteractiveObjectDataDict.Remove(keyobj);
                }
                InteractiveObjectDataDict.Add(keyobj, iod);
            }
        
        }
        /// <summary>
        /// Returns null for a key that was never registered.
        /// </summary>
        public InteractiveObjectData GetInteractiveObject(object keyobj)
        {
            InteractiveObjectData iod = null;
            if (InteractiveObjectDataDict.ContainsKey(keyobj))
            {
                iod = InteractiveObjectDataDict[keyobj];
            }
            return iod;
        }
        #endregion

        private void InitSelectionInternal()
        {
            LastInputResult = lorlaZa.InputKind.InputNothing;
            LastSelectedObject = null;
            LastSelectedDisplaylistObject = null;
        }

        /// <summary>
        /// Adds the types to GIC and selects, but unlike InitSelection(types) it does not call
        /// GIC.InitSelection first.
        /// </summary>
        public bool SelectObject(params System.Type[] selectiontypes)
        {
            GIC.AddSelectionByTypes(selectiontypes);
            return SelectObject();
        }
        public void InitSelection()
        {
            GIC.InitSelection();
        }
        public void InitSelection(params System.Type[] selectiontypes)
        {
            GIC.InitSelection();
            GIC.AddSelectionByTypes(selectiontypes);
        }
        /// <summary>
        /// Returns true only for InputSelect. Any other result leaves LastSelectedObject and
        /// LastSelectedDisplaylistObject null.
        /// </summary>
        public bool SelectObject()
        {
            InitSelectionInternal();
            LastInputResult = GIC.SelectObject();
            if (LastInputResult == lorlaZa.InputKind.InputSelect)
            {
                LastSelectedObject = GIC.SelectedObject;
                LastSelectedDisplaylistObject = GIC.SelectedDisplaylistObject;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Accepts either a pick or a coordinate, and both return true. A pick fills the selected
        /// objects. A coordinate fills LastCoordX to LastCoordZ and leaves the selected objects
        /// null.
        /// </summary>
        public bool SelectObjectAndCoord()
        {
            InitSelectionInternal();
            LastInputResult = GIC.InputCoordAndSelect();
            if (LastInputResult == lorlaZa.InputKind.InputSelect)
            {
                LastSelectedObject = GIC.SelectedObject;
                LastSelectedDisplaylistObject = GIC.SelectedDisplaylistObject;
                return true;
            }
            if (LastInputResult == lorlaZa.InputKind.InputCoord)
            {
                LastCoordX = GIC.SelectedCoordX;
                LastCoordY = GIC.SelectedCoordY;
                LastCoordZ = GIC.SelectedCoordZ;
                return true;
            }
            return false;
        }

        public void DisplayText(string text)
        {
            this.GIC.DisplayText(text);
        }

        /// <summary>
        /// One instance is returned by every GetCurrentCursorPosition call, so each call overwrites
        /// what earlier callers received.
        /// </summary>
        private GeometrieManager.GeoPoint CurrentCursorPosition = new GeometrieManager.GeoPoint();

        public solsaBex.InterfacePointBase GetCurrentCursorPosition()
        {
            // Only X and Y are taken from the input handler's world coordinates.
            CurrentCursorPosition.setCoord(GIC.LocalInputHandler.GetWorldCoordX(), GIC.LocalInputHandler.GetWorldCoordY());
            return CurrentCursorPosition;
        }
    }

}
