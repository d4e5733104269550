/*
 * Shows a DevExpress dialog control where the user picks targets for loaded survey data: the point
 * store, the line store and any module that is ready for survey import. Then it runs the import
 * into each picked target. CallDialog loads a survey container for the chosen ImportTypes value,
 * builds the control and fills the checked list through SetStartData. OK runs VerifySelection,
 * which may ask for confirmation, and then runs importViaSelection under a progress bar.
 * importViaSelection first copies point-code allocations into the shared container. It then
 * imports into the point store, then the line store, then each checked module, and collects one
 * error report per step for a single dialog. The container _data, the import type and the state
 * counters are shared by all these steps.
 */
using DevExpress.XtraEditors;
using valtenia.VectorGeometry;
using ixderen;
using ixderen.LineDataFunctions;
using zendaZa.easyGIS;
using torvaRel;
using solsaBex;
using static talbeNia.filterFramework;
using solvino;
using static lorlaZa.graphicDataSourceModule;
using garvotor_Imagemanagement;
using sytaTec;
using zendeRa;
using pririVan;
using talvaTor;
using caltaBex;
using bridaVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.Basis {
	public class xctrlVermessungsDatenImport : XtraUserControl {

		#region Properties
		/// <summary>
		/// Selects the import path: easyGis uses the state-driven point and line methods,
		/// magnetField and obmeno_pal use AddPoints and AddLinies, and linienspeicher leaves the
		/// two store items out of the list.
		/// </summary>
		private ImportTypes type;
		/// <summary>
		/// Filled by checkItemStates and read right after by SetStartData to build the easyGis item
		/// descriptions; all four are reset on every checkItemStates call.
		/// </summary>
		private int groupCount;
		private int editCount;
		private int newCount;
		private int removeCount;

		/// <summary>
		/// Item keys: store items carry one of these as the first element of an object[] value, and
		/// checks compare against that element or the item description.
		/// </summary>
		private readonly string _Punktspeicher = "Punktspeicher";
		private readonly string _Linienspeicher = "Linienspeicher";

		/// <summary>
		/// Handed to the easyGIS instance as the as-built point group name just before an easyGis
		/// point import.
		/// </summary>
		public String AsBuiltPointGroup1 {
			get { return AsBuiltPointGroup; }
			set { AsBuiltPointGroup = value; }
		}

		/// <summary>
		/// Stays true until OK is clicked, so PerformImportAndCloseDialog only imports after the OK
		/// handler has cleared it.
		/// </summary>
		private bool isCanceled = true;
		private String AsBuiltPointGroup = string.Empty;
		#endregion

		#region Konstruktors
		/// <summary>
		/// Only builds the designer UI and the OK icon; the public constructor chains here before
		/// it sets the data and type.
		/// </summary>
		protected xctrlVermessungsDatenImport() {
			//verhindert dass man die Klasse irgendwo direkt aufrufen kann
			this.InitializeComponent();
			this.setIcons();
		}
		/// <summary>
		/// Starts as an empty container so that _data is never null, even before the public
		/// constructor replaces it.
		/// </summary>
		private bridaVo.dataContainer _data = new bridaVo.dataContainer();
		public xctrlVermessungsDatenImport(ISurveyContainer data, ImportTypes type = ImportTypes.magnetField) : this() {
			// A container of any other ISurveyContainer type is replaced by an empty
			// dataContainer, so the later steps then find no points or lines.
			this._data = data as bridaVo.dataContainer ?? new bridaVo.dataContainer();
			this.type = type;
		}

		#endregion
		#region Functions

		#region UI

		#region Buttons
		/// <summary>
		/// The easyGis type imports without verification. For other types, a failed check shows its
		/// message as a Yes/No question. Yes imports anyway; No leaves the dialog open so the
		/// selection can be changed.
		/// </summary>
		private void button_Okay_Click(object sender, EventArgs e) {
			this.isCanceled = false;
			CheckedListBoxControl.CheckedItemCollection collec = this.checkedListBoxControl_ImportNach.CheckedItems;
			string mssg = string.Empty;
			if(type == ImportTypes.easyGis) {
				this.PerformImportAndCloseDialog();
				return;
			}
			if(this.VerifySelection(collec, out mssg)) {
				this.PerformImportAndCloseDialog();
			} else {
				if(garvotorMessageBox.ShowMessage(mssg, "Vermessungsdaten Import", new DialogResult[] { DialogResult.Yes, DialogResult.No }, 
					                             SystemIcons.Warning, null) == DialogResult.Yes) {
					this.PerformImportAndCloseDialog();
				}
			}
		}
		/// <summary>
		/// The import runs under a progress bar, and the parent is then closed. The parent must be
		/// an XtraForm, or the explicit cast throws.
		/// </summary>
		private void PerformImportAndCloseDialog()
		{
			if (!isCanceled)
			{
				switch (type)
				{
					case ImportTypes.easyGis:
						baseModuleInterface._Instance.graphicConnection.StartProgressBar("Import läuft...", null, ParentForm, null);
						break;
					case ImportTypes.magnetField:
					case ImportTypes.linienspeicher:
					default:
						baseModuleInterface._Instance.graphicConnection.StartProgressBar("Import läuft...", null, ParentForm, null);
						break;
				}
				this.importViaSelection(this.checkedListBoxControl_ImportNach);
				baseModuleInterface._Instance.graphicConnection.StopProgressBar();
			}
			((XtraForm)this.Parent).Close();
		}
		#endregion

		#region Selection
		/// <summary>
		/// Returns true without a question when both stores are checked, when the point store is
		/// checked with a module whose name matches the TD_Cogo module, or when exactly one item is
		/// checked and it is neither store. Every other case returns false and fills mssg for the
		/// confirmation. An empty selection gets its own message. A point-store selection gets a
		/// message with the number of container lines when there are lines. Anything else gets the
		/// generic message about existing stores. Example: point store plus one module, with 3
		/// lines, gives the line-count message.
		/// </summary>
		private bool VerifySelection(CheckedListBoxControl.CheckedItemCollection checkedItems, out string mssg) {
			mssg = string.Empty;
			if(checkedItems.Count == 0) {
				mssg = "Es ist nichts zum Import ausgewählt.";
				return false;
			}
			filterEntryBaseClass benannterModule;
			dataContainer data = this._data;
			// Default search key. If a filtered module's name contains it, that module's full name
			// is used instead, because the module items are matched by their description.
			string TDCogoengineModulName = "TD_Cogo";
			if(this.hasModuleWithName(TDCogoengineModulName, out benannterModule)) {
				TDCogoengineModulName = benannterModule.Name;
			}
			if(this.isModulinOneCheckBox(checkedItems, this._Punktspeicher) && this.isModulinOneCheckBox(checkedItems, this._Linienspeicher)) {
				return true;
			}
			if(this.isModulinOneCheckBox(checkedItems, this._Punktspeicher)) {
				if(this.isModulinOneCheckBox(checkedItems, TDCogoengineModulName)) {
					return true;
				}
			}
			if(checkedItems.Count == 1){
				if(!this.isModulinOneCheckBox(checkedItems, this._Punktspeicher) && !this.isModulinOneCheckBox(checkedItems, this._Linienspeicher)){
					return true;
				}
			}
			if(this.isModulinOneCheckBox(checkedItems, this._Punktspeicher)) {
				if(data.LineList.Count != 0) {
					mssg = "Import derackerbaulichen planerischen Modulinhalte in den Punktspeicher. Es ist Import von " + data.LineList.Count.ToString() + " Linien";
					if(data.LineList.Count == 1) {
						mssg = mssg + "200el";
					} else {
						mssg = mssg + "Linien";
					}
					mssg = mssg + " vorhanden. Wollen Sie den Import starten?";
					return false;
				}
			}
			mssg = "Import der Modulinhalte in einen bereits vorhandenen Speicher. Wollen Sie den Import starten?";
			return false;
		}
		/// <summary>
		/// Returns the first filtered module whose Name contains the given text. When none matches,
		/// modul is a fresh empty entry and the result is false.
		/// </summary>
		private bool hasModuleWithName(string Modulname, out filterEntryBaseClass modul) {
			modul = new filterEntryBaseClass();
			bool erg = false;
			foreach(filterEntryBaseClass actEntry in getModuleFilterCollection().FilteredObjectList) {
				if(actEntry.Name.Contains(Modulname)) {
					erg = true;
					modul = actEntry;
					break;
				}
			}
			return erg;
		}
		/// <summary>
		/// True as soon as any checked item matches; the order of the items does not matter.
		/// </summary>
		private bool isModulinOneCheckBox(CheckedListBoxControl.CheckedItemCollection checkedItems, string Modulname) {
			bool erg = false;
			foreach(CheckedListBoxItem item in checkedItems) {
				if(this.checkBoxHasModul(item, Modulname)) {
					erg = true;
					break;
				}
			}
			return erg;
		}
		/// <summary>
		/// Module items carry a ModuleBase and match when their description contains the name.
		/// Store items carry an object[] whose first element must equal the name exactly. A value
		/// of any other type fails the cast.
		/// </summary>
		private bool checkBoxHasModul(CheckedListBoxItem checkedItem, string Modulname) {
			if(checkedItem.Value is ModuleBase) {
				if(checkedItem.Description.Contains(Modulname)) {
					return true;
				}
			} else {
				object[] obj = (object[])checkedItem.Value;
				object modul = obj[0];
				if(modul.ToString() == Modulname) {
					return true;
				}
			}
			return false;
		}
		#endregion
		#region CheckedListBox

		/// <summary>
		/// Does nothing when nothing is checked. The allocation pass runs before any target is
		/// imported, so every target sees the same code allocations in the container.
		/// </summary>
		public void importViaSelection(CheckedListBoxControl ctrl) {
			CheckedListBoxControl.CheckedItemCollection checkedItems = ctrl.CheckedItems;
			if(checkedItems.Count != 0) {
				IReadOnlyList<GARVOTOR_PointcodeLVPosAllocation> allocations = GARVOTOR_CodeZuordnungen._Instance.Get_AllocationList;
				dataContainer data = this._data;
				foreach(GARVOTOR_PointcodeLVPosAllocation alloc in allocations) {
					// Positions that resolve to null are dropped before the allocation is stored
					// for the code.
					data.IF_EditAllocation(alloc.Code, alloc.PosDataList.Select(c => c.GetInternalPosition()).Where(p => p != null).ToList() ?? new List<PositionStufe>());
					data.IF_EditAllocation(alloc.Code, alloc.Layers);
					data.IF_EditAllocation(alloc.Code, alloc.Macros);
					// The provider table is fetched again for each allocation. Points, lines and
					// 3D surface lines are removed from it, and every remaining provider type is
					// copied as a typed allocation.
					var providerDict = xctrlPointcodeData.CatchAllocationDataProviders();
					providerDict.Remove(AllocationType.Points);
					bool wasLines = providerDict.Remove(AllocationType.Lines);
					providerDict.Remove(AllocationType.SurfaceLines3D);
					foreach(var kvp in providerDict) {
						AllocationType _type = kvp.Key;
						foreach(var provider in kvp.Value) {
							data.IF_EditAllocation(alloc.Code, alloc.GetObjectsByInterface(provider), _type);
						}
					}
				}
				Boolean PunktImportMitZuordnung = false;
				Boolean LinieImportMitZuordnung = false;
				List<XtraUserControl> errorReports = new List<XtraUserControl>();
				// Only store items have object[] values, so this loop sets just the two store
				// flags; module items are handled after the stores.
				foreach(object item in ctrl.CheckedItems) {
					CheckedListBoxItem listBoxItem = item as CheckedListBoxItem;
					if(listBoxItem.Value is object[]) {
						object[] values = listBoxItem.Value as object[];
						object checkedModul = values[0];
						if(checkedModul.ToString() == _Punktspeicher || checkedModul.ToString() == "Punktspeicher") {
							PunktImportMitZuordnung = true;
						} else if(checkedModul.ToString() == _Linienspeicher || checkedModul.ToString() == "Linienspeicher") {
							LinieImportMitZuordnung = true;
						}
					}
				}

				if(PunktImportMitZuordnung) {
					importSurveyPointSource response = new importSurveyPointSource();
					// Import options are reset before each target, so each error report holds only
					// the messages of its own step.
					data.IF_ImportOptions.ClearOrResetAll();
					// Only the magnetField and obmeno_pal types go through AddPoints. Rejected and
					// same-coordinate points are then removed from the container lists so that
					// later targets do not import them again.
					if(type == ImportTypes.magnetField || type == ImportTypes.obmeno_pal) {
						this.AddPoints(data, out response);
						garvotor_magnetImport.removePointsAndLinesFromDataContainerLists(response.NotAddedPoints);
						garvotor_magnetImport.removePointsAndLinesFromDataContainerLists(response.SameCoordPoints);
					} else {
						easyGIS.Instance.EasyGisAsbuiltPointGroupName = AsBuiltPointGroup1;
						easyGIS.Instance.importPointsEasyGis(data);
					}
					// Reloads point groups and the project tree after the point import so that the
					// new or changed groups are visible.
					xctrlPunktspeicher._Instance.LoadPointgroupData();
					projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
					xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
					if(data.IF_ImportOptions.ErrorList._Errors.Count != 0) {
						errorReports.Add(new xctrlVermessungsDatenImportModulReportBase(_Punktspeicher, data.IF_ImportOptions));
					}
				}
				// Runs after the point import, so for magnetField and obmeno_pal the container no
				// longer holds the rejected and same-coordinate points removed above.
				if(LinieImportMitZuordnung) {
					data.IF_ImportOptions.ClearOrResetAll();
					if(type == ImportTypes.magnetField || type == ImportTypes.obmeno_pal) {
						this.AddLinies(data);
					} else {
						this.addLinesEasyGis(data);
					}
					xctrlLinienspeicher._Instance.LoadLinegroupData();
					projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
					if(data.IF_ImportOptions.ErrorList._Errors.Count != 0) {
						errorReports.Add(new xctrlVermessungsDatenImportModulReportBase(_Linienspeicher, data.IF_ImportOptions));
					}
				}

				// Modules run last and see the container after both store imports. A module that
				// reports errors adds a report under its own ToString name.
				foreach(object item in ctrl.CheckedItems) {
					CheckedListBoxItem listBoxItem = item as CheckedListBoxItem;
					ModuleBase modul = listBoxItem.Value as ModuleBase;
					if(modul is not null) {
						data.IF_ImportOptions.ClearOrResetAll();
						modul.SurveyImport(data);
						if(data.IF_ImportOptions.ErrorList._Errors.Count != 0) {
							string localModulName = modul.ToString();
							errorReports.Add(new xctrlVermessungsDatenImportModulReportBase(localModulName, data.IF_ImportOptions));
						}
					}
				}
				// All collected reports are shown together in one dialog. No dialog appears when
				// no step reported errors.
				if(errorReports.Count != 0) {
					frmDialog Dialog = new frmDialog("Fehler und Warnungen", true, true, new xctrlVermessungsDatenImportReport(errorReports), string.Empty);
					DialogResult result = Dialog.ShowDialog();
				}
				//fertig
			}
		}

		#endregion
		#endregion
		#region Functions
		/// <summary>
		/// For each container line, a line with fewer than 2 vertices gets a message box and is
		/// skipped. Other lines get a new line whose code is the import name and whose name and id
		/// are the import id. The target group is "(Optionslos)" for a blank group, otherwise
		/// "Bestand - " plus the group; it is created if missing and marked restricted. Only the
		/// first state character decides what happens. An empty or other state leaves the built
		/// line unused.
		/// </summary>
		private void addLinesEasyGis(ISurveyContainer data) {
			// Linienspeicher bzw. Linienspeicher blockweise
			CommonDataLineGroupInternal linienGruppe = new CommonDataLineGroupInternal();
			CommonDataLineGroupInternal otherLinienGruppe = null;

			List<surveyLine> renamedLines = new List<surveyLine>();
			List<surveyLine> addedLines = new List<surveyLine>();
			List<surveyLine> deletedLines = new List<surveyLine>();
			List<surveyLine> notAddedLines = new List<surveyLine>();

			CommonDataNamedLine existingLine = new CommonDataNamedLine();
			CommonDataNamedLine line = new CommonDataNamedLine();
			for(int i = 0;i < data.IF_LineQuantity;i++) {
				line = new CommonDataNamedLine();
				isl_interface_commonDataNamedLine importLine = data.IF_GetLineAtIndex(i);
				List<isl_interface_commonDataNamedLineVertex> verticesinterface = importLine.IF_GetVertexList();
				surveyLine importLine_ = (surveyLine)importLine;
				if(verticesinterface.Count < 2) {
					garvotorMessageBox.ShowMessage("Import-Linie mit Code: " + importLine_.Name + " besitzt weniger als 2 Vertices und kann deshalb nicht importiert werden", "", null);
				} else {
					line.LineCode = importLine_.Name;
					line.Name = importLine_.Id;
					line.Id = importLine_.Id;

					foreach(isl_interface_commonDataNamedLineVertex vertex in verticesinterface)
					{
						IFGeometricCurveVertex vertexAdd = line.
							IFAddVertex(vertex.X, vertex.Y, vertex.Z, vertex.IF_GetRadius());
					}
					// Area lines repeat their first vertex at the end, so a 4-vertex area becomes
					// 5 vertices with the same start and end point.
					if(importLine_.MyType == lineType.area) {
						IFGeometricCurveVertex vertexAdd = line.
							IFAddVertex(verticesinterface[0].X, verticesinterface[0].Y, verticesinterface[0].Z, verticesinterface[0].IF_GetRadius());
					}
					if(importLine_.Group.Trim() == string.Empty) {
						linienGruppe = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("(Optionslos)");
						linienGruppe.IsRestricted = true;
					} else {
						linienGruppe = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Bestand - " + importLine_.Group);
						linienGruppe.IsRestricted = true;
					}
					if(importLine_.State != string.Empty) {
						switch(importLine_.State.Substring(0, 1)) {
							case "%":
								// The line's vertices are replaced in, or the line is added to, the
								// target group. A state containing "_" names another group from its
								// third character onward, for example "%_Wasser" gives "Bestand -
								// Wasser"; the line is removed from that group.
								existingLine = (CommonDataNamedLine)linienGruppe.GetLineByID(importLine_.Id);
								if(existingLine != null) {
									existingLine.VertexList.Clear();
									foreach(isl_interface_commonDataNamedLineVertex vertex in verticesinterface)
									{
										IFGeometricCurveVertex vertexAdd = existingLine.
											IFAddVertex(vertex.X, vertex.Y, vertex.Z, vertex.IF_GetRadius());
									}
								} else {
									linienGruppe.LineList.Add(line);
								}
								if(importLine_.State.Contains("_")) {
									otherLinienGruppe = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Bestand - " + importLine_.State.Substring(2));
									if(otherLinienGruppe != null) {
										CommonDataNamedLine alteLine = otherLinienGruppe.GetLineByID(importLine_.Id);
										if(alteLine != null) {
											Boolean isRemoved = otherLinienGruppe.RemoveLine(alteLine);
										}
									}
								}
								// After an edit or add, the state is set to "1" and the easyGIS
								// object is updated with it.
								importLine_.State = "1";
								bool neuIdentResultat = easyGIS.Instance.editiereObjekt(importLine_);
								addedLines.Add(importLine_);
								break;
							// Adds the built line without looking for an existing line with the
							// same id.
							case "*":
								linienGruppe.LineList.Add(line);
								importLine_.State = "1";
								easyGIS.Instance.editiereObjekt(importLine_);
								break;
							// Removes the line with this id from the target group, then removes
							// the easyGIS object by line.Name, which holds the import id.
							case "-":
								if(linienGruppe != null) {
									existingLine = (CommonDataNamedLine)linienGruppe.GetLineByID(importLine_.Id);
									Boolean isRemoved = linienGruppe.RemoveLine(existingLine);
								}
								bool delResult = easyGIS.Instance.entferneObjekt(line.Name);
								deletedLines.Add(importLine_);
								break;
							default:
								break;
						}
					}
				}
			}
			// Refreshes the line tool nodes and reloads the line group view once after all lines
			// are done, not after each line.
			baseModuleLineTool._Instance.RefreshNodeData();
			projectManagermentUI._Instance.CallReloadLinegroup();
		}
		/// <summary>
		/// Creates one new group named "Import", made unique first, and copies every container line
		/// into it with its vertices, name and line code. Unlike addLinesEasyGis, it does not check
		/// the vertex count. Area lines are closed with Close3D when they are not closed in 2D or
		/// in 3D.
		/// </summary>
		private void AddLinies(ISurveyContainer data) {
			List<CommonDataNamedLine> addedLines = new List<CommonDataNamedLine>();
			CommonDataLineGroupInternal group = newLineGroup();
			for(int i = 0;i < data.IF_LineQuantity;i++) {
				CommonDataNamedLine line = new CommonDataNamedLine();
				isl_interface_commonDataNamedLine importLinie = data.IF_GetLineAtIndex(i);
				foreach(isl_interface_commonDataNamedLineVertex vertex in importLinie.IF_GetVertexList())
				{
					line.IFAddVertex(vertex.X, vertex.Y, vertex.Z, vertex.IF_GetRadius());
				}
				var importedLinie = (surveyLine)importLinie;
				line.Name = importedLinie.Name;
				line.LineCode = importedLinie.LineCode;
				if(importedLinie.MyType == lineType.area) {
					if(!line.IsClosed() || !line.IsClosed3D()) {
						line.Close3D();
					}
				}
				group.LineList.Add(line);
				addedLines.Add(line);
			}
			// Logs the added lines into the import options, so they appear in the line-store
			// report when it is built.
			this.AddInfo(data, addedLines);
		}
		/// <summary>
		/// Adds nothing for zero lines. Otherwise it adds one header with singular or plural
		/// wording and one indented info per line name, e.g. 3 lines give 4 info entries.
		/// </summary>
		private void AddInfo(ISurveyContainer data, List<CommonDataNamedLine> addedLines) {
			if(addedLines.Count == 0) {
				return;
			}
			StringBuilder sb = new StringBuilder();
			if(addedLines.Count == 1) {
				sb.Append("Es wurde folgende Singleline-Linie importiert:");
			} else {
				sb.Append(string.Format("Es wurden folgende {0} Singleline-Linien importiert:", addedLines.Count));
			}
			data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
			foreach(CommonDataNamedLine line in addedLines) {
				sb.Clear();
				sb.Append("     ");
				sb.Append("'" + line.Name + "'");
				sb.Append(" ist in den Punktspeicher eingefügt worden.");
				data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
			}
		}
		/// <summary>
		/// On return, the group name differs from every existing line group name as read at the
		/// time of the call.
		/// </summary>
		private void CheckAndChangeGroupName(CommonDataLineGroupInternal newGroup) {
			bool groupExist = false;
			IReadOnlyList<CommonDataLineGroupBase> lineGroupList = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList;
			// Names are compared exactly through the hash set. When a name is taken, the suffixed
			// name is tried again by recursion until it is free, e.g. "Import", then "Import_000",
			// then "Import_001".
			if(lineGroupList.Select(g => g.Name).ToHashSet().TryGetValue(newGroup.Name, out string matchingName)) {
				groupExist = true;
				string newName = GetNewName(matchingName);
				newGroup.Name = newName;
			}
			if(groupExist) {
				this.CheckAndChangeGroupName(newGroup);
			}
		}
		/// <summary>
		/// Uses StartsWith, so any existing group whose name begins with the candidate forces a
		/// rename, and the new name is derived from that existing group. Example: with only
		/// "Import_003" present, "Import" becomes "Import_004"; no group starts with that, so the
		/// recursion stops there.
		/// </summary>
		private void CheckAndChangeGroupName(CommonDataNamedPointGroupInternal importGroup) {
			bool groupExist = false;
			foreach(CommonDataNamedPointGroupInternal actGroup in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList) {
				if(actGroup.GroupName.StartsWith(importGroup.GroupName)) {
					groupExist = true;
					string actName = actGroup.GroupName;
					importGroup.GroupName = GetNewName(actName);
					break;
				}
			}
			if(groupExist) {
				this.CheckAndChangeGroupName(importGroup);
			}
		}
		/// <summary>
		/// The index is formatted with at least three digits, so "Import_999" gives "Import_1000".
		/// </summary>
		private String GetNewName(String name) {
			// Accepts only a name ending in "_" plus exactly three digits; "Import_007" yields
			// "Import_008". A name without that suffix fails the match, and the result is the
			// whole name plus "_000", e.g. "Import_000".
			Regex r = new Regex(@"^(?<Name>.+)_(?<Index>\d{3})$");
			Match m = r.Match(name);
			if(!m.Groups["Index"].Success) {
				return String.Format("{0}_000", name);
			} else {
				return String.Format("{0}_{1:000}", m.Groups["Name"], Int32.Parse(m.Groups["Index"].Value) + 1);
			}
		}
		/// <summary>
		/// Builds a new "Import" group. For the easyGis type, the target group is chosen per point
		/// by its group instead. A point with an X/Y already in the target group is counted as
		/// same-coordinate. A point whose number is taken is refused unless the first existing
		/// point has origin Geplant. In that case the planned point is removed, queued for
		/// renumbering, and the import goes on. Every accepted point is then added with origin
		/// Vorhanden, and warnings and infos are written to the import options.
		/// </summary>
		private void AddPoints(ISurveyContainer data, out importSurveyPointSource pointSourceResponse) {
			CommonDataNamedPointGroupInternal pointGroupAdded = this.newPointGroup();
			pointSourceResponse = new importSurveyPointSource();
			List<surveyPoint> pointsNotAdded = pointSourceResponse.NotAddedPoints;
			List<surveyPoint> pointsAdded = pointSourceResponse.AddedPoints;
			List<surveyPoint> pointsSameCoord = pointSourceResponse.SameCoordPoints;
			List<CommonDataPointInfoEntry> pointsRenamed = pointSourceResponse.RenamedPoints;
			for(int i = 0;i < data.IF_PointsQuantity;i++) {
				InterfacePointNamed importPoint = data.IF_GetPointAtIndex(i);
				surveyPoint importPoint_ = importPoint as surveyPoint;
				if(type == ImportTypes.easyGis) {
					if(importPoint_.Group.Trim() == string.Empty) {
						pointGroupAdded = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("(Optionslos)", "(Optionslos)", "30");
					} else {
						pointGroupAdded = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("Bestand - " + importPoint_.Group, "(Optionslos)", "3");
					}
				}
				// The match uses only X and Y, so a point with the same position but a different
				// height is still treated as a duplicate.
				if(null != pointGroupAdded.FindPoint2D(importPoint.X, importPoint.Y)) {
					pointsSameCoord.Add(importPoint as surveyPoint);
				} else {
					if(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.IsPointnumberUsed(importPoint.Name)) {
						List<CommonDataPointInfoEntry> existingPoints = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetAllPointsWithName(importPoint.Name);
						if(existingPoints[0].Point.PointOrigin == CommonDataNamedPoint.garvotor_PointSourceOrigin.Geplant) {
							CommonDataNamedPoint oldPoint = existingPoints[0].Point;
							pointsRenamed.Add(existingPoints[0]);
							projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePoint(oldPoint);
						} else {
							pointsNotAdded.Add(importPoint as surveyPoint);
							continue;
						}
						// When more than one point has the number, only the first is checked for
						// origin and the rest get this error message.
						if(existingPoints.Count > 1) {
							data.IF_ImportOptions.ErrorList.addError("Punktnummer " + importPoint.Name + " als 'Vorhanden' angesehen, da ein weiterer Punkt mit der selben Punktnummer im Punktspeicher vorhanden ist");
						}
					}
					addImportedPointToGroup(pointGroupAdded, pointsAdded, importPoint);
				}

			}
			// Redraws the last target group once after the loop instead of after each point.
			pointGroupAdded.GetDrawDataBuffer().Redraw();

			List<string> pointsRenamedFurtherInfo = new List<string>();
			// Each removed planned point is added back to its old group under the highest point
			// number plus one. Example: with 120 as the highest number, it returns as "121".
			foreach(CommonDataPointInfoEntry item in pointsRenamed)
			{
				CommonDataNamedPointGroupInternal oldGroup = item.Group as CommonDataNamedPointGroupInternal;
				int newPointnumber = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
				oldGroup.AddNewPointWithPointnumberCheck(
					newPointnumber.ToString(), item.Point.X, item.Point.Y, item.Point.Z, item.Point.Code);
				pointsRenamedFurtherInfo.Add("     " + item.Point.Name + " wurde umbenannt in Punktnummer '" + pointGroupAdded.GroupName + "', neuer Punktname ist: " + (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString() + "'");
			}


			// Warnings come first, counts before per-point lines, then infos for added and renamed
			// points; this order is the order of the report.
			StringBuilder sb = new StringBuilder();
			if(pointsNotAdded.Count != 0) {
				sb.Clear();
				sb.Append(String.Format("{0} Punkte aus der Import-Datei wurden als bereits vorhanden angesehen. (Vorhandene Punkte dürfen nicht von Import überschrieben werden!)", pointsNotAdded.Count));
				data.IF_ImportOptions.ErrorList.addWarning(sb.ToString());
			}
			if(pointsSameCoord.Count != 0) {
				sb.Clear();
				sb.Append(String.Format("{0} Punkte aus der Import-Datei wurden nicht importiert, da ihre Koordinaten bereits in der selben Punktnummer vorhanden sind!", pointsSameCoord.Count));
				data.IF_ImportOptions.ErrorList.addWarning(sb.ToString());
			}
			if(pointsNotAdded.Count != 0) {
				foreach(surveyPoint point in pointsNotAdded) {
					sb.Clear();
					sb.Append("     ");
					sb.Append("'" + point.Name + "'");
					sb.Append(" wurde nicht importiert, da der selbe Punkt bzw. ein Punkt mit selber Punktnummer bereits im Punktspeicher vorhanden ist");
					data.IF_ImportOptions.ErrorList.addWarning(sb.ToString());
				}
			}
			if(pointsSameCoord.Count != 0) {
				foreach(surveyPoint point in pointsSameCoord) {
					sb.Clear();
					sb.Append("     ");
					sb.Append("'" + point.Name + "'");
					sb.Append(" wurde nicht importiert, da die Koordinaten des Punktes bereits in der selben Punktnummer vorhanden sind");
					data.IF_ImportOptions.ErrorList.addWarning(sb.ToString());
				}
			}
			if(pointsAdded.Count != 0) {
				sb.Clear();
				sb.Append(String.Format("{0} Punkte aus der Import-Datei wurden importiert", pointsAdded.Count));
				data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
			}
			if(pointsRenamedFurtherInfo.Count != 0) {
				sb.Clear();
				sb.Append(String.Format("Es sind {0} bestehende Punkte umbenannt worden:", pointsRenamedFurtherInfo.Count));
				data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
			}
			if(pointsAdded.Count != 0) {
				foreach(surveyPoint point in pointsAdded) {
					sb.Clear();
					sb.Append("     ");
					sb.Append("'" + point.Name + "'");
					sb.Append(" ist in den Punktspeicher eingefügt worden.");
					data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
				}
			}
			if(pointsRenamedFurtherInfo.Count != 0)
			{
				foreach(string info in pointsRenamedFurtherInfo) {
					sb.Clear();
					sb.Append(info);
					data.IF_ImportOptions.ErrorList.addInfo(sb.ToString());
				}
			}
		}
		/// <summary>
		/// Builds the stored point with origin Vorhanden. A non-empty attachment of a survey point
		/// is kept as the "AttachmentType" user property. The input is added to the added list as a
		/// surveyPoint, so an input of another type is added as null.
		/// </summary>
		private static void addImportedPointToGroup(CommonDataNamedPointGroupInternal group, List<surveyPoint> addedPoints, InterfacePointNamed point) {
			CommonDataNamedPoint newPoint = new CommonDataNamedPoint(
				point.X, point.Y, point.Z, point.Name, point.Code, CommonDataNamedPoint.garvotor_PointSourceOrigin.Vorhanden);
			surveyPoint importPoint = point as surveyPoint;
			if(importPoint is not null) {
				if(importPoint.Attachment != string.Empty) {
					newPoint.GetOrCreateUserData().SetPropertyValueAsString("AttachmentType", importPoint.Attachment);
				}
			}
			CommonDataNamedPoint PointAdded = group.AddNewPointWithPointnumberCheck(newPoint);
			addedPoints.Add(point as surveyPoint);
		}

		/// <summary>
		/// The group is added under its deduplicated name and then looked up again by that name, so
		/// callers get the instance held by the line source.
		/// </summary>
		private CommonDataLineGroupInternal newLineGroup() {
			string groupName = "Import";
			CommonDataLineGroupInternal newGroup = new CommonDataLineGroupInternal();
			newGroup.Name = groupName;
			this.CheckAndChangeGroupName(newGroup);
			projectManagermentInterface._Instance.CurrentMasterProject.LineSource.AddLineGroup(newGroup);
			return projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(newGroup.Name);
		}
		/// <summary>
		/// Same pattern as newLineGroup for point groups: "Import" is made unique, added, and read
		/// back by name from the point source.
		/// </summary>
		private CommonDataNamedPointGroupInternal newPointGroup() {
			string groupName = "Import";
			CommonDataNamedPointGroupInternal newGroup = new CommonDataNamedPointGroupInternal();
			newGroup.GroupName = groupName;
			this.CheckAndChangeGroupName(newGroup);
			projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.AddPointGroup(newGroup);
			return (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointgroupByName(newGroup.GroupName);
		}
		/// <summary>
		/// Ruft Dialog zum Import auf
		/// </summary>
		/// <param name="type">Typ des Imports</param>
		public static void CallDialog(ImportTypes type) {
			// Loads the container for each type and returns without a dialog when loading fails or
			// gives nothing to import. magnetField stops when startImport fails and shows its
			// message only if one was given. linienspeicher needs a current line group and changes
			// the title. Any other type just returns. Once a container exists, the control is
			// filled and docked into a dialog that is made 30 wider. For magnetField, finishImport
			// runs after the dialog is shown.
			magnetProjectInfo magnetImportInfo = new magnetProjectInfo();
			ISurveyContainer data;
			frmDialog.FrmSettings sets = new frmDialog.FrmSettings() {
				Title = "Import",
				MaximizeBox = true,
				Closeable = true,
				IconName = string.Empty
			};
			if(type == ImportTypes.magnetField) {
				string mssg = "";
				if(!garvotor_magnetImport.startImport(out magnetImportInfo, out mssg)) {
					if(mssg != string.Empty) {
						garvotorMessageBox.ShowMessage(mssg, "Import abgebrochen", null);
					}
					return;
				}
				data = garvotor_magnetImport.Data;
			} else if(type == ImportTypes.obmeno_pal) {
				data = new PointsAndLinesOBMENOImportTool().ImportPointsAndLinesXML(true);
			} else if(type == ImportTypes.easyGis) {
				easyGIS.Instance.importEasyGisData(false);
				data = easyGIS.Instance.DataContainer;
			} else if(type == ImportTypes.linienspeicher) {
				CommonDataLineGroupInternal linienGruppe = projectManagermentInterface._Instance?.CurrentMasterProject?.LineSource?.CurrentLineGroup;
				if(linienGruppe is null) {
					return;
				} else {
					data = new LineSourceSurveyImport((CommonDataLineGroupBase)linienGruppe).ImportLineSource();
					sets.Title = "Linien aus Linienspeicher laden";
				}

			} else {
				return;
			}
			xctrlVermessungsDatenImport control = new xctrlVermessungsDatenImport(data, type);
			control.SetStartData();
			frmDialog dlg = new frmDialog(sets, null);
			dlg.setStartPosition(FormStartPosition.CenterScreen);
			control.Dock = DockStyle.Fill;
			dlg.AddControl(control);
			dlg.Width = dlg.Width + 30;
			dlg.Show();
			if(type == ImportTypes.magnetField) {
				garvotor_magnetImport.finishImport(magnetImportInfo);
			}
		}
		/// <summary>
		/// Resets the counters and counts every item with a non-blank state. A state containing "_"
		/// counts as a group change whatever its first character. Otherwise the first character
		/// picks edit, new or remove. Example: "%_Wasser" raises groupCount, not editCount, and "
		/// %" with a leading blank matches no case.
		/// </summary>
		private void checkItemStates<T>(List<T> items) where T : ISurvey{
			this.groupCount = this.editCount = this.newCount = this.removeCount = 0;
			foreach(T item in items) {
				if(item.State.Trim() != string.Empty) {
					switch(item.State.Contains("_") ? "_" : item.State.Substring(0, 1)) {
						case "_":
							this.groupCount += 1;
							break;
						case "%":
							this.editCount += 1;
							break;
						case "*":
							this.newCount += 1;
							break;
						case "-":
							this.removeCount += 1;
							break;
						default:
							break;
					}
				}
			}
		}
		/// <summary>
		/// The easyGis type adds only the two store items, with new, edited and removed counts
		/// taken from point and then line states. Other types add the store items with point and
		/// line counts, except linienspeicher. Each filtered module that is ready for survey import
		/// is then added after them. Store items are always added before module items, which
		/// SetCheckstate depends on.
		/// </summary>
		private void SetStartData() {
			dataContainer data = this._data;
			if(type == ImportTypes.easyGis) {
				this.checkItemStates(data.PointList.InternalPointList.ToList());
				this.checkedListBoxControl_ImportNach.Items.Add(new CheckedListBoxItem(new object[] { "Punktspeicher" },
							"Punktspeicher" + newCount.ToString() + " neu,   " +
							editCount.ToString() + " bearbeitet,   " +
							removeCount.ToString() + " gelöscht"
							, CheckState.Unchecked));
				this.checkItemStates(data.LineList);
				this.checkedListBoxControl_ImportNach.Items.Add(new CheckedListBoxItem(new object[] { "Linienspeicher" },
					"Linienspeicher" + newCount.ToString() + " neu,   " +
					editCount.ToString() + " bearbeitet,   " +
					removeCount.ToString() + " gelöscht", CheckState.Unchecked));
			} else {
				int pointCount = data.PointList.InternalPointList.Count;
				int lineCount = data.LineList.Count;
				string PointDescription = "; " + pointCount.ToString() + " Punkte vorhanden";
				string LineDescription = "; " + lineCount.ToString() + " Linien vorhanden";
				if(type != ImportTypes.linienspeicher) {
					this.checkedListBoxControl_ImportNach.Items.Add(new CheckedListBoxItem(new object[] { _Punktspeicher }, _Punktspeicher + PointDescription, CheckState.Unchecked));
					this.checkedListBoxControl_ImportNach.Items.Add(new CheckedListBoxItem(new object[] { _Linienspeicher }, _Linienspeicher + LineDescription, CheckState.Unchecked));
				}
				foreach(filterEntryBaseClass entry in getModuleFilterCollection().FilteredObjectList) {
					object tag = entry.FilterConnectedTag;
					ModuleBase modul = tag as ModuleBase;
					if(modul is not null && modul.IsSurveyImportReady()) {
						this.checkedListBoxControl_ImportNach.Items.Add(modul, entry.Name, CheckState.Unchecked, true);
					}
				}
			}
		}
		/// <summary>
		/// Builds a fresh filter on each call, so hasModuleWithName and SetStartData see the
		/// currently active modules.
		/// </summary>
		private projectManagermentInterface.ModuleFilterClass getModuleFilterCollection() {
			projectManagermentInterface.ModuleFilterClass categoryFilter = new projectManagermentInterface.ModuleFilterClass();
			categoryFilter.PerformActiveFilter();
			categoryFilter.SetAllFilteredFalse();
			return categoryFilter;
		}
		/// <summary>
		/// Checking a module lets it inspect the container first, and then SetCheckstate adjusts
		/// the items. For the easyGis type, checking the line store also checks the point store.
		/// </summary>
		private void checkedListBoxControl_ImportNach_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
			if(e.State == CheckState.Checked) {
				object item = (sender as CheckedListBoxControl).Items[e.Index];
				var value = item as CheckedListBoxItem;
				object modul = value.Value;
				ModuleBase moduleBase = modul as ModuleBase;
				if(moduleBase is not null) {
					dataContainer data = this._data;
					moduleBase.ConsiderSurveyImport(data);
					this.SetCheckstate(moduleBase, data);
				}
			}
			if(type == ImportTypes.easyGis) {
				if(e.State == CheckState.Checked) {
					string str = ((CheckedListBoxControl)sender).GetItemText(e.Index);
					if(str.Contains("Linienspeicher")) {
						foreach(CheckedListBoxItem item in this.checkedListBoxControl_ImportNach.Items) {
							if(item.Description.Contains("Punktspeicher")) {
								item.CheckState = CheckState.Checked;
							}
						}
					}
				}
			}
		}
		private void setIcons() {
			this.button_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Haken36x36.png", true, 24, 24);
		}
		/// <summary>
		/// A module with nothing to import is set to Indeterminate. Unless this is a linienspeicher
		/// import, the stores a module needs are checked. The store lookups cast every item's value
		/// to object[]. They stop at the first match, and the store items come first in the list,
		/// so the module items are never cast. For linienspeicher the store items do not exist,
		/// which is why IsInternalImport guards these lookups.
		/// </summary>
		private void SetCheckstate(ModuleBase modul, dataContainer importdata) {
			ISurveyImportOption options = importdata.IF_ImportOptions;
			if(!options.ModulHasDataToImport) {
				this.checkedListBoxControl_ImportNach.Items.Where(x => x.Value == modul).First().CheckState = CheckState.Indeterminate;
			}
			if(!this.IsInternalImport()) {
				if(options.PointSourceNeeded) {
					this.checkedListBoxControl_ImportNach.Items.Where(x => ((object[])x.Value)[0].ToString() == this._Punktspeicher).First().CheckState = CheckState.Checked;
				}
			}
			if(!this.IsInternalImport()) {
				if(options.LineSourceNeeded) {
					this.checkedListBoxControl_ImportNach.Items.Where(x => ((object[])x.Value)[0].ToString() == this._Linienspeicher).First().CheckState = CheckState.Checked;
				}
			}
		}
		/// <summary>
		/// Only the linienspeicher type counts as internal, because its data comes from the
		/// project's own current line group.
		/// </summary>
		private bool IsInternalImport() {
			return type == ImportTypes.linienspeicher;
		}
		#endregion
		#endregion

		#region Designer
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_ImportNach;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.SimpleButton button_Okay;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		/// <summary>
		/// Disposes the designer components before the base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the checked list sits above the OK button in a fixed layout, and the
		/// ItemCheck and Click handlers are wired here.
		/// </summary>
		private void InitializeComponent() {
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkedListBoxControl_ImportNach = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.button_Okay = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_ImportNach)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.button_Okay);
			this.layoutControl1.Controls.Add(this.checkedListBoxControl_ImportNach);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1082, -1032, 312, 437);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(285, 228);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// checkedListBoxControl_ImportNach
			// 
			this.checkedListBoxControl_ImportNach.CheckOnClick = true;
			this.checkedListBoxControl_ImportNach.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkedListBoxControl_ImportNach.Location = new System.Drawing.Point(12, 12);
			this.checkedListBoxControl_ImportNach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkedListBoxControl_ImportNach.Name = "checkedListBoxControl_ImportNach";
			this.checkedListBoxControl_ImportNach.Size = new System.Drawing.Size(261, 173);
			this.checkedListBoxControl_ImportNach.StyleController = this.layoutControl1;
			this.checkedListBoxControl_ImportNach.TabIndex = 6;
			this.checkedListBoxControl_ImportNach.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_ImportNach_ItemCheck);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.AllowCustomizeChildren = false;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem1,
				this.layoutControlItem3});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(285, 228);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.checkedListBoxControl_ImportNach;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(56, 6);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(265, 177);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// button_Okay
			// 
			this.button_Okay.Location = new System.Drawing.Point(12, 189);
			this.button_Okay.Name = "button_Okay";
			this.button_Okay.Size = new System.Drawing.Size(261, 27);
			this.button_Okay.StyleController = this.layoutControl1;
			this.button_Okay.TabIndex = 7;
			this.button_Okay.Text = "OK";
			this.button_Okay.Click += new System.EventHandler(this.button_Okay_Click);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.button_Okay;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 177);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(265, 31);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// xctrlVermessungsDatenImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "xctrlVermessungsDatenImport";
			this.Size = new System.Drawing.Size(285, 228);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_ImportNach)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
