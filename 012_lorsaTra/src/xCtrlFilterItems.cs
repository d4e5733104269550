/*
 * Shows construction properties, grouped by component category, as a checked list. The user can
 * untick entries, and the ticked ones are returned regrouped by category. The constructor stores
 * the incoming dictionary, and the Load handler flattens it into FilterElement rows that all start
 * checked. Selected then builds a new dictionary from whatever is still checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using zendaZa.garvotor_bauabschnitte;
using DevExpress.XtraEditors;
using solvino;
using DevExpress.XtraLayout;
using zalroRia;
using System.Collections.Generic;

namespace lorsaTra
{

    public partial class xCtrlFilterItems : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// This dictionary is held unchanged; Selected builds a new dictionary instead of editing
        /// this one.
        /// </summary>
        private Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> filteredItems;
        public xCtrlFilterItems(Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> filteredItems)
        {
            InitializeComponent();
            this.filteredItems = filteredItems;
        }

        /// <summary>
        /// Rows follow the dictionary's key order and, within each key, the list order, so a
        /// category with an empty list adds no row.
        /// </summary>
        private void xCtrlFilterItems_Load(object sender, EventArgs e)
        {
            IList<FilterElement> filterList = new System.Collections.Generic.List<FilterElement>();
            foreach (ComponentTypeCategories cat in filteredItems.Keys)
            {
                foreach (Bauabschnitt_ConstructionProperty cp in filteredItems[cat])
                {
                    filterList.Add(new FilterElement(cat, cp));
                }
            }
            this.checkedListBoxControl1.DataSource = filterList;
            // Select and check every row, so Selected returns all items until the user unticks some.
            this.checkedListBoxControl1.SelectAll();
            this.checkedListBoxControl1.CheckAll();
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // OK only closes the hosting form; the user's choice stays in the list's check state.
            this.ParentForm.Close();
        }
        public bool AnySelection
        {
            get
            {
                // Reads the selected rows, not the checked ones, so unticking an item does not
                // change this value.
                return this.checkedListBoxControl1.SelectedItems.Any();
            }
        }
        public Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> Selected
        {
            get
            {
                // Categories with no ticked rows drop out, so {A:[p1,p2], B:[p3]} with p3 unticked
                // gives {A:[p1,p2]}.
                return this.checkedListBoxControl1.CheckedItems.OfType<FilterElement>().GroupBy(f => f.Categorie)
  .ToDictionary(g => g.Key, g => g.Select(f => f.ConstructionProperty).ToList());
            }
        }
    }

    internal class FilterElement
    {
        public FilterElement(ComponentTypeCategories cat, Bauabschnitt_ConstructionProperty cp)
        {
            this.Categorie = cat;
            this.ConstructionProperty = cp;
        }

        internal Bauabschnitt_ConstructionProperty ConstructionProperty { get; }
        internal ComponentTypeCategories Categorie { get; }

        public override string ToString()
        {
            // Every VolumeInfo must be a CuttableBody or the cast throws, and a null material
            // leaves the last part empty.
            return this.ConstructionProperty.VolumeInfo.ToString()+ " - "+((zendaZa.ixderen.Koerper3DFunctions.BAP.CuttableBody)this.ConstructionProperty.VolumeInfo).VolumeObject.ComponentType.Description+ " - " + ((zendaZa.ixderen.Koerper3DFunctions.BAP.CuttableBody)this.ConstructionProperty.VolumeInfo).VolumeObject._Material?._Bezeichnung;
        }

    }
}
