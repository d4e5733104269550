/*
 * Base class for interactive functions that also serve as undo actions. PerformSingleFunction
 * hands the object to InteractiveFunctionTool. The tool pushes it on the undo stack, assigns IC,
 * and runs either the given delegate or PerformingFunction. Subclasses override
 * PerformingFunction, GetFunctionName and OnClose. IC is set only by that run, so members that use
 * it must be called from inside it.
 */
using System.Linq;

namespace galvoTo
{
    public abstract class InteractiveFunctionBase : jaldavex.UndoBaseSolution.ActionBase
    {
        InteractiveFunctionContext InteractiveContext;

        #region init and close function
        protected InteractiveFunctionBase()
        {
        }
        #endregion

        #region public access
        public InteractiveFunctionContext IC
        {
            get
            {
                return InteractiveContext;
            }
            set
            {
                this.InteractiveContext = value;
            }
        }
        #endregion

        public bool PerformSingleFunction(PerformFunctionDelegate fun)
        {
            return InteractiveFunctionTool.PerformSingleFunction(this,fun);
        }

        public bool PerformSingleFunction()
        {
            return InteractiveFunctionTool.PerformSingleFunction(this);
        }

        public virtual bool PerformingFunction()
        {
            return false;
        }
        public virtual void OnClose()
        {
        }

        /// <summary>
        /// Used as the undo entry's name when the action is pushed; override this to give each
        /// function its own label.
        /// </summary>
        public virtual string GetFunctionName()
        {
            return "Function 01";
        }


        /// <summary>
        /// actualize the interactive object graphic data.
        /// </summary>
        public void CallUpdateChangedObject(object changeobj)
        {
            InteractiveObjectData iod = IC.GetInteractiveObject(changeobj);
            if(iod!=null)
            {
                // The registered object is given the context's temporary display list before it
                // updates, so it redraws into the temporary graphics.
                iod.GL = IC.TGL;
                iod.InteractiveObject.IFUpdateData(iod);
            }
            else
            {
                // Unregistered objects that implement IFInteractiveFunction are still updated, but
                // with null data, so they get no display list.
                IFInteractiveFunction ifintfu = changeobj as IFInteractiveFunction;
                if (ifintfu != null)
                {
                    ifintfu.IFUpdateData(null);
                }
            }
        }

        public void RegisterUNDOAction ()
        {
            jaldavex.UndoBaseSolution._Instance.PushAction(this, GetFunctionName());
        }
        public void RegisterUNDOPoint()
        {
            jaldavex.UndoBaseSolution._Instance.PushActionPoint();
        }

        public void PerformUNDO()
        {
            jaldavex.UndoBaseSolution.ActionBase res = jaldavex.UndoBaseSolution._Instance.UndoLast();
        }
        public void ClearUNDO()
        {
            jaldavex.UndoBaseSolution._Instance.ActionList.Clear();
        }

        public void ClearAndPushNewAction()
        {
            IC.InteractiveTool.ClearAndPushNewAction(this);
        }

        #region ActionBase Methoden
        public override bool Undo(bool undoLinks = true)
        {
            // ToList takes a copy, so IFUpdateData may change the dictionary during the loop. Only
            // the first entry with an interactive object is updated before returning true; false
            // means no entry had one.
            foreach (InteractiveObjectData iod in IC.InteractiveObjectDataDict.Values.ToList())
            {
                if (iod.InteractiveObject != null)
                {
                    iod.InteractiveObject.IFUpdateData(iod);
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
