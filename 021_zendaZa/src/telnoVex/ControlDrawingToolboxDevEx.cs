/*
 * A DevExpress user control that stacks three accordion panels (layer list, properties, types)
 * under a layout picker, all fed from one Teigha drawing. On Load, InitAccordionControl builds the
 * child panels, and SetDatabase and SelectLayer reach into those panels, so they need Load to have
 * run first. SetDatabase stores the DatabaseContainer and scans model space for block attributes.
 * It then hands the database to the layer and type panels and fills the layout combo box from the
 * drawing's layout dictionary. The scan recurses through block references, skips entities on
 * frozen layers, and tallies each attribute tag in the dictionary returned by
 * GARVOTOR_ConversionDef.Get().ListOfAttrib.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Navigation;

using Teigha.Runtime;

namespace telnoVex
{
	public partial class ControlDrawingToolboxDevEx : XtraUserControl
	{
		/// <summary>
		/// The layer panel, its content container and the accordion element hosting it; all three
		/// are created in InitAccordionControl and stay null until Load.
		/// </summary>
		ControlDrawingLayerDevEx controlLayer;
		AccordionContentContainer LayerControlContainer;
		AccordionControlElement acRootLayer;
		
		ControlDrawingPropertyDevEx controlProperty;
		AccordionContentContainer ProperyControlContainer;
		AccordionControlElement acRootProperty;
		
		ControlDrawingTypeDevEx controlTypes;
		AccordionContentContainer TypesControlContainer;
		AccordionControlElement acRootTypes;
		
		/// <summary>
		/// Set only by SetDatabase; LoadAllData and the layout handler dereference it, so both need
		/// SetDatabase to have run.
		/// </summary>
		DatabaseContainer database;
		
		public ControlDrawingToolboxDevEx() {
			InitializeComponent();
		}
		
		/// <summary>
		/// Passes the name straight to the layer panel, which exists only once Load has built it.
		/// </summary>
		public void SelectLayer(string layer) {
			controlLayer.SelectLayer(layer);
		}
		
		/// <summary>
		/// The database is stored before LoadAllData and the panel loads because all of them read
		/// it; the layout list is rebuilt last from the same database.
		/// </summary>
		public void SetDatabase(DatabaseContainer db) {
			database = db;
			LoadAllData();
			controlLayer.database = db;
			controlLayer.LoadAllData();
			controlTypes.database = db;
			controlTypes.LoadAllData();

			// LOAD LAYOUTS
			Teigha.DatabaseServices.LayoutManager lm = Teigha.DatabaseServices.LayoutManager.Current;
			// Stays -1 when no dictionary key equals the current layout name, which leaves the
			// combo box with no selection.
			int selIndex = -1;
			// Cleared first so a second SetDatabase call does not append another copy of every
			// layout name.
			comboBoxEdit_LAYOUT.Properties.Items.Clear();
			using (Teigha.DatabaseServices.DBDictionary layouts = (Teigha.DatabaseServices.DBDictionary)database.database.LayoutDictionaryId.GetObject(Teigha.DatabaseServices.OpenMode.ForRead)) {
				int i=0;
				foreach (Teigha.DatabaseServices.DBDictionaryEntry item in layouts) {
					comboBoxEdit_LAYOUT.Properties.Items.Add(item.Key);
					if (item.Key == lm.CurrentLayout) selIndex = i;
					i++;
				}
			}
			// Setting the index can raise SelectedIndexChanged, so the handler below may run here,
			// reassign the same layout and call ReInit on the display form.
			comboBoxEdit_LAYOUT.SelectedIndex = selIndex;
		}
		
		/// <summary>
		/// Builds three elements in one pattern: a docked child control inside an
		/// AccordionContentContainer, attached to an element of Item style.
		/// </summary>
		void InitAccordionControl() {
			// BeginUpdate and EndUpdate batch the element changes; ExpandElement runs after
			// EndUpdate so the Layout element opens once the list is final.
			toolBox.BeginUpdate();
			toolBox.Dock = DockStyle.Fill;
			
			controlLayer = new ControlDrawingLayerDevEx();
			controlLayer.Dock = DockStyle.Fill;
			
			acRootLayer = new AccordionControlElement();
			acRootLayer.Name = "acRootLayout";
			acRootLayer.Text = "Layout";
			acRootLayer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			
			LayerControlContainer = new AccordionContentContainer();
			acRootLayer.ContentContainer = LayerControlContainer;
			LayerControlContainer.Controls.Add(controlLayer);
			LayerControlContainer.Appearance.BackColor = SystemColors.Control;
			LayerControlContainer.Appearance.Options.UseBackColor = true;
			
			//Add the properties
			controlProperty = new ControlDrawingPropertyDevEx();
			controlProperty.Dock = DockStyle.Fill;
			
			acRootProperty = new AccordionControlElement();
			acRootProperty.Name = "acRootProperty";
			acRootProperty.Text = "Properties";
			acRootProperty.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			
			ProperyControlContainer = new AccordionContentContainer();
			acRootProperty.ContentContainer = ProperyControlContainer;
			ProperyControlContainer.Controls.Add(controlProperty);
			ProperyControlContainer.Appearance.BackColor = SystemColors.Control;
			ProperyControlContainer.Appearance.Options.UseBackColor = true;
			
			//Add the types
			controlTypes = new ControlDrawingTypeDevEx();
			controlTypes.Dock = DockStyle.Fill;
			
			acRootTypes = new AccordionControlElement();
			acRootTypes.Name = "acRootTYPEs";
			acRootTypes.Text = "Types";
			acRootTypes.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			
			TypesControlContainer = new AccordionContentContainer();
			acRootTypes.ContentContainer = TypesControlContainer;
			TypesControlContainer.Controls.Add(controlTypes);
			TypesControlContainer.Appearance.BackColor = SystemColors.Control;
			TypesControlContainer.Appearance.Options.UseBackColor = true;
			
			// Clearing first keeps a repeated call from leaving duplicate elements.
			toolBox.Elements.Clear();
			toolBox.Elements.AddRange(new AccordionControlElement[] { acRootLayer, acRootProperty, acRootTypes });
			toolBox.EndUpdate();
			toolBox.ExpandElement(acRootLayer);
			
		}
		
		/// <summary>
		/// Walks model space and passes each entity on an unfrozen layer to LoadEntityData;
		/// entities on frozen layers, and everything inside them, add no attributes.
		/// </summary>
		public void LoadAllData() {
			Teigha.DatabaseServices.ObjectId id = database.database.BlockTableId;
			using (Teigha.DatabaseServices.BlockTable bt = (Teigha.DatabaseServices.BlockTable)id.GetObject(Teigha.DatabaseServices.OpenMode.ForRead)) {
				
				Teigha.DatabaseServices.ObjectId id1 = bt[Teigha.DatabaseServices.BlockTableRecord.ModelSpace];
				using (Teigha.DatabaseServices.BlockTableRecord btr = (Teigha.DatabaseServices.BlockTableRecord)id1.GetObject(Teigha.DatabaseServices.OpenMode.ForRead)) {
					Teigha.DatabaseServices.BlockTableRecordEnumerator iter = btr.GetEnumerator();
					while (iter.MoveNext()) {
						using (Teigha.DatabaseServices.Entity ent = (Teigha.DatabaseServices.Entity)iter.Current.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true)) {
							id = ent.LayerId;
							using (Teigha.DatabaseServices.LayerTableRecord layer = (Teigha.DatabaseServices.LayerTableRecord)id.GetObject(Teigha.DatabaseServices.OpenMode.ForRead)) {
								if (!layer.IsFrozen) LoadEntityData(ent);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// An exception from one entity is swallowed so the scan moves on to the next entity.
		/// </summary>
		void LoadEntityData(Teigha.DatabaseServices.Entity dbent) {
			try {
				PerformLoadEntityData(dbent);
			} catch { }
		}
		
		/// <summary>
		/// Only block references do anything here. The definition's entities go through the same
		/// frozen-layer filter and back into LoadEntityData, so nesting recurses: for a reference
		/// to A whose definition holds a reference to B, B's attributes are recorded before A's.
		/// </summary>
		void PerformLoadEntityData(Teigha.DatabaseServices.Entity dbent) {
			if (dbent is Teigha.DatabaseServices.BlockReference) {
				Teigha.DatabaseServices.BlockReference block = (Teigha.DatabaseServices.BlockReference)dbent;
				Teigha.DatabaseServices.BlockTableRecord btr = (Teigha.DatabaseServices.BlockTableRecord)block.BlockTableRecord.GetObject(Teigha.DatabaseServices.OpenMode.ForRead);
				using (btr) {
					Teigha.DatabaseServices.BlockTableRecordEnumerator iter = btr.GetEnumerator();
					while (iter.MoveNext()) {
						using (Teigha.DatabaseServices.Entity ent = (Teigha.DatabaseServices.Entity)iter.Current.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true)) {
							Teigha.DatabaseServices.ObjectId id = ent.LayerId;
							using (Teigha.DatabaseServices.LayerTableRecord layer = (Teigha.DatabaseServices.LayerTableRecord)id.GetObject(Teigha.DatabaseServices.OpenMode.ForRead)) {
								if (!layer.IsFrozen) LoadEntityData(ent);
							}
						}
					}
				}
				if (dbent is Teigha.DatabaseServices.BlockReference) LoadDataFromReference((Teigha.DatabaseServices.BlockReference)dbent);
			}
		}
		
		/// <summary>
		/// Reads the attributes attached to this one reference, not to its definition; entries that
		/// are not AttributeReference are skipped.
		/// </summary>
		public void LoadDataFromReference(Teigha.DatabaseServices.BlockReference blockref) {
			Teigha.DatabaseServices.AttributeCollection ats = blockref.AttributeCollection;

			for (int i = 0; i < ats.Count; i++)
			{
				Teigha.DatabaseServices.ObjectId attRefId = ats[i];
				using (Teigha.DatabaseServices.DBObject obj = attRefId.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true))
				{
					if (obj is Teigha.DatabaseServices.AttributeReference)
					{
						Teigha.DatabaseServices.AttributeReference attRef = (Teigha.DatabaseServices.AttributeReference)obj;
						string str = attRef.TextString;
						string nam = attRef.Tag;
						AddAttrib(nam, str);
					}
				}
			}
		}
		
		/// <summary>
		/// Keys by tag only; wert is not stored. A repeated tag raises Counter, so three references
		/// carrying tag X give one entry for X, raised twice above its initial value.
		/// </summary>
		void AddAttrib(string name, string wert) {
			if (GARVOTOR_ConversionDef.Get().ListOfAttrib.ContainsKey(name)) {
				GARVOTOR_ConversionDef.Get().ListOfAttrib[name].Counter++;
				return;
			}
			AttribDataEntry data = new AttribDataEntry();
			data.Name = name;
			GARVOTOR_ConversionDef.Get().ListOfAttrib.Add(name, data);
		}
		
		void ControlDrawingToolboxDevEx_Load(object sender, EventArgs e)
		{
			// In the designer the panels are not built, so the design surface shows only the empty
			// layout.
			if (this.DesignMode) return;
			InitAccordionControl();
		}
		
		void toolBox_ExpandStateChanging(object sender, DevExpress.XtraBars.Navigation.ExpandStateChangingEventArgs e)
		{
		}
		
		/// <summary>
		/// A null selection (index -1) is ignored, so no layout is set.
		/// </summary>
		void comboBoxEdit_LAYOUT_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxEdit_LAYOUT.SelectedItem == null) return;
			// The layout becomes current before ReInit so the display form rebuilds against it.
			Teigha.DatabaseServices.LayoutManager.Current.CurrentLayout = comboBoxEdit_LAYOUT.SelectedItem.ToString();
			database.displayform.ReInit();
		}
	}
}
