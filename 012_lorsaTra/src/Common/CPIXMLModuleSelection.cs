/*
 * Row model for one module in a CPIXML export selection list, pairing a ModuleBase with the
 * ModuleResponsibility it is bound to. The grid takes its columns from PropertiesAndHeaders and
 * its locked cells from ReadonlyFields. Checked, IgnoreVisibility and Description are plain
 * settable state.
 */
using DevExpress.Utils.Layout.Table;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using solvino;
using solvino.GAEB;
using solvino.solsaBex;
using caltaBex;
using System;
using System.Collections.Generic;

namespace lorsaTra.Common
{
    public class CPIXMLModuleSelection : IModuleSelection
    {
        public bool Readonly { get; set; }
        public CPIXMLModuleSelection(ModuleBase module, ModuleResponsibility moduleResponsibility)
        {
            // A null module is rejected here because ModuleName dereferences it; the
            // responsibility may be null.
            Module = module ?? throw new ArgumentNullException(nameof(module));
            BoundResponsibility = moduleResponsibility;
        }
        public ModuleBase Module { get; set; }
        public bool Checked { get; set; }
        public bool IgnoreVisibility { get; set; }
        public string Description { get; set; }

        public ModuleResponsibility BoundResponsibility { get; }
        
        public string ModuleName => Module.ModuleInformation.ModuleName;

        public HashSet<string> ReadonlyFields
        {
            get
            {
                // A new set is built on each get, and all three visible columns, including
                // Checked, are listed as read-only.
                HashSet<string> output = new HashSet<string>();
                bool addedModuleName = output.Add(nameof(ModuleName));
                bool addedChecked = output.Add(nameof(Checked));
                bool addedDescription = output.Add(nameof(Description));

                return output;
            }
        }
        public Dictionary<string, RepositoryItem> InPlaceEditors => new Dictionary<string, RepositoryItem>();

        public Dictionary<string, string> PropertiesAndHeaders => new Dictionary<string, string>
          {
                [nameof(ModuleName)] = "Firmenpräfix",
                [nameof(Description)] = "Beschreibung",
                [nameof(Checked)] = "x"
          };

        public (ModuleBase module, bool ignoreVisibility, ModuleResponsibility moduleResponsibiliy) Deconstruct() => (Module, IgnoreVisibility, BoundResponsibility);

        /// <summary>
        /// Formats as the name followed by [X] when checked or [ ] when not, for example "Wall [X]
        /// " with a trailing space.
        /// </summary>
        public override string ToString() => string.Format("{0} [{1}] ", ModuleName, Checked ? 'X' : ' ');

    }
}
