/*
 * Starts a point import: a filename chosen in a dialog, or passed in, is handed to a new
 * baseModulePointImportAssistent, and the empty virtual hooks for the assistant form and the data
 * display run only if that file opens.
 */
namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// Import Points with whizzard
    /// </summary>
    public class baseModulePointImportUI : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Set by EstablishConnection; Instance stays null until then.
        /// </summary>
        private static baseModulePointImportUI _instance;
        public baseModulePointImportAssistent ImportData = null;

        public baseModulePointImportUI()
        {
        }

        public static baseModulePointImportUI Instance
        {
            get { return _instance; }
        }

        public void EstablishConnection()
        {
            _instance = this;
        }

        public void ImportWithAssistent()
        {
            var ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Title = LocalizeDefaultHandler.LocString(129631);
            ofd.Filter = LocalizeDefaultHandler.LocString(144565);
            string basepath = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            // Cancelling the dialog imports nothing.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ImportWithAssistent(ofd.FileName);
            }
        }

        public void ImportWithAssistent(string filename)
        {
            // Each import replaces ImportData with a new assistant, even when opening the file
            // fails.
            ImportData = new baseModulePointImportAssistent();
            if (ImportData.openFile(filename))
            {
                CallAssistentForm();
                CallDisplayData();
            }
        }

        public virtual void CallAssistentForm()
        {
            
        }

        public virtual void CallDisplayData()
        {
            
        }
    }
}
