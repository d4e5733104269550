/*
 * Base for graphic input handlers. The right-click and hover hooks are empty virtuals.
 * SelectMultipleObjects runs a direct selection through the shared InputHandlerInteractive
 * instance on the current data source module.
 */
namespace lorlaZa
{
    using solvino.lorlaZa;
    using System.Collections.Generic;

    public class GraphicInputInterfaceBase
    {
        public graphicDataSourceModule CurrentDataSourceModule;
        
        public GraphicInputInterfaceBase()
        {
        }

        #region Event handling
        public virtual void MouseDownRight(double mousex, double mousey, double worldx, double worldy)
        { 
        }

        public virtual void MouseHover(double mousex, double mousey, double worldx, double worldy)
        { 
        }
        #endregion

        /// <summary>
        /// Appends each selected object to selobj without clearing it first. When no hit is
        /// reported, it returns false and leaves the list untouched. CurrentDataSourceModule is
        /// passed on as is.
        /// </summary>
        public bool SelectMultipleObjects(double worldx, double worldy, double radius, List<object> selobj)
        {
            if (solvino.lorlaZa.InputHandler.InputHandlerInteractive._Instance.ObjectSelectionDirect(CurrentDataSourceModule, worldx, worldy, radius))
            {
                foreach (graphicDataSourceModule.SelectionData2D.SelectionEntry selentry in solvino.lorlaZa.InputHandler.InputHandlerInteractive._Instance.CurrentState.SelectedObjectList)
                {
                    selobj.Add(selentry.SelectedObject);
                }
                return true;
            }
            return false;
        }
    }
}
