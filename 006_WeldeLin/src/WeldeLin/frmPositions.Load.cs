/*
 * Prepares the positions form each time it loads, working entirely from tables and options held by
 * the WeldeLin.Get() singleton. If that singleton asks for it and the Leistungsverzeichnis has no
 * PositionsStufen, a warning is shown first, and choosing Cancel closes the form before anything
 * is bound. Otherwise each DataGridView is bound directly to one of the shared DataTables or to a
 * DataView over one, so edits in the grids land in those shared tables. Its columns are then
 * relabelled from SystemTexte and hidden, sized or reordered. The branch table gets a default row
 * when it is empty, and isLoaded is set only once the whole setup has run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using sytaTec;
using fenreNo;
using DevExpress.XtraEditors.Controls;

namespace WeldeLin
{
	public partial class frmPositions : System.Windows.Forms.Form
	{

			/// <summary>
			/// Populates every item grid from the shared WeldeLin tables. Most column lookups are by
			/// name and throw if a table lacks that column; only the soil tables are checked for
			/// "Artikel-Nr" and only dtPositions is checked by column count.
			/// </summary>
			private void frmPositions_Load(object sender, System.EventArgs e)
			{
				// The form icon comes from the shared singleton, so it is set before the warning
				// dialog can appear.
				this.Icon = WeldeLin.Get().SewerIcon;

				#region Warnung LV

				// Two conditions must both hold for the warning: the WarnMissingLv option is on
				// and the Leistungsverzeichnis singleton has no PositionsStufen; if either fails
				// the grids are set up without asking.
				if (WeldeLin.Get().WarnMissingLv)
				{
					if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
					{
						// The localizer starts from the active DevExpress localizer and overrides
						// only the Yes and Cancel button captions for this one message box.
						DynamicLocalizer localizer = new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
						{
							[StringId.XtraMessageBoxYesButtonText]    = "[Button 1]",
							[StringId.XtraMessageBoxCancelButtonText] = "[Button 2]"
						};

						// The box offers just two results, Yes and Cancel, and only Cancel is
						// acted on below.
						DialogResult result = garvotorMessageBox.ShowMessage(
							"[LV-Hinweis 1]" + Environment.NewLine +
							"[LV-Hinweis 2]" + Environment.NewLine +
							"[LV-Hinweis 3]" + Environment.NewLine +
							"[LV-Hinweis 4]",
							"[LV-Hinweis Titel]",
							new DialogResult[] { DialogResult.Yes, DialogResult.Cancel },
							IconTypes.Warnung,
							localizer,
							null);

						// Choosing Cancel ends loading here.
						if (result == DialogResult.Cancel)
						{
							// Close is called from inside Load, and the return is needed so that
							// no grid is bound on a form that is closing; isLoaded also stays
							// unset by this method in that case.
							this.Close();
							return;
						}

						// After the user chooses Yes the option is switched off, so later loads
						// that find the same empty Leistungsverzeichnis skip the warning.
						WeldeLin.Get().WarnMissingLv = false;
					}
				}

				#endregion

				#region Grid-Positionen

				// The checkbox only mirrors the stored option here; it is not written back by this
				// method.
				this.checkBoxAsSewer.Checked = WeldeLin.Get().optIsAushubWieHaltung;

				// The manhole-depth-per-object button works only when positions are kept at
				// objects, and the same flag locks the manhole cover grid further down.
				this.butManholeDepthProObj.Enabled = WeldeLin.Get().isPositionAtObjects;
				// The extra-positions grid binds straight to the shared table; its ID column stays
				// in the table but is hidden and read-only.
				this.dataGridViewExtraPos.DataSource = WeldeLin.Get().dtPositionsExtra;
				this.dataGridViewExtraPos.Columns["Bezeichnung"].HeaderText = SystemTexte.Name;
				this.dataGridViewExtraPos.Columns["Bezeichnung"].ReadOnly = true;
				this.dataGridViewExtraPos.Columns["ID"].HeaderText = "ID";
				this.dataGridViewExtraPos.Columns["ID"].ReadOnly = true;
				this.dataGridViewExtraPos.Columns["ID"].Visible = false;
				this.dataGridViewExtraPos.Columns["Menge"].HeaderText = SystemTexte.Amount;
				this.dataGridViewExtraPos.Columns["Einheit"].HeaderText = SystemTexte.Unit;

				// The CurrencyManager is taken from this form's BindingContext for the same
				// dtPositions object that the grid binds to next, so it follows the grid's current
				// row. For a DataTable source the returned manager is a CurrencyManager, which is
				// why the cast holds.
				this.cmPositions = (System.Windows.Forms.CurrencyManager) this.BindingContext[WeldeLin.Get().dtPositions];

				// Once DataSource is set the grid generates one column per table column, and only
				// then can the columns be looked up by name as below.
				this.dataGridViewPositions.DataSource = WeldeLin.Get().dtPositions;
				this.dataGridViewPositions.Columns["Bezeichnung"].Width = 250;
				this.dataGridViewPositions.Columns["Bezeichnung"].ReadOnly = true;
			   this.dataGridViewPositions.Columns["Bezeichnung"].HeaderText = SystemTexte.Name;
				this.dataGridViewPositions.Columns["Vorbemerkung"].Width = 250;
				this.dataGridViewPositions.Columns["Vorbemerkung"].SortMode = DataGridViewColumnSortMode.NotSortable;

				// FormulaBag is looked up whatever the column count, so dtPositions must have this
				// column even when the block below is skipped.
				dataGridViewPositions.Columns["FormulaBag"].SortMode = DataGridViewColumnSortMode.NotSortable;
				dataGridViewPositions.Columns["FormulaBag"].HeaderText = SystemTexte.Equation;

				// The reordering and the Menge1ExtraID and Menge2ExtraID settings run only when
				// dtPositions has more than four columns; with exactly four the grid keeps the
				// table's column order.
				if (WeldeLin.Get().dtPositions.Columns.Count > 4)
				{
					// The resulting left-to-right order is FormulaBag, Menge2ExtraID,
					// Menge1ExtraID, Bezeichnung, so here Menge2ExtraID comes before
					// Menge1ExtraID, the opposite of the soil and cover grids.
					dataGridViewPositions.Columns["FormulaBag"].DisplayIndex    = 0;
					dataGridViewPositions.Columns["Menge2ExtraID"].DisplayIndex = 1;
					dataGridViewPositions.Columns["Menge1ExtraID"].DisplayIndex = 2;
					dataGridViewPositions.Columns[@"Bezeichnung"].DisplayIndex  = 3;

					dataGridViewPositions.Columns["Menge1ExtraID"].SortMode     = DataGridViewColumnSortMode.NotSortable;
					dataGridViewPositions.Columns["Menge2ExtraID"].SortMode     = DataGridViewColumnSortMode.NotSortable;
					dataGridViewPositions.Columns["Menge1ExtraID"].HeaderText   = SystemTexte.Equation;
					dataGridViewPositions.Columns["Menge2ExtraID"].HeaderText   = SystemTexte.SystemPartMenge;
				}

				// The soil grid binds to dtSoilPositions, and the manhole soil grid below is set
				// up the same way.
				this.dataGridViewSoilPositions.DataSource = WeldeLin.Get().dtSoilPositions;
				// The check guards both the Artikel-Nr and the OrderNumber column, so a table
				// without Artikel-Nr keeps its OrderNumber header as it is; every other column
				// named below must exist or the lookup throws.
				if (WeldeLin.Get().dtSoilPositions.Columns.IndexOf("Artikel-Nr") > - 1)
				{
					this.dataGridViewSoilPositions.Columns["Artikel-Nr"].Visible = false;
					this.dataGridViewSoilPositions.Columns["OrderNumber"].HeaderText = SystemTexte.OrderNo;
				}
				this.dataGridViewSoilPositions.Columns["PriceComposition"].HeaderText = SystemTexte.PriceComposition;

				this.dataGridViewSoilPositions.Columns["Spalte1"].Visible = false;
				this.dataGridViewSoilPositions.Columns["Menge1ExtraID"].Width = 120;
				this.dataGridViewSoilPositions.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Equation;
				this.dataGridViewSoilPositions.Columns["Menge2ExtraID"].Width = 120;
				this.dataGridViewSoilPositions.Columns["Menge2ExtraID"].HeaderText = SystemTexte.SystemPartMenge;
				this.dataGridViewSoilPositions.Columns["PosMenge"].Visible = false;

				// Setting DisplayIndex on one column shifts the other columns, so these four
				// assignments take effect in the order written, and reordering them can change the
				// final layout.
				this.dataGridViewSoilPositions.Columns["FormulaBag"].DisplayIndex = 0;
				this.dataGridViewSoilPositions.Columns["PriceComposition"].DisplayIndex = 4;
				this.dataGridViewSoilPositions.Columns["Menge1ExtraID"].DisplayIndex = 1;
				this.dataGridViewSoilPositions.Columns["Menge2ExtraID"].DisplayIndex = 2;



				// This block matches the soil grid setup but works on dtSoilPositionsManhole, with
				// its own Artikel-Nr check.
				this.dataGridViewDrainSoilPositions.DataSource = WeldeLin.Get().dtSoilPositionsManhole;
				if (WeldeLin.Get().dtSoilPositionsManhole.Columns.IndexOf("Artikel-Nr") >- 1)
				{
					this.dataGridViewDrainSoilPositions.Columns["Artikel-Nr"].Visible = false;
					this.dataGridViewDrainSoilPositions.Columns["OrderNumber"].HeaderText = SystemTexte.OrderNo;
				}
				this.dataGridViewDrainSoilPositions.Columns["PriceComposition"].HeaderText = SystemTexte.PriceComposition;

				this.dataGridViewDrainSoilPositions.Columns["Spalte1"].Visible = false;
				this.dataGridViewDrainSoilPositions.Columns["Menge1ExtraID"].Width = 120;
				this.dataGridViewDrainSoilPositions.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Equation;
				this.dataGridViewDrainSoilPositions.Columns["Menge2ExtraID"].Width = 120;
				this.dataGridViewDrainSoilPositions.Columns["Menge2ExtraID"].HeaderText = SystemTexte.SystemPartMenge;
				this.dataGridViewDrainSoilPositions.Columns["PosMenge"].Visible = false;

				this.dataGridViewDrainSoilPositions.Columns["FormulaBag"].DisplayIndex = 0;
				this.dataGridViewDrainSoilPositions.Columns["PriceComposition"].DisplayIndex = 4;
				this.dataGridViewDrainSoilPositions.Columns["Menge1ExtraID"].DisplayIndex = 1;
				this.dataGridViewDrainSoilPositions.Columns["Menge2ExtraID"].DisplayIndex = 2;

				// The cover grid has no Artikel-Nr check, so every column named here must exist in
				// dtCoverPositions.
				this.dataGridViewCoverPos.DataSource = WeldeLin.Get().dtCoverPositions;
				this.dataGridViewCoverPos.Columns["PriceComposition"].HeaderText = SystemTexte.PriceComposition;
				this.dataGridViewCoverPos.Columns["FormulaBag"].Width = 120;
				this.dataGridViewCoverPos.Columns["Spalte1"].Visible = false;
				this.dataGridViewCoverPos.Columns["PriceComposition"].Width = 90;
				this.dataGridViewCoverPos.Columns["Menge1ExtraID"].Width = 120;
				this.dataGridViewCoverPos.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Equation;
				this.dataGridViewCoverPos.Columns["Menge2ExtraID"].Width = 120;
				this.dataGridViewCoverPos.Columns["Menge2ExtraID"].HeaderText = SystemTexte.SystemPartMenge;
				this.dataGridViewCoverPos.Columns["PosMenge"].Visible = false;

				this.dataGridViewCoverPos.Columns["FormulaBag"].DisplayIndex = 0;
				this.dataGridViewCoverPos.Columns["PriceComposition"].DisplayIndex = 4;
				this.dataGridViewCoverPos.Columns["Menge1ExtraID"].DisplayIndex = 1;
				this.dataGridViewCoverPos.Columns["Menge2ExtraID"].DisplayIndex = 2;

				// The manhole cover grid gets the same columns and order as the cover grid, bound
				// to dtCoverPositionsManhole.
				this.dataGridViewCoverManhole.DataSource = WeldeLin.Get().dtCoverPositionsManhole;
				this.dataGridViewCoverManhole.Columns["PriceComposition"].HeaderText = SystemTexte.PriceComposition;
				this.dataGridViewCoverManhole.Columns["Spalte1"].Visible = false;
				this.dataGridViewCoverManhole.Columns["PosMenge"].Visible = false;
				this.dataGridViewCoverManhole.Columns["FormulaBag"].Width = 120;
				this.dataGridViewCoverManhole.Columns["PriceComposition"].Width = 90;
				this.dataGridViewCoverManhole.Columns["Menge1ExtraID"].Width = 120;
				this.dataGridViewCoverManhole.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Equation;
				this.dataGridViewCoverManhole.Columns["Menge2ExtraID"].Width = 120;
				this.dataGridViewCoverManhole.Columns["Menge2ExtraID"].HeaderText = SystemTexte.SystemPartMenge;

				this.dataGridViewCoverManhole.Columns["FormulaBag"].DisplayIndex = 0;
				this.dataGridViewCoverManhole.Columns["PriceComposition"].DisplayIndex = 4;
				this.dataGridViewCoverManhole.Columns["Menge1ExtraID"].DisplayIndex = 1;
				this.dataGridViewCoverManhole.Columns["Menge2ExtraID"].DisplayIndex = 2;

				// When positions are kept at objects, the manhole cover group is relabelled and
				// its grid and add and delete buttons are disabled, while the grid stays bound so
				// its rows remain visible.
				if (WeldeLin.Get().isPositionAtObjects)
				{
					this.groupBoxManhole.Text = @"Deckel";
					this.dataGridViewCoverManhole.Enabled = false;
					this.buttonNewCoverManhole.Enabled = false;
					this.buttonDelCoverManhole.Enabled = false;
				}

				// SetManholePositionEnabled is called after the block above.
				this.SetManholePositionEnabled();

				// The manhole step grid needs the columns wert, StepCount, Menge1ExtraID and
				// Menge2ExtraID in dtManholeDepth.
				this.dataGridViewManholeSteps.DataSource = WeldeLin.Get().dtManholeDepth;
				this.dataGridViewManholeSteps.Columns["wert"].HeaderText = SystemTexte.ManholeStepDepthTitle;
				this.dataGridViewManholeSteps.Columns["StepCount"].HeaderText = SystemTexte.Anzahl;
				this.dataGridViewManholeSteps.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Equation;
				this.dataGridViewManholeSteps.Columns["Menge2ExtraID"].HeaderText = SystemTexte.SystemPartMenge;

				// The connector step grid reuses the FormulaBag, Menge1ExtraID and Menge2ExtraID
				// columns but gives them different headers than the position grids do.
				this.dataGridViewConnectorSteps.DataSource = WeldeLin.Get().dtConnectorDepth;
				this.dataGridViewConnectorSteps.Columns["StepCount"].HeaderText = SystemTexte.Anzahl;
				this.dataGridViewConnectorSteps.Columns["FormulaBag"].HeaderText = SystemTexte.Ending;
				this.dataGridViewConnectorSteps.Columns["Menge1ExtraID"].HeaderText = SystemTexte.Mass;
				this.dataGridViewConnectorSteps.Columns["Menge2ExtraID"].HeaderText = SystemTexte.Hoehe;
				this.dataGridViewConnectorSteps.Columns["Length"].HeaderText = SystemTexte.Laenge;
				this.dataGridViewConnectorSteps.Columns["PosMenge"].Visible = false;

				// The sort is set on the shared table's DefaultView before binding, so layers
				// appear ordered by LayerName, and this sort stays on that view for anything else
				// that uses it.
				WeldeLin.Get().dtLayers.DefaultView.Sort = "LayerName";
				this.dataGridViewLayer.DataSource = WeldeLin.Get().dtLayers.DefaultView;
				this.dataGridViewLayer.Columns["PipeSystemID"].Visible = false;
				this.dataGridViewLayer.Columns["Layername"].HeaderText = SystemTexte.ThemaBezeichnung;
				// Header-click sorting is turned off for the layer name so the DefaultView sort
				// set above is not replaced from the grid.
				this.dataGridViewLayer.Columns["Layername"].SortMode = DataGridViewColumnSortMode.NotSortable;
				this.dataGridViewLayer.Columns["PositionID"].Visible = false;
				this.dataGridViewLayer.Columns["InsertHausanschluss"].Visible = false;
				this.dataGridViewLayer.Columns["HasPipeContinuites"].Visible=false;
				this.dataGridViewLayer.Columns["IsPolygon"].Visible = false;
				this.dataGridViewLayer.Columns["Number"].Visible = true;
				this.dataGridViewLayer.Columns["Number"].HeaderText = SystemTexte.ThemaLaufende_Nr;

				this.dataGridViewLayer.Columns["FormulaBag"].SortMode          = DataGridViewColumnSortMode.NotSortable;
				this.dataGridViewLayer.Columns["Menge1ExtraID"].SortMode = DataGridViewColumnSortMode.NotSortable;
				this.dataGridViewLayer.Columns["Menge2ExtraID"].SortMode  = DataGridViewColumnSortMode.NotSortable;

			    this.iniMAterialCombo();

				// init branch grid
				if (WeldeLin.Get().dtOptionsPipeBranches.Rows.Count == 0)
				{
					WeldeLin.Get().addBranchToList(Guid.NewGuid(), "Abzweig an Rohr", "L", "IKMBranchToPipe", 400.0, 100.0, 0.5, 0.1, 0.2);
				}

				// A separate DataView is kept in a field, so sorting or filtering this grid does
				// not change the table's DefaultView.
				this.dvBranches                     = new DataView(WeldeLin.Get().dtOptionsPipeBranches);
				this.dataGridViewBranches.DataSource = this.dvBranches;

				// The pipe list grid binds through its own DataView held in dv, the same way as
				// the branch grid.
				this.dv                             = new DataView(WeldeLin.Get().dtOptionsPipeList);
				this.dataGridViewPipeList.DataSource = this.dv;
				this.dataGridViewPipeList.Columns["pipetype"].Visible = false;
				this.dataGridViewPipeList.Columns["pipenr"].Visible = false;
				this.dataGridViewPipeList.Columns["LegacyMapping"].Visible = false;
				this.dataGridViewPipeList.Columns["pipename"].Width = 100;
				this.dataGridViewPipeList.Columns["innerDiameter"].Width = 100;
				this.dataGridViewPipeList.Columns["outerDiameter"].Width = 100;
				this.dataGridViewPipeList.Columns["materialCost"].Width = 100;
				this.dataGridViewPipeList.Columns["buildingCost"].Width = 100;
				this.dataGridViewPipeList.Columns["dependentCosts"].Width = 100;
				this.dataGridViewPipeList.Columns["defBUK"].Width = 100;
				this.dataGridViewPipeList.Columns["typ_de"].Width = 80;
				this.dataGridViewPipeList.Columns["typ_en"].Width = 80;
				this.dataGridViewPipeList.Columns["pipename"].HeaderText = SystemTexte.sanitaryName;
				this.dataGridViewPipeList.Columns["pipename"].ReadOnly = true;
				this.dataGridViewPipeList.Columns["innerDiameter"].HeaderText = SystemTexte.innerDiameter;
				this.dataGridViewPipeList.Columns["outerDiameter"].HeaderText = SystemTexte.outerDiameter;
				this.dataGridViewPipeList.Columns["materialCost"].HeaderText = SystemTexte.materialCost;
				this.dataGridViewPipeList.Columns["buildingCost"].HeaderText = SystemTexte.buildingCost;
				this.dataGridViewPipeList.Columns["dependentCosts"].HeaderText = SystemTexte.dependentCosts;
				this.dataGridViewPipeList.Columns["defBUK"].HeaderText = SystemTexte.defBUK;
				this.dataGridViewPipeList.Columns["typ_de"].HeaderText = SystemTexte.typde;
				this.dataGridViewPipeList.Columns["typ_en"].HeaderText = SystemTexte.typen;
				this.dataGridViewPipeList.Columns["pipeeu"].HeaderText = SystemTexte.pipeeu;
				this.dataGridViewPipeList.Columns["roughness"].HeaderText = SystemTexte.roughness;
				this.dataGridViewPipeList.Columns["Pressure"].HeaderText = SystemTexte.Pressure;
				this.dataGridViewPipeList.Columns["[Spalte A]"].HeaderText = "[Titel A]";
				this.dataGridViewPipeList.Columns["[Spalte B]"].HeaderText = "[Titel B]";

				// The DisplayIndex values 0 to 8 place these nine columns first, in this order,
				// and every other visible column follows them.
				dataGridViewPipeList.Columns["FormulaBag"].DisplayIndex        = 0;
				dataGridViewPipeList.Columns["Body"].DisplayIndex              = 1;
				dataGridViewPipeList.Columns["pipename"].DisplayIndex          = 2;
				dataGridViewPipeList.Columns["innerDiameter"].DisplayIndex     = 3;
				dataGridViewPipeList.Columns["outerDiameter"].DisplayIndex     = 4;
				dataGridViewPipeList.Columns["materialCost"].DisplayIndex      = 5;
				dataGridViewPipeList.Columns["buildingCost"].DisplayIndex      = 6;
				dataGridViewPipeList.Columns["dependentCosts"].DisplayIndex    = 7;
				dataGridViewPipeList.Columns["defBUK"].DisplayIndex            = 8;

				// The grid groups are expanded only after refreshBauteilGrid, so the expansion
				// applies to the groups present after that refresh.
				this.refreshBauteilGrid();

				this.gridViewSchachtbauteile.ExpandAllGroups();

				#endregion

				// On Windows versions before Vista (major version 6) the tabs are moved to the
				// top; on later versions the alignment is left as it is.
				if (Environment.OSVersion.Version.Major < 6)
				{
					this.tabControlPos.Alignment = TabAlignment.Top;
				}

				// The combo lists every value of the isl_mengenExtra enum in declaration
				// order.
				this.comboBoxMassTypes.DataSource = Enum.GetValues( typeof( isl_mengenExtra ) );

				// The flag is set last and only when loading was not cancelled, so anything that
				// reads it sees false while the bindings above are being set up.
				isLoaded = true;
			}
	}
}
