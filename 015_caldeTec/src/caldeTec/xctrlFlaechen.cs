/*
 * Lists the parts of the current profile macro and shows the selected part in a property grid,
 * with combo-box editors for component types and materials. The constructor subscribes to add and
 * remove events on the StyleManagement and garvotor_ComponentTypes singletons, so both editor
 * lists follow those collections for the control's lifetime. The material list is first filled at
 * Load, outside design mode. SetDataSources binds the list to
 * Data._Instance._ProfileMacro._MacroParts. Selecting an entry puts it into the grid and has
 * Graphic draw it.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ObreDex;
using solvino;
using solvino.zalroRia;
using zendeRa;
using DevExpress.XtraVerticalGrid.Rows;
namespace caldeTec
{
    public partial class xctrlFlaechen : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlFlaechen()
        {
            InitializeComponent();

            StyleManagement._Instance.MaterialAdded += AddMaterial;
            StyleManagement._Instance.MaterialRemoving += RemoveMaterial;

            repositoryItemComboBoxComponentType.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);

            // Registering these as DefaultEditors makes the grid use the combo boxes for every
            // property of type garvotor_ComponentType or GARVOTORMaterial, not just for named
            // rows.
            int hm1 = this.propertyGridControlFlaechen.DefaultEditors.Add(typeof(garvotor_ComponentType), repositoryItemComboBoxComponentType);
            int hm2 = this.propertyGridControlFlaechen.DefaultEditors.Add(typeof(GARVOTORMaterial), repositoryItemComboBoxMaterial);

            // The component-type items are filled once above, and these handlers then add and
            // remove single items so the list stays in step.
            garvotor_ComponentTypes._Instance.ComponentTypeAdded += (c) =>
            {
                int a = repositoryItemComboBoxComponentType.Items.Add(c);
            };
            garvotor_ComponentTypes._Instance.ComponentTypeRemoving += (c) =>
            {
                repositoryItemComboBoxComponentType.Items.Remove(c);
            };
        }

        private void RemoveMaterial(GARVOTORMaterial obj)
        {
            int count1 = this.repositoryItemComboBoxMaterial.Items.Count;
            repositoryItemComboBoxMaterial.Items.Remove(obj);
            int count2 = this.repositoryItemComboBoxMaterial.Items.Count;
            // Equal counts mean Remove found nothing to take out, so the whole list is rebuilt
            // from StyleManagement instead of being left stale.
            if (count1 == count2)
            {
                //repository hat wohl schon einen string daraus gemacht
                SetComboBoxMaterialItems();
            }
        }

        private void AddMaterial(GARVOTORMaterial obj)
        {
            int count1 = this.repositoryItemComboBoxMaterial.Items.Count;
            int a = repositoryItemComboBoxMaterial.Items.Add(obj);
            int count2 = this.repositoryItemComboBoxMaterial.Items.Count;
            // An unchanged count after Add is handled the same way, by rebuilding the full list.
            if (count1 == count2)
            {
                //repository hat wohl schon einen string daraus gemacht
                SetComboBoxMaterialItems();
            }
        }

        private void SetComboBoxMaterialItems()
        {
            // The rebuild always puts NoneMaterial first, followed by GarvotorMaterialList in its
            // own order, between BeginInit and EndInit.
            this.repositoryItemComboBoxMaterial.BeginInit();
            this.repositoryItemComboBoxMaterial.Items.Clear();
            repositoryItemComboBoxMaterial.Items.Add(StyleManagement.NoneMaterial);

            repositoryItemComboBoxMaterial.Items.AddRange(StyleManagement._Instance.GarvotorMaterialList.ToList());
            this.repositoryItemComboBoxMaterial.EndInit();
        }

		/// <summary>
		/// returns null if no part is selected at the moment
		/// </summary>
		public partOfMacro _SelectedFlaeche
        {
            // The getter has a side effect. When no partOfMacro is selected but the list has
            // items, it selects item 0, which fires SelectedIndexChanged. It still returns null
            // for that call.
            get
            {
                if (listBoxControlFlaechen.SelectedItem != null)
                {
                    if (listBoxControlFlaechen.SelectedItem is partOfMacro)
                    {
                        return listBoxControlFlaechen.SelectedItem as partOfMacro;
                    }
                }
                if (listBoxControlFlaechen.ItemCount > 0)
                {
                    listBoxControlFlaechen.SelectedItem = listBoxControlFlaechen.GetItem(0);
                }
                return null;
            }
        }

        public void SetDataSources()
        {
            // Setting null first makes the list re-read the collection even when the same instance
            // is assigned again.
            this.listBoxControlFlaechen.DataSource = null;       
            this.listBoxControlFlaechen.DataSource = Data._Instance._ProfileMacro._MacroParts;
        }
        private void listBoxControlFlaechen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is cleared first, so a selection that is not a partOfMacro leaves it empty;
            // only partOfMacro items are shown and drawn.
            this.propertyGridControlFlaechen.SelectedObject = null;
            if (listBoxControlFlaechen.SelectedItem is partOfMacro)
            {
                propertyGridControlFlaechen.SelectedObject = listBoxControlFlaechen.SelectedItem;
                Graphic._Instance.drawSelectedObject(listBoxControlFlaechen.SelectedItem);
            }
        }

        private void xctrlFlaechen_Load(object sender, EventArgs e)
        {
            // The material items are filled only at run time.
            if (!this.DesignMode)
            {
                SetComboBoxMaterialItems();
            }
        }
    }
}
