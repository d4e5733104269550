using caltaBex;

using fenreNo;

namespace lorlaVex
{
    /// <summary>
    /// Delivers the Instance to call interfaces from the self created GUI-part. 
    /// To use this functions you have implement this class
    /// </summary>
    public class cadModuleUI
    {
        #region data-section
        /// <summary>
        /// Holds one shared implementation set from outside; it stays null until a caller assigns
        /// it, so users must check before calling through it.
        /// </summary>
        private static cadModuleUI _instance = null;
        #endregion data-section

        #region constructors-and-destructors
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public cadModuleUI()
        {
        }
        #endregion constructors-and-destructors

        #region properties
        /// <summary>
        /// Delivers the instance of implemented class 
        /// </summary>
        public static cadModuleUI _Instance
        {
            // The setter lets the GUI part register a subclass whose overrides replace the empty
            // virtual methods below.
            get { return _instance; }
            set { _instance = value; }
        }
        #endregion properties

        #region functions
        /// <summary>
        /// Calls the user interface.
        /// </summary>
        public virtual void CallActivateModuleUI()
        {
        }

        /// <summary>
        /// Causes the data to be loaded into the UI.
        /// </summary>
        public virtual void PerformLoadData()
        {
        }
        #endregion functions-for-function-module
    } //calss cadModuleUI
} //namespace lorlaVex
