/*
 * Holds which print option groups, filters and buttons are shown; every flag starts as true.
 * ShowFilterOptions is derived from the four filter flags each time it is read.
 */
using System.Windows.Forms;

namespace brisaVia
{
    public class PrintVisibilityOptions
    {
        private bool _showPrintOptions = true;
        private bool _showFilterOptions = true;
        private bool _showPeriodFilter = true;
        private bool _showBranchFilter = true;
        private bool _showCostBearerFilter = true;
        private bool _showLocationFilter = true;
        private bool _showCalcOptions = true;
        private bool _showOK = true;
        private bool _showCancel = true;

        public PrintVisibilityOptions()
        { }

        public bool ShowPrintOptions
        {
            get { return _showPrintOptions; }
            set { _showPrintOptions = value; }
        }
        public bool ShowFilterOptions
        {
            get
            {
                if (_showFilterOptions)
                {
                    // While the flag is still true, it is recomputed from the four filter flags
                    // and stored. Once all four are false, it becomes false and stays false even
                    // if a filter is switched back on, until ShowFilterOptions is set to true
                    // again. For example, clearing all four filters and reading gives false;
                    // setting ShowPeriodFilter to true afterwards still reads false.
                    _showFilterOptions = ShowPeriodFilter ||
                        ShowBranchFilter ||
                        ShowCostBearerFilter ||
                        ShowLocationFilter;
                }

                return _showFilterOptions;
            }
            set { _showFilterOptions = value; }
        }
        public bool ShowPeriodFilter
        {
            get { return _showPeriodFilter; }
            set { _showPeriodFilter = value; }
        }
        public bool ShowBranchFilter
        {
            get { return _showBranchFilter; }
            set { _showBranchFilter = value; }
        }
        public bool ShowCostBearerFilter
        {
            get { return _showCostBearerFilter; }
            set { _showCostBearerFilter = value; }
        }
        public bool ShowLocationFilter
        {
            get { return _showLocationFilter; }
            set { _showLocationFilter = value; }
        }
        public bool ShowCalcOptions
        {
            get { return _showCalcOptions; }
            set { _showCalcOptions = value; }
        }
        public bool ShowOK
        {
            get { return _showOK; }
            set { _showOK = value; }
        }
        public bool ShowCancel
        {
            get { return _showCancel; }
            set { _showCancel = value; }
        }
    }
}
