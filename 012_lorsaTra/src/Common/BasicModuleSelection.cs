/*
 * Default row model for a module selection list. It wraps one ModuleBase with Checked and Readonly
 * flags and supplies no responsibility, no read-only fields, no in-place editors and a single
 * column header for the module name. Every member is virtual so derived selections can replace
 * these defaults.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraSpreadsheet.Model;
using prirozo;
using solsaBex;
using solvino;
using solvino.GAEB;
using solvino.solsaBex;
using sytaTec;
using caltaBex;
using fennoNor.garvotor_common;
using Newtonsoft.Json.Linq;

namespace lorsaTra.Common
{
    public class BasicModuleSelection : IModuleSelection
    {
        public BasicModuleSelection(ModuleBase module)
        {
            Module = module;
        }
        public virtual ModuleBase Module { get; set; }
        
        public virtual bool Readonly { get; set; }

        public virtual bool Checked { get; set; }

        public virtual string ModuleName => Module.ModuleInformation.ModuleName;

        public virtual ModuleResponsibility BoundResponsibility => null;
        /// <summary>
        /// Each of these collections is built anew on every get, so changes made to a returned
        /// instance are not kept.
        /// </summary>
        public virtual HashSet<string> ReadonlyFields => new HashSet<string>();

        public virtual Dictionary<string, RepositoryItem> InPlaceEditors => new Dictionary<string, RepositoryItem>();

        public virtual Dictionary<string, string> PropertiesAndHeaders => new Dictionary<string, string>
            {
                [nameof(ModuleName)] = "Bauabschnitt",
            };
    }
}
