/*
 * Holds the flags and error list for one survey import: whether the module has data, whether point
 * and line sources are needed, and which ImportOnlyOptions mode applies. ClearOrResetAll returns
 * the flags and errors to their starting state but keeps the mode.
 */
using solvino;

namespace bridaVo
{
    public class SurveyImportOption : ISurveyImportOption
    {
        private bool _modulHasDataToImport;
        private bool _pointSourceNeeded;
        private bool _lineSourceNeeded;
        private ImportOnlyOptions _onlyOptions;
        private GARVOTOR_errorList _errorList = new GARVOTOR_errorList();

        public SurveyImportOption() 
        {
            // New options start in the LinesWithCodeAllocation mode, and the three flags start
            // false.
            _onlyOptions = ImportOnlyOptions.LinesWithCodeAllocation;
        }

        public bool PointSourceNeeded
        {
            get
            {
                return _pointSourceNeeded;
            }
            set
            {
                _pointSourceNeeded = value;
            }
        }
        public bool LineSourceNeeded
        {
            get
            {
                return _lineSourceNeeded;
            }
            set
            {
                _lineSourceNeeded = value;
            }
        }

        public bool ModulHasDataToImport
        {
            get
            {
                return _modulHasDataToImport;
            }
            set
            {
                _modulHasDataToImport= value;
            }
        }

        public GARVOTOR_errorList ErrorList
        {
            get
            {
                return _errorList;
            }
            // The setter can swap in another list or null. ClearOrResetAll calls clearErrors on
            // whatever list is held, so a null list makes it throw NullReferenceException.
            set
            {
                _errorList= value;
            }
        }

        public ImportOnlyOptions ImportOnlyOptions
        {
            get
            {
                return _onlyOptions;
            }
            set
            {
                _onlyOptions= value;
            }
        }

        public void ClearOrResetAll()
        {
            _modulHasDataToImport = false;
            _pointSourceNeeded = false;
            _lineSourceNeeded = false;
            // Clears the held error list in place instead of creating a new one, so references
            // obtained through ErrorList stay valid.
            _errorList.clearErrors();
        }
    }
}
