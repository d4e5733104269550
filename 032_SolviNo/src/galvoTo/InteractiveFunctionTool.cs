/*
 * Runs interactive functions through one shared instance. Each run pushes the function on the undo
 * stack under its name, then creates and starts a fresh InteractiveFunctionContext and assigns it
 * to the function's IC. It then calls the work delegate and stops the context. SetModuleGraphic
 * has to be called beforehand, because starting a context uses CurrentDataSourceModule.
 */
namespace galvoTo
{
    public class InteractiveFunctionTool
    {
        public lorlaZa.graphicDataSourceModule CurrentDataSourceModule;
        /// <summary>
        /// Replaced by a new context on each run, so it refers to the latest run's context.
        /// </summary>
        public InteractiveFunctionContext CurrentContext;
        
        public InteractiveFunctionTool()
        {
        }

        #region static access interface
        private static InteractiveFunctionTool _instance = new InteractiveFunctionTool();
        public static InteractiveFunctionTool _Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion


        public void SetModuleGraphic(lorlaZa.graphicDataSourceModule dsm)
        {
            CurrentDataSourceModule = dsm;
        }

        public static bool PerformSingleFunction(InteractiveFunctionBase funobj, PerformFunctionDelegate fun    )
        {
            return  _instance.CallPerformSingleFunction(funobj, fun);
        }
        public static bool PerformSingleFunction(InteractiveFunctionBase funobj)
        {
            return _instance.CallPerformSingleFunction(funobj);
        }
        private bool CallPerformSingleFunction(InteractiveFunctionBase funobj)
        {
            CallPerformSingleFunction(funobj, funobj.PerformingFunction);
            return true;
        }
        public bool CallPerformSingleFunction(InteractiveFunctionBase funobj,PerformFunctionDelegate fun )
        {
            // Pushed before the context exists, so the undo entry is already in place if the
            // delegate is cancelled.
            jaldavex.UndoBaseSolution._Instance.PushAction(funobj, funobj.GetFunctionName());
     
            PrepareFunction();
            funobj.IC = CurrentContext;
            try
            {
                // The delegate's result is not passed on; this method returns true whenever it
                // returns.
                bool res = fun();
            }
            catch (lorlaZa.InputFunctionCancelledException)
            {
                funobj.PerformUNDO();
                funobj.OnClose();
            }
            CloseFunction();
            return true;
        }

        public void ClearAndPushNewAction(InteractiveFunctionBase funobj)
        {
            // The undo list is cleared before funobj is pushed, so the push goes onto an emptied
            // list.
            jaldavex.UndoBaseSolution._Instance.ClearActionList();
            jaldavex.UndoBaseSolution._Instance.PushAction(funobj, funobj.GetFunctionName());

        }

        private void PrepareFunction()
        {
            CurrentContext = new InteractiveFunctionContext(this);
            CurrentContext.StartFunction();

        }
        private void CloseFunction()
        {
            CurrentContext.StopFunction();
        }
    }
}
