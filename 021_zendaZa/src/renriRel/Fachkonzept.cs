/*
 * Loads cross-section profile data (axes, stations, horizons, points) from a DataSet or an XML
 * file, then draws one display list per station with filled surfaces, horizon rows, a plan frame,
 * an optional stamp and a surface legend, and finally lays the lists out per sheet or on a roll.
 * State is shared through the singleton: filterAxis and selectedStation choose what is drawn,
 * _HorizontGroupList supplies per-horizon label options, and _lglContainerList holds the drawn
 * lists that zooming and the temporary overlay read back. PerformQPPlot fixes the call order: load
 * data, build the filter and groups, load position brushes and options, then refresh. The many
 * empty virtual methods are hooks that do nothing here, so a derived instance has to supply them.
 */
using DevExpress.XtraEditors;
using lorlaZa;
using ELRILIN;
using caltaBex;
using galnono;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace renriRel
{
	public class Fachkonzept
	{
		/// <summary>
		/// Backing field of the shared instance, created lazily on the first read of _Instance.
		/// </summary>
		static Fachkonzept instance;
		/// <summary>
		/// The setter and the public constructor let another instance, for example of a derived
		/// class that fills the empty virtual hooks, replace the shared one.
		/// </summary>
		public static Fachkonzept _Instance {
			get
			{
				if (instance == null) {
					instance = new Fachkonzept();
				}
				return instance;
			}
			set{ instance = value; }
		}
		
		/// <summary>
		/// Profile data that createFilteredSortedDataTable reads by default; loadEQP replaces it
		/// completely.
		/// </summary>
		public DataSet ds = new DataSet();
		/// <summary>
		/// Configuration data; getAreaBrush reads its APOS_L table to pick fill colours and hatch
		/// patterns by position meaning.
		/// </summary>
		public DataSet dsCfg = new DataSet();
		
		/// <summary>
		/// Project folder handed to PerformQPPlot; when it is empty the path properties fall back
		/// to the current master project.
		/// </summary>
		private string actProjectPath = "";
		
		/// <summary>
		/// Surfaces to fill under the profiles; when null, drawAll draws no areas and no legend,
		/// and loadPositionSettings needs it to be set.
		/// </summary>
		public EQPPLT.EQPPLTData currentAreaData = null;
		public QP_Achsen currentAxes = new QP_Achsen();
		public QP_Horizons currentHorizonSettings = new QP_Horizons();
		/// <summary>
		/// Brush and meaning per surface position ordinal, filled once per ordinal by
		/// loadPositionSettings and read by drawAll for fills and legend rows.
		/// </summary>
		public Dictionary<string, QP_AreaPosition> currentPositionList = new Dictionary<string, QP_AreaPosition>();
		
		/// <summary>
		/// One-based page number; page n shows the station at index n - 1 of filterAxis's station
		/// list.
		/// </summary>
		public int selectedPage = 1;
		
		/// <summary>
		/// Axis whose stations drawAll iterates; nothing is drawn while it is null.
		/// </summary>
		public QP_Achse filterAxis = null;
		/// <summary>
		/// Station shown in one-profile-per-sheet mode and used as the zoom target; drawTemp
		/// requires it to be set.
		/// </summary>
		public QP_Station selectedStation = null;
		
		private string actPrinter = "";
		
		public List<PaperSizeEntry> _MyPaperSizes = new List<PaperSizeEntry>();
		
		public GARVOTOR_HorizontGroup _ActHorizontGroup = null;
		public List<GARVOTOR_HorizontGroup> _HorizontGroupList = new List<GARVOTOR_HorizontGroup>();
		
		/// <summary>
		/// Drawn display list per station name, rebuilt by every drawAll call and read by
		/// zoomProfile and drawTemp.
		/// </summary>
		public Dictionary<string, GARVOTOR_LocalDisplayListContainer> _lglContainerList = new Dictionary<string, GARVOTOR_LocalDisplayListContainer>();

		/// <summary>
		/// Counts zoomed drawAll calls; together with transferData it delays the first zoom to the
		/// selected profile.
		/// </summary>
		public int _ZoomExt = 0;
		
		/// <summary>
		/// Set by PerformQPPlot once a plot is started and reset by ClearQPOptions; while it is
		/// set, the first zoomed draw keeps the full extents.
		/// </summary>
		private bool transferData = false;


		#region Singleton
		public Fachkonzept()
		{
		}
		#endregion
		#region Params
		/// <summary>
		/// Changing the printer rebuilds _MyPaperSizes from that printer's paper sizes; assigning
		/// the same name keeps the list as it is.
		/// </summary>
		public string _ActPrinter{
			get{return actPrinter;}
			set{
				if(actPrinter != value){
					PrintDocument apPD = new PrintDocument();
					apPD.PrinterSettings.PrinterName = value;
					
					_MyPaperSizes.Clear();
					
					foreach (PaperSize size in apPD.PrinterSettings.PaperSizes){
						PaperSizeEntry myPaperSizeEntry = new PaperSizeEntry(value, size);
						_MyPaperSizes.Add(myPaperSizeEntry);
					}
					// Sorts by the ordering that PaperSizeEntry itself defines.
					_MyPaperSizes.Sort();
				}
				actPrinter = value;
			}
		}
		
		/// <summary>
		/// Returns the options file inside the project folder, taken from actProjectPath or else
		/// from the current master project, but only while its folder exists.
		/// </summary>
		public string _OptionsPath{
			get{
				try{
					string tString = "";
					if(actProjectPath != ""){
						tString = actProjectPath + @"\optionen.pqq";
					}else if(projectManagermentInterface._Instance.CurrentMasterProject != null){
						tString = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + @"\optionen.pqq";
					}
					// With no project path, tString stays empty and GetParent throws; that and any
					// other exception make the property return an empty string.
					if(System.IO.Directory.Exists(System.IO.Directory.GetParent(tString).FullName)){
					  	return tString;
					}
					return "";
				}catch{
					return "";
				}
			}
		}
		
		/// <summary>
		/// Same fallback order as _OptionsPath, but returns the folder itself and only when it
		/// exists.
		/// </summary>
		public string _ProjectPath{
			get{
				try{
					string tString = "";
					if(actProjectPath != ""){
						tString = actProjectPath;
					}else if(projectManagermentInterface._Instance.CurrentMasterProject != null){
						tString = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
					}
					if(System.IO.Directory.Exists(tString)){
					  	return tString;
					}
					return "";
				}catch{
					return "";
				}
			}
		}
		
		/// <summary>
		/// Returns the configured stamp folder when it exists; in every other case, including
		/// exceptions, the result is an empty string.
		/// </summary>
		public string _PlanHeaderPath{
			get{
				try{
					string tString = WelvaNix.Pfade._Instance._KonfigurationspfadStempel;
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					tString = "";
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					return "";
				}catch{
					string tString = "";
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					return "";
				}
			}
		}
		/// <summary>
		/// Returns the configured configuration folder when it exists; otherwise, and on any
		/// exception, the result is an empty string.
		/// </summary>
		public string _ConfigPath{
			get{
				try{
					string tString = WelvaNix.Pfade._Instance._Konfigurationspfad;
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					tString = "";
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					return "";
				}catch{
					string tString = "";
					if(System.IO.Directory.Exists(tString)){
						return tString;
					}
					return "";
				}
			}

		}
		#endregion
		#region Refreshing
		/// <summary>
		/// Overloads that take no zoom flag zoom by default.
		/// </summary>
		public virtual void refreshAll(){
			refreshAll(true);
		}
		public virtual void refreshAll(bool zoom){
		}
		
		public virtual void refreshPrintArea(){
		}
		public virtual void markHorizons(List<QP_Horizont> tempHorizonList){
		}
		#endregion
		#region Show Forms
		public virtual void setPropertyGrid(object actObject){
		}
		public virtual void ShowObjektdaten(){
		}
		public virtual bool ShowObjektauswahl(bool currentAxisAvailable, int currentAxisID){
			return false;
		}
		public virtual void setDataSource(){
		}
		public virtual void setStationPages(){
		}
		public virtual void ShowOptionen(){
		}
		public virtual void ShowFreeText(){
		}
		public virtual void takeOverOptions(){
		}
		public virtual void enablePageSelection(){
		}
		#endregion
		#region Drawing
		/// <summary>
		/// Drawing with no zoom flag zooms after redrawing.
		/// </summary>
		public void drawAll(graphicDataSourceModule GI){
			drawAll(GI, true);
		}
		/// <summary>
		/// Rebuilds the whole graphic: one local display list per drawn station, each holding
		/// surfaces, horizon rows, frame, stamp, legend and text objects, then placement by the
		/// spread mode, redraw, optional zoom and horizon marking.
		/// </summary>
		public void drawAll(graphicDataSourceModule GI, bool zoom){
			// A fresh dictionary, so lists of stations that are no longer drawn do not survive.
			_lglContainerList = new Dictionary<string, GARVOTOR_LocalDisplayListContainer>();

			string tString = "";
			
			// Clearing and re-initialising the main list first keeps earlier drawings from piling
			// up under the new ones.
			GI.GL.Clear();
			GI.Init();
			
			// New scales are only proposals for this pass and are recomputed below.
			PlotOptions._Instance._NewScaleWidth = 0;
			PlotOptions._Instance._NewScaleHeight = 0;
			
			// If only one scale is set, it is copied to the other; for example width 0 and height
			// 200 become width 200 and height 200.
			if (PlotOptions._Instance._ScaleWidth == 0 && PlotOptions._Instance._ScaleHeight != 0) {
				PlotOptions._Instance._ScaleWidth = PlotOptions._Instance._ScaleHeight;
			} else if (PlotOptions._Instance._ScaleWidth != 0 && PlotOptions._Instance._ScaleHeight == 0) {
				PlotOptions._Instance._ScaleHeight = PlotOptions._Instance._ScaleWidth;
			}
			
			if (filterAxis != null) {
				foreach (QP_Station actStation in filterAxis._Stationen._StationList) {
					
					List<EQPPLT.EQPPLTSurface> tempAreaList = new List<EQPPLT.EQPPLTSurface>();
					
					// In one-profile-per-sheet mode only the selected station is built; the other
					// modes build every station of the axis.
					if (PlotOptions._Instance._ProfileSpread != PlotOptions.printMode.ein_Profil_pro_Blatt || actStation == selectedStation) {
						GARVOTOR_LocalDisplayListContainer lglTemp = new GARVOTOR_LocalDisplayListContainer();
						lglTemp._InternalGL.ModuleGraphic = GI;
						lglTemp._RefStation = actStation;
						GI.GL.AddDisplayList(lglTemp._InternalGL, null);
						graphicDataSourceModule.Extents2D extents = new graphicDataSourceModule.Extents2D();
						extents.Clear();
						
						// AllProfiles is a shared builder, so it is cleared and pointed at this
						// station's list before any rows are added.
						AllProfiles._Instance.ClearAllRows();
						AllProfiles._Instance._GL = lglTemp._InternalGL;

						if (actStation != null) {
							AllProfiles._Instance._Caption = actStation.ToString();
							
							// baseStartLevel ends at the lowest point Y, but never above 0, since
							// it starts at 0; temp ends at the lowest Z.
							double baseStartLevel = 0;
							double temp = 9999999999;
							
							foreach (QP_Horizont tmpHorizont in actStation._HorizontList) {
								foreach (QP_Punkt tmpPoint in tmpHorizont._PunktList) {
									if (tmpPoint.Y < baseStartLevel) {
										baseStartLevel = tmpPoint.Y;
									}
									if (tmpPoint.Z < temp) {
										temp = tmpPoint.Z;
									}
								}
							}
							
							// The start level is the lowest Z rounded, less 5; a lowest Z of 102.4
							// gives 102 - 5 = 97.
							AllProfiles._Instance._StartLevel = System.Math.Round(temp, 0) - 5;
							
							if (currentAreaData != null) {
								// Collects the surfaces whose station name equals this station's
								// name; the count later decides whether a legend and value fields
								// are drawn.
								foreach (EQPPLT.EQPPLTSurface tempArea in currentAreaData.SurfaceList) {
									if (tempArea.StationName == actStation._Stationsname) {
										tempAreaList.Add(tempArea);
									}
								}
								foreach (EQPPLT.EQPPLTSurface tempArea in tempAreaList) {

									// Black fill unless the surface's position ordinal has an
									// entry in currentPositionList.
									Brush tempFillBrush = new SolidBrush(Color.Black);
									
									if(currentPositionList.ContainsKey(tempArea.PositionOrdinal)){
										tempFillBrush = currentPositionList[tempArea.PositionOrdinal]._Farbe;
									}
									List<EQPPLT.EQPPLTSurfacePoint> tempList = new List<EQPPLT.EQPPLTSurfacePoint>();
									
									// The reference horizon clips by the Y of its first and last
									// point, explicit limits clip by StartLimit and EndLimit,
									// otherwise the whole outline is drawn.
									if (PlotOptions._Instance._IsLimitedByRefHorizon) {
										QP_Horizont tempHorizont = actStation.getHorizontByName(PlotOptions._Instance._RefHorizon);
										if (tempHorizont != null) {
											tempList = getLimitedPointList(tempArea.PointList, tempHorizont._PunktList[0].Y, tempHorizont._PunktList[tempHorizont._PunktList.Count - 1].Y);
										}
									} else if (PlotOptions._Instance._IsLimited) {
										tempList = getLimitedPointList(tempArea.PointList, PlotOptions._Instance._StartLimit, PlotOptions._Instance._EndLimit);
									} else {
										tempList = tempArea.PointList;
									}
									GeometrieManager.GeoConnectedCurve tempCurve = new GeometrieManager.GeoConnectedCurve();
									foreach (EQPPLT.EQPPLTSurfacePoint tempPoint in tempList) {
										// Heights are stretched about the start level: with start
										// level 97, height factor 10 and Y 100, the drawn Y is
										// (100 - 97) * 10 + 97 = 127.
										double yCoord = (tempPoint.YCoord - AllProfiles._Instance._StartLevel) * PlotOptions._Instance._Higthfactor + AllProfiles._Instance._StartLevel;
										tempCurve.AddCurvesAddPoint(tempPoint.XCoord, yCoord);
									}
									// Black outline, filled with the position brush.
									lglTemp._InternalGL.AddPenBrush(new Pen(Color.Black), tempFillBrush);
									lglTemp._InternalGL.AddBorderFillModes(false, true);
									lglTemp._InternalGL.AddConnectedCurve2D(tempCurve);
								}
							}
							// Each horizon of the station becomes one text row; its group options
							// set labelling and thinning.
							foreach (QP_Horizont actHorizont in actStation._HorizontList) {
								garvotor_textRowProfile actProfileTextRow = new garvotor_textRowProfile();
								// Lies below every point Y of the station, since baseStartLevel is
								// not above any of them.
								actProfileTextRow._OldStation = baseStartLevel - 999999999;
								actProfileTextRow._LineText = actHorizont._Horizontname;
								actProfileTextRow._LineName = actHorizont.getHorizonMeaning();
								actProfileTextRow._HeaderBoxLenght = PlotOptions._Instance._HeaderBoxLenght;
								actProfileTextRow._TextHight = 0.5;
								actProfileTextRow._TextHightHeaderName = PlotOptions._Instance._TextSizeName;
								actProfileTextRow._TextHightHeader = PlotOptions._Instance._TextSizeKZ;
								actProfileTextRow._LineWidth = PlotOptions._Instance._UprightLineWidth;
								actProfileTextRow._IsQPProfile = true;
								actProfileTextRow._IsConnectionLineDashed = true;
								actProfileTextRow._Profile._LineColor = actHorizont.getHorizonColor();
								actProfileTextRow._Profile._UseColorAsLabelColor = true;
								if (PlotOptions._Instance._LabelColor == PlotOptions.colorOption.Farbe_immer_Schwarz) {
									actProfileTextRow._Profile._UseColorAsLabelColor = false;
								}
								// The lookup returns null for a name that belongs to no group, so
								// every horizon of the station must belong to a group in
								// _HorizontGroupList before drawing.
								GARVOTOR_HorizontGroup tempGroup = getHorizontGroupByName(actHorizont._Horizontname);
								// The options of the group's first horizon name apply to the whole
								// group.
								GARVOTOR_HorizontOptions tempOptions = tempGroup.getOptionsByHorizonName(tempGroup._Horizontnames[0]);
								
								// Automatic point labels are switched on only when the thinning
								// type is keinen.
								bool _ThinningOverZero = false;
								if(tempOptions._PointThinning == GARVOTOR_HorizontOptions.thinningType.keinen){
									_ThinningOverZero = true;
								}
								actProfileTextRow._GroupIndex = tempGroup._GroupIndex;
								actProfileTextRow._Profile._AutoPointLabel = _ThinningOverZero;
								actProfileTextRow._Profile._MaxShiftedPointLabelCount = tempOptions._MaxPoints;
								actProfileTextRow._Profile._IndexCountPointLabeled = tempOptions._Each_XPoint;
								actProfileTextRow._DrawLabelLines = tempOptions._ShowLabelLines;
								actProfileTextRow._DrawLabel = tempOptions._ShowLabel;
								
								// Horizons are clipped like the surfaces; the reference horizon
								// itself is never clipped by its own ends.
								if (!PlotOptions._Instance._IsLimitedByRefHorizon && !PlotOptions._Instance._IsLimited) {
									actHorizont.setLimit();
								} else {
									if (PlotOptions._Instance._IsLimitedByRefHorizon) {
										QP_Horizont tempHorizont = actStation.getHorizontByName(PlotOptions._Instance._RefHorizon);
										if (tempHorizont != null && actHorizont != tempHorizont) {
											actHorizont.setLimit(tempHorizont._PunktList[0].Y, tempHorizont._PunktList[tempHorizont._PunktList.Count - 1].Y);
										} else {
											actHorizont.setLimit();
										}
									} else if (PlotOptions._Instance._IsLimited) {
										actHorizont.setLimit(PlotOptions._Instance._StartLimit, PlotOptions._Instance._EndLimit);
									}
								}

								// Horizons with no points inside the limits get no row at all.
								if (actHorizont._LimitedPointList.Count > 0) {
									AllProfiles._Instance.addTextRowToList(actProfileTextRow);
									foreach (QP_Punkt tmpPoint in actHorizont._LimitedPointList) {
										// Points named BV are added with the extra false argument;
										// all other points use the default.
										if(tmpPoint._Punktname == "BV"){
											actProfileTextRow.addStation(tmpPoint.Y, tmpPoint.Z,   AllProfiles._Instance._StartLevel, false);
										}else{
											actProfileTextRow.addStation(tmpPoint.Y, tmpPoint.Z,   AllProfiles._Instance._StartLevel);
										}
									}
								}
							}
							// Renders every collected row into lglTemp's list and sets
							// AllProfiles._BaseStartLevel, which the next line copies for
							// drawTemp.
							AllProfiles._Instance.draw(out tString, false, PlotOptions._Instance._Higthfactor, true);
							
							lglTemp._BaseStartLevel = AllProfiles._Instance._BaseStartLevel;
							
							// These extents cover only the profile drawing and are the basis for
							// the frame and for the stamp and legend positions.
							bool result = lglTemp._InternalGL.CallSetMinMax(extents);
							
							bool drawEntsmoValues = false;
							bool drawTitle = false;
							
							// A stamp is drawn only if a stamp file is named and exists in the
							// stamp folder; left placement asks the frame for a title, right
							// placement for value fields.
							bool planHeaderAvailable = (PlotOptions._Instance._PlanHeader != "") && File.Exists((_PlanHeaderPath) + @"\" + PlotOptions._Instance._PlanHeader);
							if(planHeaderAvailable){
								if(PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_links || PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.unten_links){
									drawTitle = true;
								}else{
									drawEntsmoValues = true;
								}
							}
							// Any surface on this station also asks the frame for value fields.
							if(tempAreaList.Count > 0){
								drawEntsmoValues = true;
							}
							
							// The plan frame is built around the profile extents and drawn into
							// the same list.
							solsaBex.garvotor_interface_planrahmen_planrahmen plrRahmen = solsaBex.InterfaceModulePlanrahmen._Instance.IF_CreatePlanrahmen(extents.ExtentsMinX, extents.ExtentsMinY, extents.ExtentsMaxX, extents.ExtentsMaxY, 100, 10, drawEntsmoValues, drawTitle);
							plrRahmen.IF_DrawObject((solsaBex.garvotor_interface_graphic_displaylist) lglTemp._InternalGL);

							// Second extents now include the frame; they become the container's
							// bounds used for scaling, spreading and zooming.
							graphicDataSourceModule.Extents2D extentb = new graphicDataSourceModule.Extents2D();
							extentb.Clear();
							
							bool result2 = lglTemp._InternalGL.CallSetMinMax(extentb);
							lglTemp._MinX = extentb.ExtentsMinX;
							lglTemp._MinY = extentb.ExtentsMinY;
							lglTemp._MaxX = extentb.ExtentsMaxX;
							lglTemp._MaxY = extentb.ExtentsMaxY;
							
							PlotOptions._Instance._NewScaleWidth = 0;
							PlotOptions._Instance._NewScaleHeight = 0;

							// With both scales at zero, one-profile-per-sheet mode proposes a
							// scale that fits the sheet; the other modes fall back to 100.
							if (PlotOptions._Instance._ScaleWidth == 0 && PlotOptions._Instance._ScaleHeight == 0) {
								if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.ein_Profil_pro_Blatt) {
									double areaWidth = lglTemp._MaxX - lglTemp._MinX;
									// Scale = extent / sheet size * 100, rounded; for width 600 on
									// a 42 sheet that is 1429, for height 300 on 29.7 it is 1010,
									// and the larger 1429 is used for both.
									PlotOptions._Instance._NewScaleWidth = System.Math.Round((areaWidth / PlotOptions._Instance._SheetFormat.getSheetWidth()) * 100, 0);
									double areaHeight = lglTemp._MaxY - lglTemp._MinY;
									PlotOptions._Instance._NewScaleHeight = System.Math.Round((areaHeight / PlotOptions._Instance._SheetFormat.getSheetHeight()) * 100, 0);
									if (PlotOptions._Instance._NewScaleWidth > PlotOptions._Instance._NewScaleHeight) {
										PlotOptions._Instance._NewScaleHeight = PlotOptions._Instance._NewScaleWidth;
									} else {
										PlotOptions._Instance._NewScaleWidth = PlotOptions._Instance._NewScaleHeight;
									}
								}else{
									PlotOptions._Instance._ScaleWidth = 100;
									PlotOptions._Instance._ScaleHeight = 100;
								}
							}

							// The stamp goes into its own child list so that it can be moved and
							// scaled without touching the profile.
							if (planHeaderAvailable) {
								localDisplayList localStempelGl = new localDisplayListImplementation();
								lglTemp._InternalGL.AddDisplayList(localStempelGl, null);
								
								solsaBex.InterfaceModuleStempelfeld._Instance.IF_ProjectDataLoad(_PlanHeaderPath + @"\" + PlotOptions._Instance._PlanHeader);
								try{
									// Fills the stamp fields; a failure in any of these calls is
									// ignored and the stamp is drawn with the fields set so far.
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Datum, PlotOptions._Instance._PrintDate.ToShortDateString());
									// The length scale divides by the height factor: scale 100
									// with factor 10 prints M 10, while the height scale prints M
									// 100.
									double tempScaleWidth = PlotOptions._Instance._ScaleWidth / PlotOptions._Instance._Higthfactor;
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge,"M " + tempScaleWidth.ToString());
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe,"M " +  PlotOptions._Instance._ScaleWidth);
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Station, actStation);
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Achse, filterAxis._Achsenname);
									// Sheet number = first sheet number + one-based page - 1;
									// first sheet 5 and page 3 give 7.
									solsaBex.InterfaceModuleStempelfeld._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Blattnummer, PlotOptions._Instance._FirstSheetNumber + getPage(actStation) - 1);
								}catch{
								}
								localStempelGl.AddBorderFillModes(true, true);
								localStempelGl.AddColorDef(Color.Black, Color.Black);
								solsaBex.InterfaceModuleStempelfeld._Instance.IF_DrawToDisplayList(localStempelGl, false);

								// Free width between the profile and the frame's right edge, each
								// side keeping a margin of IF_ToWorld(5); for left placement it is
								// the gap on the left.
								double rightBorderPlan = plrRahmen.IF_GetX3World() - plrRahmen.IF_ToWorld(5) - (extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5));
								if(PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_links || PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.unten_links){
									rightBorderPlan = (extents.ExtentsMinX - plrRahmen.IF_ToWorld(5)) - (plrRahmen.IF_GetX1World() + plrRahmen.IF_ToWorld(5));
								}
								// The stamp is later scaled by ScaleWidth / plrHeight, which works
								// out to free width / stamp width, so the stamp exactly fills that
								// gap.
								double plrHeight = ((solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameWidth() * (double)PlotOptions._Instance._ScaleWidth) / rightBorderPlan);

								double posX = extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5);
								if(PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_links || PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.unten_links){
									posX = plrRahmen.IF_GetX1World() + plrRahmen.IF_ToWorld(5);
								}
								
								// Bottom placement starts one margin above the frame bottom; top
								// placement subtracts the scaled stamp height from one margin
								// below the frame top.
								double posY = plrRahmen.IF_GetY1World() + plrRahmen.IF_ToWorld(5);
								if(PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_links || PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_rechts){
									double plateHeight = (solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameHeight() * (double)PlotOptions._Instance._ScaleWidth) / plrHeight;
									posY = plrRahmen.IF_GetY3World() - plrRahmen.IF_ToWorld(5) - plateHeight;
								}


								// Move to the computed corner and scale uniformly to the gap
								// width.
								transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();
								tDef.SetTranslation(posX, posY);
								tDef.SetScaleXY(PlotOptions._Instance._ScaleWidth / plrHeight);

								localStempelGl.Transform(tDef);
							}

							// posY1 is the running height of the legend and posY2 its width, which
							// is at least 17 and grows with the longest text.
							double posY1 = 0;
							double posY2 = 17;
							if (currentAreaData != null) {
								if (tempAreaList.Count > 0) {
									localDisplayList localLegendGl = new localDisplayListImplementation();
									localLegendGl.ModuleGraphic = GI;
									lglTemp._InternalGL.AddDisplayList(localLegendGl, null);
									
									localLegendGl.AddColorDef(Color.Black);
									SizeF actSize;
									double actLegendWidth = 0;
									
									// Each entry adds a swatch 2 wide and 1 high at x 0.5, plus
									// text at x 3; with two entries posY1 runs 0.5, 1.5, 2.0, 3.0.
									foreach (EQPPLT.EQPPLTSurface eqpArea in tempAreaList) {
										posY1 = posY1 + 0.5;
										Brush posBrush = new SolidBrush(Color.Black);
										string posMea = "";
										if(currentPositionList.ContainsKey(eqpArea.PositionOrdinal)){
											posBrush = currentPositionList[eqpArea.PositionOrdinal]._Farbe;
											posMea = currentPositionList[eqpArea.PositionOrdinal]._Bedeutung;
										}
										GeometrieManager.GeoConnectedCurve tActLegendObject = new GeometrieManager.GeoConnectedCurve();
										tActLegendObject.AddCurvesAddPoint(0.5, posY1);
										tActLegendObject.AddCurvesAddPoint(2.5, posY1);
										posY1++;
										tActLegendObject.AddCurvesAddPoint(2.5, posY1);
										tActLegendObject.AddCurvesAddPoint(0.5, posY1);
										tActLegendObject.Close();
										localLegendGl.AddPenBrush(new Pen(Color.Black), posBrush);
										localLegendGl.AddBorderFillModes(true, true);
										localLegendGl.AddLineWidth(0.01);
										localLegendGl.AddConnectedCurve2D(tActLegendObject);
										localLegendGl.AddColorDef(Color.Black);
										
										localLegendGl.AddText2D(eqpArea.PositionOrdinal + "/" + posMea, 3, posY1, 0.5);
										localLegendGl.AddText2D(eqpArea.SurfaceArea + "ﾭm2", 3, posY1 - 0.5, 0.5);
										
										actSize = localLegendGl.MeasureText(0.5, eqpArea.PositionOrdinal + "/" + posMea);
										// Width needed is text start 3 plus half a unit plus the
										// measured text width.
										actLegendWidth = 3.5f + actSize.Width;
										if (actLegendWidth > posY2) {
											posY2 = actLegendWidth;
										}
										actSize = localLegendGl.MeasureText(0.5, eqpArea.SurfaceArea + "ﾭm2");
										actLegendWidth = 3.5f + actSize.Width;
										if (actLegendWidth > posY2) {
											posY2 = actLegendWidth;
										}
									}

									// Room for the title above the entries: with two entries posY1
									// goes 3.0 to 4.5, the title sits at 4.7, and the box ends at
									// 5.0.
									posY1 = posY1 + 1.5;
									localLegendGl.AddColorDef(Color.Black);
									localLegendGl.AddText2D("FlﾸchenauflistUng", 0.3, posY1 + 0.2, 1.0);
									posY1 = posY1 + 0.5;
									
									actSize = localLegendGl.MeasureText(1.0, "FlﾸchenauflistUng");
									actLegendWidth = 1f + actSize.Width;
									if (actLegendWidth > posY2) {
										posY2 = actLegendWidth;
									}

									// Border rectangle around the whole legend, from the origin to
									// width posY2 and height posY1.
									GeometrieManager.GeoObjectPolyline tActRectangle = new GeometrieManager.GeoObjectPolyline();
									GeometrieManager.GeoPoint tActPoint1 = tActRectangle.AddPoint(0, 0);
									GeometrieManager.GeoPoint tActPoint2 = tActRectangle.AddPoint(posY2, 0);
									GeometrieManager.GeoPoint tActPoint3 = tActRectangle.AddPoint(posY2, posY1);
									GeometrieManager.GeoPoint tActPoint4 = tActRectangle.AddPoint(0, posY1);
									tActRectangle.Close();
	
									localLegendGl.AddBorderFillModes(true, false);
									localLegendGl.AddPolyline2D(tActRectangle, 0.05);

									// Same free-width rule as the stamp; the legend is scaled by
									// gap / posY2 so its width fills the right-hand gap.
									double rightBorderPlan = plrRahmen.IF_GetX3World() - plrRahmen.IF_ToWorld(5) - (extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5));
									// posY1 * ScaleWidth / legHeight is therefore the drawn legend
									// height, posY1 * gap / posY2.
									double legHeight = ((double)posY2 * (double)PlotOptions._Instance._ScaleWidth) / rightBorderPlan;

									double posX = extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5);
									double posY = 0;
									
									// The legend always sits right of the profile; its vertical
									// position follows the legend placement.
									if (PlotOptions._Instance._LegendPlacement == PlotOptions.Place.unten_links) {
										double plateHeight = 0;
										if (PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.unten_links) {
											if (PlotOptions._Instance._PlanHeader != "") {
												double rightBorderPlan2 = plrRahmen.IF_GetX3World() - plrRahmen.IF_ToWorld(5) - (extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5));
												double plrHeight2 = ((solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameWidth() * (double)PlotOptions._Instance._ScaleWidth) / rightBorderPlan2);
												plateHeight = ((solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameHeight() * (double)PlotOptions._Instance._ScaleWidth) / plrHeight2);
											}
										}
										// Bottom placement stacks above the stamp height when the
										// stamp is also at unten_links and a stamp is named.
										posY = plrRahmen.IF_GetY1World() + plrRahmen.IF_ToWorld(5) + plateHeight;
									} else if (PlotOptions._Instance._LegendPlacement == PlotOptions.Place.oben_rechts) {
										// Top placement hangs the legend below the top margin,
										// also below the stamp height when the stamp is at
										// oben_rechts.
										double legHeight1 = (posY1 * (double)PlotOptions._Instance._ScaleWidth) / legHeight;
										if (PlotOptions._Instance._PlanHeaderPlacement == PlotOptions.Place.oben_rechts) {
											if (PlotOptions._Instance._PlanHeader != "") {
												double rightBorderPlan2 = plrRahmen.IF_GetX3World() - plrRahmen.IF_ToWorld(5) - (extents.ExtentsMaxX + plrRahmen.IF_ToWorld(5));
												double plrHeight2 = ((solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameWidth() * (double)PlotOptions._Instance._ScaleWidth) / rightBorderPlan2);
												legHeight1 = ((posY1 * (double)PlotOptions._Instance._ScaleWidth) / legHeight) + ((solsaBex.InterfaceModuleStempelfeld._Instance.IF_GetFrameHeight() * (double)PlotOptions._Instance._ScaleWidth) / plrHeight2);
											}
										}
										posY = plrRahmen.IF_GetY3World() - plrRahmen.IF_ToWorld(5) - legHeight1;

									} else if (PlotOptions._Instance._LegendPlacement == PlotOptions.Place.mitte_rechts) {
										// Middle placement centres the scaled legend height within
										// the frame's vertical range.
										posY = plrRahmen.IF_GetY1World() + (plrRahmen.IF_GetY3World() - plrRahmen.IF_GetY1World())/ 2 - ((posY1 * (double)PlotOptions._Instance._ScaleWidth) / legHeight)/2;
									}

									transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();
									tDef.SetTranslation(posX, posY);
									tDef.SetScaleXY(PlotOptions._Instance._ScaleWidth / legHeight);

									localLegendGl.Transform(tDef);
								}
							}
							//textObjecte
							foreach (GARVOTOR_Text tmpText in PlotOptions._Instance._TextList) {
								// A text object is drawn only when both its axis id and name and
								// its station id and name match the drawn station.
								if (tmpText._RefAxis._Achse_Id == filterAxis._Achse_Id && tmpText._RefAxis._Achsenname == filterAxis._Achsenname) {
									if (tmpText._RefStation._Station_Id == actStation._Station_Id && tmpText._RefStation._Stationsname == actStation._Stationsname) {
										bool result3 = tmpText.drawObject(lglTemp._InternalGL);
										lglTemp._InternalGL.SetConnectedObject(tmpText);
									}
								}
							}
							// Keyed by station name, so two drawn stations with the same name make
							// Add throw.
							_lglContainerList.Add(actStation._Stationsname, lglTemp);
						}
					}
				}
			}

			// Roll modes place all profiles side by side; every other mode scales each list about
			// its own centre.
			if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle || PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
				profileSpread(_lglContainerList);
			} else {
				foreach (GARVOTOR_LocalDisplayListContainer lglTemp in _lglContainerList.Values) {
					// Location points are the untransformed bounds; because scaling is about the
					// centre, that centre does not move, which zoomProfile relies on.
					lglTemp._MinLocationPoint = new GeometrieManager.GeoPoint(lglTemp._MinX, lglTemp._MinY);
					lglTemp._MaxLocationPoint = new GeometrieManager.GeoPoint(lglTemp._MaxX, lglTemp._MaxY);
					
					//---transform---
					double tempCenterX = lglTemp._MinLocationPoint.X + ((lglTemp._MaxLocationPoint.X - lglTemp._MinLocationPoint.X) / 2);
					double tempCenterY = lglTemp._MinLocationPoint.Y + ((lglTemp._MaxLocationPoint.Y - lglTemp._MinLocationPoint.Y) / 2);

					transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();
					// Factor = 100 / ScaleWidth, and translation c - c * factor keeps the centre c
					// fixed; scale 200 with centre 50 gives factor 0.5 and translation 25.
					double _scaleFactor = 100 / PlotOptions._Instance._ScaleWidth;
					tDef.SetTranslation(tempCenterX - tempCenterX * _scaleFactor, tempCenterY - tempCenterY * _scaleFactor);
					tDef.SetScaleXY(_scaleFactor);
					lglTemp._InternalGL.Transform(tDef);

					GARVOTOR_Point tempRefPoint = new GARVOTOR_Point(lglTemp._MinLocationPoint.X, lglTemp._MinLocationPoint.Y, 0);
					// A reference point at the lower left corner serves as the selection handle of
					// this list.
					lglTemp._InternalGL.AddSelectionLayerByObject(tempRefPoint);
                    bool objResult3 = tempRefPoint.drawObject(lglTemp._InternalGL);

				}
			}
			// Redraws before zooming so the zoom sees the new lists.
			GI.RedrawNew();
			
			if (zoom) {
				zoomAll(GI);
				_ZoomExt ++;
				// The counter counts zoomed draws; during a data transfer the first one stays on
				// the full extents and later ones zoom to the selected profile unless fullscreen
				// zoom is set.
				if(_ZoomExt >= 2 || transferData != true){
					if(PlotOptions._Instance._ZoomFullscreen != true){
						zoomProfile(GI);
					}
				}
			}
			
			// Re-applies the highlight of the active group after the redraw.
			if (_ActHorizontGroup != null) {
				markHorizons(_ActHorizontGroup.getHorizonListOfSelectedStation());
			}
		}
		
		/// <summary>
		/// Chooses full extents or the selected profile by the fullscreen option.
		/// </summary>
		public void zoom(graphicDataSourceModule GI){
			if (PlotOptions._Instance._ZoomFullscreen) {
				zoomAll(GI);
			} else {
				zoomProfile(GI);
			}
		}
		public void zoomAll(graphicDataSourceModule GI){
			GI.ZoomAll();
		}
		/// <summary>
		/// Zooms to the stored location of the selected station's list; does nothing if it was not
		/// drawn.
		/// </summary>
		public void zoomProfile(graphicDataSourceModule GI){
			if (selectedStation != null) {
				if (_lglContainerList.ContainsKey(selectedStation._Stationsname)) {
					GeometrieManager.GeoExtents extents = new GeometrieManager.GeoExtents();
                    extents.MinPoint = _lglContainerList[selectedStation._Stationsname]._MinLocationPoint;
                    extents.MaxPoint = _lglContainerList[selectedStation._Stationsname]._MaxLocationPoint;
					GI.ZoomToExtents(extents);
				}
			}
		}
		

		/// <summary>
		/// Clips a closed surface outline to the X range between startLimit and endLimit and
		/// returns a closed list whose last entry repeats its first.
		/// </summary>
		private List<EQPPLT.EQPPLTSurfacePoint> getLimitedPointList(List<EQPPLT.EQPPLTSurfacePoint> surfacePointList, double startLimit, double endLimit) {
			List<EQPPLT.EQPPLTSurfacePoint> tempPointList = new List<EQPPLT.EQPPLTSurfacePoint>();
			// Handles the list as a ring: the last entry is never visited, and index Count - 2
			// serves as the predecessor of index 0.
			for (int i = 0; i < surfacePointList.Count - 1; i++) {
				// Points inside the range are kept as they are.
				if (surfacePointList[i].XCoord >= startLimit && surfacePointList[i].XCoord <= endLimit) {
					tempPointList.Add(surfacePointList[i]);
				} else {
					//start
					if (surfacePointList[i].XCoord < startLimit) {
						// For a point left of the range, an interpolated point at X = startLimit
						// is added toward each neighbour lying to the right of the limit.
						int lasIndex =  i - 1;
						if ((i - 1) < 0) {
							lasIndex =  surfacePointList.Count - 2;
						}
						// For neighbours at X 4 and 6 and start limit 5, the added point sits at X
						// 5, halfway between their heights.
						if (surfacePointList[lasIndex].XCoord > startLimit) {
							EQPPLT.EQPPLTSurfacePoint tempPointABS = new EQPPLT.EQPPLTSurfacePoint();
							tempPointABS.XCoord = startLimit;
                            tempPointABS.YCoord = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(surfacePointList[i].XCoord, surfacePointList[i].YCoord), new GeometrieManager.GeoPoint(surfacePointList[lasIndex].XCoord, surfacePointList[lasIndex].YCoord), startLimit);
							tempPointList.Add(tempPointABS);
						}
						int nextIndex = i + 1;
						// The next index never passes Count - 1 because i stops at Count - 2.
						if (surfacePointList[nextIndex].XCoord > startLimit) {
							EQPPLT.EQPPLTSurfacePoint tempPointNext = new EQPPLT.EQPPLTSurfacePoint();
							tempPointNext.XCoord = startLimit;
                            tempPointNext.YCoord = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(surfacePointList[i].XCoord, surfacePointList[i].YCoord), new GeometrieManager.GeoPoint(surfacePointList[nextIndex].XCoord, surfacePointList[nextIndex].YCoord), startLimit);
							tempPointList.Add(tempPointNext);
						}
						//ende
					} else if (surfacePointList[i].XCoord > endLimit) {
						// Mirror of the start case: points right of the range get interpolated
						// points at X = endLimit toward neighbours left of it.
						int lasIndex = i - 1;
						if ((i - 1) < 0) {
							lasIndex =  surfacePointList.Count - 2;
						}
						if (surfacePointList[lasIndex].XCoord < endLimit) {
							EQPPLT.EQPPLTSurfacePoint tempPointABS = new EQPPLT.EQPPLTSurfacePoint();
							tempPointABS.XCoord = endLimit;
                            tempPointABS.YCoord = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(surfacePointList[i].XCoord, surfacePointList[i].YCoord), new GeometrieManager.GeoPoint(surfacePointList[lasIndex].XCoord, surfacePointList[lasIndex].YCoord), endLimit);
							tempPointList.Add(tempPointABS);
						}
						int nextIndex = i + 1;
						if(surfacePointList[nextIndex].XCoord < endLimit) {
							EQPPLT.EQPPLTSurfacePoint tempPointNext = new EQPPLT.EQPPLTSurfacePoint();
							tempPointNext.XCoord = endLimit;
                            tempPointNext.YCoord = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(surfacePointList[i].XCoord, surfacePointList[i].YCoord), new GeometrieManager.GeoPoint(surfacePointList[nextIndex].XCoord, surfacePointList[nextIndex].YCoord), endLimit);
							tempPointList.Add(tempPointNext);
						}
					}
				}
			}
			// Repeating the first point closes the outline; an empty result stays empty.
			if (tempPointList.Count > 0) {
				tempPointList.Add(tempPointList[0]);
			}
			return tempPointList;
		}

		/// <summary>
		/// Lays out the station lists on a roll in columns; in rotated mode each list is also
		/// turned by 90 degrees, then the roll length is derived from the total width used.
		/// </summary>
		private void profileSpread(Dictionary<string, GARVOTOR_LocalDisplayListContainer> lglContainerList) {
			PlotOptions.printMode temp = PlotOptions._Instance._ProfileSpread;
			double tempStartX = 0;
			double tempStartY = 0;
			double posX = 0;
			double posY = 0;
			// This sentinel means no profile in the current column yet.
			double tempMaxX = -999999999999;
			int idx = 0;  
			// The normal roll fills each column from the top (RollWidth) downward; the rotated
			// roll fills from 0 upward.
			if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
				tempStartY = PlotOptions._Instance._RollWidth;
			}
			foreach (GARVOTOR_LocalDisplayListContainer locGLBase in lglContainerList.Values) {
				
				// In rotated mode width and height swap, so the stacked extent is the list's X
				// range.
				if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
					posY = locGLBase._MaxY - locGLBase._MinY;
				} else if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
					posY = locGLBase._MaxX - locGLBase._MinX;
				}
				
				if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
					tempStartY = tempStartY - posY;
				}
				if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
					posX = locGLBase._MaxX - locGLBase._MinX;
				} else if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
                    posX = locGLBase._MaxY - locGLBase._MinY;
				}
				
				// The first profile of a column sets the column width.
				if (tempMaxX == -999999999999) {
					tempMaxX = posX;
				}
				
				// Overflow starts a new column shifted by the widest profile so far; with roll
				// width 90, heights 40 and widths 100, 120, 80, the third profile starts a column
				// at X 120 and Y 50.
				if (tempStartY < 0 && temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
					if (idx > 0) {
						tempStartX = tempStartX + tempMaxX;
					}
					tempStartY = PlotOptions._Instance._RollWidth - posY;
					tempMaxX = -999999999999;
				} else if ((tempStartY + posY > PlotOptions._Instance._RollWidth) && temp == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
					if (idx > 0) {
						tempStartX = tempStartX + tempMaxX;
					}
					tempStartY = 0;
					tempMaxX = -999999999999;
				}
				if (posX > tempMaxX) {
					tempMaxX = posX;
				}
				transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();

				// The normal roll moves the list's lower left corner to the slot; the rotated roll
				// moves its upper left corner there and turns about the slot point.
				if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle) {
                    tDef.SetTranslation(tempStartX - locGLBase._MinX, tempStartY - locGLBase._MinY);
				} else if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
					tDef.SetTranslation(tempStartX - locGLBase._MinX, tempStartY - locGLBase._MaxY);
					tDef.SetRotation(tempStartX, tempStartY, System.Math.PI / 2);
				}
				locGLBase._InternalGL.Transform(tDef);
                // The stored bounds are the slot on the roll, not the list's own extents; drawTemp
                // and zoomProfile use them.
                locGLBase._MinLocationPoint = new GeometrieManager.GeoPoint(tempStartX, tempStartY);
				locGLBase._MaxLocationPoint = new GeometrieManager.GeoPoint(tempStartX + posX, tempStartY + posY);
				
				GARVOTOR_Point tempRefPoint = new GARVOTOR_Point(locGLBase._MinLocationPoint.X, locGLBase._MinLocationPoint.Y, 0);
				bool objResult3 = tempRefPoint.drawObject(locGLBase._InternalGL);
				
				// The rotated roll only moves up after placing, since the slot starts at the
				// bottom of each profile.
				if (temp == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
					tempStartY = tempStartY + posY;
				}
				
				idx++;
			}
			// Roll length = column start plus last column width, rounded up to two decimals; for
			// the example above (120 + 80) gives 200, unless a custom length is set.
			if (!PlotOptions._Instance._UseCustomRollLength) {
				PlotOptions._Instance._RollLength = System.Math.Ceiling((tempStartX + tempMaxX) * 100) / 100;
			}
		}
		
		/// <summary>
		/// Draws the temporary overlay: highlighted horizons of the selected station and the sheet
		/// frame, transformed the same way as the station's main list.
		/// </summary>
		public void drawTemp(graphicDataSourceModule GI, List<QP_Horizont> tempHorizonList){
			GI.TGL.Clear();
			GI.TGL.AddAdaptiveModes(false, false);

			GARVOTOR_LocalDisplayListContainer currentLocalContainer = null;
			// Requires selectedStation to be set; if it was not drawn, only the cleared overlay is
			// redrawn.
			if (_lglContainerList.ContainsKey(selectedStation._Stationsname)) {
				currentLocalContainer = _lglContainerList[selectedStation._Stationsname];
			}
			if (currentLocalContainer != null) {
				// Each horizon is redrawn in its colour as a polyline 0.2 wide over its clipped
				// points.
				if (PlotOptions._Instance._HighlightHorizon) {
					foreach (QP_Horizont actHorizon in tempHorizonList) {
						GI.TGL.AddColorDef(actHorizon.getHorizonColor());
						GI.TGL.AddBorderFillModes(true, false);
						GeometrieManager.GeoObjectPolyline polyLine = new GeometrieManager.GeoObjectPolyline();
						for (int i = 0; i < actHorizon._LimitedPointList.Count; i++) {
							// Uses the same height stretch about the base start level as the main
							// drawing, with Y as the horizontal coordinate and Z as the height.
							double yCoord = (actHorizon._LimitedPointList[i].Z - currentLocalContainer._BaseStartLevel) * PlotOptions._Instance._Higthfactor + (currentLocalContainer._BaseStartLevel);
							GeometrieManager.GeoPoint path = polyLine.AddPoint(actHorizon._LimitedPointList[i].Y, yCoord);
						}
						GI.TGL.AddPolyline2D(polyLine, 0.2);
					}
					//---transform---
					if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.ein_Profil_pro_Blatt) {
                        // The overlay is built in untransformed coordinates, so it needs the same
                        // centre scaling as the main list to line up.
                        double tempCenterX = currentLocalContainer._MinLocationPoint.X + ((currentLocalContainer._MaxLocationPoint.X - currentLocalContainer._MinLocationPoint.X) / 2);
                        double tempCenterY = currentLocalContainer._MinLocationPoint.Y + ((currentLocalContainer._MaxLocationPoint.Y - currentLocalContainer._MinLocationPoint.Y) / 2);

						transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();
						double _scaleFactor = 100 / PlotOptions._Instance._ScaleWidth;
						tDef.SetTranslation(tempCenterX - (tempCenterX * _scaleFactor), tempCenterY - (tempCenterY * _scaleFactor));
						tDef.SetScaleXY(_scaleFactor);
						GI.TGL.Transform(tDef);
					} else {
						// Roll modes repeat the translation, and in rotated mode the rotation,
						// that profileSpread applied to the station's list.
						transformationDefinitionMoveRotateScale2D tDef = new transformationDefinitionMoveRotateScale2D();
						if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle) {
							tDef.SetTranslation(currentLocalContainer._MinLocationPoint.X - currentLocalContainer._MinX, currentLocalContainer._MinLocationPoint.Y - currentLocalContainer._MinY);
						} else if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht) {
							tDef.SetTranslation(currentLocalContainer._MinLocationPoint.X - currentLocalContainer._MinX, currentLocalContainer._MinLocationPoint.Y - currentLocalContainer._MaxY);
							tDef.SetRotation(currentLocalContainer._MinLocationPoint.X, currentLocalContainer._MinLocationPoint.Y, System.Math.PI / 2);
						}
						GI.TGL.Transform(tDef);
					}
				}
				//plotframe
				if (PlotOptions._Instance._DrawSheet) {
					// The sheet frame is drawn in magenta on top of the profile.
					GI.TGL.AddColorDef(Color.Magenta, Color.Black);
					if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.ein_Profil_pro_Blatt) {
						// The sheet is centred on the profile unless the user moved it, in which
						// case the moved position is kept.
						if (!PlotOptions._Instance._SheetFormat._MovedByUser) {
							double tempCenterX = currentLocalContainer._MinLocationPoint.X + ((currentLocalContainer._MaxLocationPoint.X - currentLocalContainer._MinLocationPoint.X) / 2);
							double tempCenterY = currentLocalContainer._MinLocationPoint.Y + ((currentLocalContainer._MaxLocationPoint.Y - currentLocalContainer._MinLocationPoint.Y) / 2);
							PlotOptions._Instance._SheetFormat.setInsertPointByMiddlePoint(tempCenterX, tempCenterY);
						} else {
							PlotOptions._Instance._SheetFormat._InsertX = PlotOptions._Instance._SheetFormat._MovedX;
							PlotOptions._Instance._SheetFormat._InsertY = PlotOptions._Instance._SheetFormat._MovedY;
						}
					} else {
						// In roll modes the sheet starts at the origin.
						PlotOptions._Instance._SheetFormat._InsertX = 0;
						PlotOptions._Instance._SheetFormat._InsertY = 0;
					}
					bool resultFr = PlotOptions._Instance._SheetFormat.drawObject(GI.TGL);
				}
			}

			GI.RedrawTemp();
		}
		
		/// <summary>
		/// Picks the fill brush for a surface position; isColor tells whether it is a solid colour,
		/// and posMeaning returns the meaning found for the position.
		/// </summary>
		private Brush getAreaBrush(string posName, out string posMeaning, out bool isColor){
			
			Brush tempPosAreaBrush = new SolidBrush(Color.Black);
			HatchBrush tempHatchBrush = new HatchBrush(HatchStyle.DiagonalCross,
			                                           Color.Black, System.Drawing.Color.White);
			
			bool posUseColor = false;
			posMeaning = "";
			// Reads the position list of the filtered axis from ds, so filterAxis must be set.
			DataTable table = createFilteredSortedDataTable("APOS_L", "APOSS_Achse_Id= " + filterAxis._Achse_Id , "", "", null);
			for (int i = 0; i < table.Rows.Count; i++) {
				// A name without a semicolon is compared with APOSS_OZ alone; a name with one is
				// compared with APOSS_OZ, a semicolon and APOSS_OZ2; the first match wins.
				if (!posName.Contains(";") && table.Rows[i]["APOSS_OZ"].ToString().TrimEnd().TrimStart() == posName.TrimEnd().TrimStart() || posName.Contains(";") && table.Rows[i]["APOSS_OZ"].ToString().TrimEnd().TrimStart() + ";" + table.Rows[i]["APOSS_OZ2"].ToString() == posName.TrimEnd().TrimStart()) {
					posMeaning = table.Rows[i]["APOSS_Bedeutung"].ToString();
					posUseColor = bool.Parse(table.Rows[i]["APOSS_UseColor"].ToString());
					break;
				}
			}

			string tempPosBrush = "";
			string tempPosColor = "";

			isColor = false;

			// Only the part before the semicolon is used from here on.
			if (posName.Contains(";")) {
				posName = posName.Substring(0, posName.IndexOf(";"));
			}
			
			// Colour positions take the colour of the Leistungsverzeichnis level for that name;
			// any exception leaves the solid black brush.
			if (posUseColor == true) {
				try {
					isColor = true;
					tempPosAreaBrush = new SolidBrush(sytaTec.Leistungsverzeichnis.Instance.GetStufe(posName).Color);
					return tempPosAreaBrush;
				} catch {
					return tempPosAreaBrush;
				}
			} else {
				// Otherwise the configuration table is searched by meaning, and its first match
				// decides between colour and hatch.
				DataView tempView = new DataView(dsCfg.Tables["APOS_L"]);
				// The meaning is put into the filter as a quoted string literal.
				tempView.RowFilter = "APOSS_Bedeutung='" + posMeaning.Replace("'", "''") + "'";

				if (tempView.Count > 0) {
					// A UseColor value of -1 means a solid colour read from APOSS_Color.
					if (tempView[0]["APOSS_UseColor"].ToString().TrimEnd().TrimStart() == "-1") {
						isColor = true;
						tempPosColor = tempView[0]["APOSS_Color"].ToString();
						tempPosAreaBrush = new SolidBrush((Color)getPositionHorizonColor(tempPosColor, tempPosBrush, true));
						return tempPosAreaBrush;
					} else {
						isColor = false;
						tempPosBrush =tempView[0]["APOSS_Brush"].ToString();
						tempHatchBrush = (HatchBrush) (getPositionHorizonColor(tempPosColor, tempPosBrush, false));
						return tempHatchBrush;
					}
				} else {
					// No configuration row for the meaning gives solid black, reported as a
					// colour.
					isColor = true;
					tempPosAreaBrush = new SolidBrush(Color.Black);
					return tempPosAreaBrush;
				}
			}
		}
		/// <summary>
		/// Returns a Color when isColor is set, otherwise a black-on-white HatchBrush; callers cast
		/// the result to the matching type.
		/// </summary>
		private object getPositionHorizonColor(string colorString, string brushString, bool isColor){
			Color myColor = Color.Black;
			HatchBrush myBrush = new HatchBrush(HatchStyle.Cross, Color.Black);
			if (isColor == true) {
				// A colour string starting with 0 is read as an integer ARGB value from the
				// following characters; any other string is taken as a colour name.
				if (colorString.Substring(0, 1) == "0") {
					myColor = Color.FromArgb(int.Parse(colorString.Substring(1, colorString.Length - 1)));
				} else {
					myColor = Color.FromName(colorString);
				}
				return myColor;
			} else {
				if (brushString != "") {
					HatchStyle hStyle = HatchStyle.Horizontal;
					// The first character of the brush string is dropped and the rest picks the
					// hatch style; unknown codes give DiagonalCross.
					switch (brushString.Substring(1)) {
						case "0":
							hStyle = HatchStyle.Horizontal;
							break;
						case "E":
                            hStyle = HatchStyle.Vertical;
							break;
						case "D":
							hStyle = HatchStyle.ForwardDiagonal;
							break;
						case "del4":
							hStyle = HatchStyle.BackwardDiagonal;
							break;
						case "C":
							hStyle = HatchStyle.Cross;
							break;
						case "del5":
							hStyle = HatchStyle.DiagonalCross;
							break;
						case "del6":
							hStyle = HatchStyle.Percent05;
							break;
						case "opo":
							hStyle = HatchStyle.Percent10;
							break;
						case "A":
							hStyle = HatchStyle.Percent20;
							break;
						case "del8":
							hStyle = HatchStyle.Percent30;
							break;
						case "P1":
							hStyle = HatchStyle.DashedHorizontal;
							break;
						case "P2":
							hStyle = HatchStyle.ZigZag;
							break;
						case "P3":
							hStyle = HatchStyle.LargeConfetti;
							break;
						case "P4":
							hStyle = HatchStyle.DiagonalBrick;
							break;
						case "P5":
							hStyle = HatchStyle.DottedGrid;
							break;
						case "P6":
							hStyle = HatchStyle.DashedUpwardDiagonal;
							break;
						case "P7":
							hStyle = HatchStyle.Divot;
							break;
						case "U1":
							hStyle = HatchStyle.LargeCheckerBoard;
							break;
						case "U2":
							hStyle = HatchStyle.Percent70;
							break;
						case "U3":
							hStyle = HatchStyle.Plaid;
							break;
						default:
							hStyle = HatchStyle.DiagonalCross;
							break;
					}
					myBrush = new HatchBrush(hStyle, Color.Black, Color.White);
				}
				return myBrush;
			}
		}
		#endregion
		#region GARVOTOR_HorizonGroupmanagement
		/// <summary>
		/// Acting only on a change avoids refreshing the property grid and the highlight for the
		/// same group again; the options shown are those of the group's first horizon name.
		/// </summary>
		public void setActObjects(GARVOTOR_HorizontGroup tempGroup){
			if (tempGroup != _ActHorizontGroup) {
				_ActHorizontGroup = tempGroup;
				if (_ActHorizontGroup != null) {
					GARVOTOR_HorizontOptions tempOptions = _ActHorizontGroup.getOptionsByHorizonName(_ActHorizontGroup._Horizontnames[0]);
					setPropertyGrid(tempOptions);
					markHorizons(_ActHorizontGroup.getHorizonListOfSelectedStation());
				}
			}
		}
		/// <summary>
		/// Returns the first group that lists the name, or null when none does.
		/// </summary>
		private GARVOTOR_HorizontGroup getHorizontGroupByName(string name){
			foreach (GARVOTOR_HorizontGroup tempGroup in _HorizontGroupList) {
				foreach (string tempName in tempGroup._Horizontnames) {
					if (tempName == name) {
						return tempGroup;
					}
				}
			}
			return null;
		}
		#endregion
		#region TextManagement
		/// <summary>
		/// Builds a plot frame of the sheet's size at the sheet's insertion point and hands it to
		/// the data source for printing.
		/// </summary>
		public void PerformPrinting(graphicDataSourceModule GI){
			
			solsaBex.isl_interface_planrahmen_plotframe plotframe = solsaBex.InterfaceModulePlanrahmen._Instance.IF_CreatePlotFrame();
			plotframe.IF_SetName("Mein neuer blattrahmen");
			plotframe.IF_SetPlotFormat(solsaBex.garvotor_definition_planrahmen.PlotFormat.freiHoeheUndBreite);
			plotframe.IF_SetScale(100);
			// Sheet sizes are multiplied by 10 to give millimetres.
			plotframe.IF_SetWidth_MM(PlotOptions._Instance._SheetFormat.getSheetWidth() * 10);
			plotframe.IF_SetHight_MM(PlotOptions._Instance._SheetFormat.getSheetHeight() * 10);
			plotframe.IF_SetLeftPoint(PlotOptions._Instance._SheetFormat._InsertX,
			                          PlotOptions._Instance._SheetFormat._InsertY);

			plotframe.IF_SetRightPoint(PlotOptions._Instance._SheetFormat._InsertX + PlotOptions._Instance._SheetFormat.getSheetWidth(),
			                           PlotOptions._Instance._SheetFormat._InsertY);
			// The frame is computed from its left and right points on the same Y.
			plotframe.IF_CalculateByTwoPoints();
			
			GI.MainDataSource.PrintingFrame(plotframe);
		}
		#endregion
		#region QpLayerVerwaltung
		/// <summary>
		/// Merges two or more groups into one; with fewer than two it does nothing.
		/// </summary>
		public void groupHorizons(List<GARVOTOR_HorizontGroup> tempHorizonGroups) { 
			if (tempHorizonGroups.Count > 1) {
				HorizonGroupComparer defaultShapeComparer = new HorizonGroupComparer(); 
				tempHorizonGroups.Sort(defaultShapeComparer);
				
				// The merged group gets a group index one above the highest index in
				// _HorizontGroupList.
				int maxGroupIndex = 0;
				foreach (GARVOTOR_HorizontGroup gI in _HorizontGroupList) {
					if (gI._GroupIndex > maxGroupIndex) {
						maxGroupIndex = gI._GroupIndex;
					}
				}
				// After sorting with HorizonGroupComparer, the first group receives all names and
				// options of the others.
				tempHorizonGroups[0]._GroupIndex = maxGroupIndex + 1;

				// Each merged group is removed from _HorizontGroupList; the removal repeats per
				// name and only the first one has an effect.
				for (int i = 1; i < tempHorizonGroups.Count; i++) {
					foreach (string tempHorizonname in tempHorizonGroups[i]._Horizontnames) {
						tempHorizonGroups[0]._Horizontnames.Add(tempHorizonname);
						tempHorizonGroups[0]._OptionList.Add(tempHorizonGroups[i].getOptionsByHorizonName(tempHorizonname));
						bool addResult = _HorizontGroupList.Remove(tempHorizonGroups[i]);
					}
				}
			}
		}
		/// <summary>
		/// Splits a group into one group per horizon option and sorts the group list again.
		/// </summary>
		public void ungroupHorizons(GARVOTOR_HorizontGroup tempHorizonGroup) {
			_HorizontGroupList.Remove(tempHorizonGroup);
			// Every option whose horizon name differs from the first name becomes a group of its
			// own.
			for (int i = 0; i < tempHorizonGroup._OptionList.Count; i++) {
				if (tempHorizonGroup._OptionList[i]._Horizontname != tempHorizonGroup._Horizontnames[0]) {
					GARVOTOR_HorizontGroup tempIGH = new GARVOTOR_HorizontGroup(tempHorizonGroup._OptionList[i]);
					_HorizontGroupList.Add(tempIGH);
				}
			}
			// The first name also becomes a new single-option group in place of the removed one.
			tempHorizonGroup = new GARVOTOR_HorizontGroup(tempHorizonGroup.getOptionsByHorizonName(tempHorizonGroup._Horizontnames[0]));
			_HorizontGroupList.Add(tempHorizonGroup);
			HorizonGroupComparer defaultShapeComparer = new HorizonGroupComparer(); 
			_HorizontGroupList.Sort(defaultShapeComparer);
		}
		#endregion
		#region Paging
		/// <summary>
		/// One-based position of the station on the filtered axis; a station not in the list gives
		/// 0.
		/// </summary>
		private int getPage(QP_Station station) {
			return filterAxis._Stationen._StationList.IndexOf(station) + 1;
		}

		/// <summary>
		/// The page is one-based; a page outside 1 to the station count makes the list indexer
		/// throw.
		/// </summary>
		public void selectPage(int page){
			if(filterAxis != null){
				if(filterAxis._Stationen._StationList.Count > 0){
					selectedPage = page;
					selectedStation = filterAxis._Stationen._StationList[selectedPage - 1];
				}
			}
		}
		/// <summary>
		/// Never below 1, so page controls keep one page even without stations.
		/// </summary>
		public int getMaxPages(){
			if(filterAxis != null){
				if(filterAxis._Stationen._StationList.Count > 0){
					return filterAxis._Stationen._StationList.Count;
				}
			}
			return 1;
		}
		#endregion
		#region Loading Filter
		/// <summary>
		/// Rebuilds filterAxis for one axis from ds, keeping only stations not excluded by id, then
		/// loads their horizons and points and selects the first page.
		/// </summary>
		public void loadFilter(int achse_Id, List<int> ListOfStation_Id){
			
			// The axis must have at least one APro_L row, since row 0 is read without a check.
			DataTable wTable = createFilteredSortedDataTable("APro_L", "AProS_Achse_Id = " + achse_Id + "", "", "", null);

			int aId = Convert.ToInt32(wTable.Rows[0]["AProS_Achse_Id"]);
			string aName = wTable.Rows[0]["AProS_Aname"].ToString();
			
			filterAxis =  new QP_Achse(aId, aName);

			DataTable tTable = createFilteredSortedDataTable("APro_L", "AProS_Achse_Id = " + filterAxis._Achse_Id + "", "", "", null);
			int sId = Convert.ToInt32(tTable.Rows[0]["AProS_Station_Id"]);

			filterAxis._Stationen = new QP_Stationen(sId);
			
			// Select gives AND a higher precedence than OR, so the filter reads (station set and
			// no excluded id) or project id 2.
			string stationFilter = "Pro_L.ProS_Station_Id = " + filterAxis._Stationen._Stationen_Id + "";
			
			for (int i = 0; i < ListOfStation_Id.Count; i++) {
				stationFilter = stationFilter + " AND Pro_L.ProS_Station_Id <> " + ListOfStation_Id[i] + "";
			}
			
			// Rows with project id 2 pass in any case.
			stationFilter = stationFilter + " OR ProS_Proj_Id = 2";
			
			DataTable sTable = createFilteredSortedDataTable("Pro_L", stationFilter, "ProS_PosKM", "", null);
			
			for (int i = 0; i < sTable.Rows.Count; i++) {
				aId = Convert.ToInt32(sTable.Rows[i]["ProS_Station_Id"]);
				aName = sTable.Rows[i]["ProS_Stationierung"].ToString();
				string aProName = sTable.Rows[i]["ProS_Profilart"].ToString();
				
				// Stations are added in ProS_PosKM order, which sets the page order.
				filterAxis._Stationen._StationList.Add(new QP_Station(aId, aName, aProName));
			}
			
			foreach (QP_Station tmpStation in filterAxis._Stationen._StationList) {
				
				// Horizon rows come from this station, from any row whose horizon name is in a
				// group, and from rows with project id 2.
				string horizontFilter = "Pro_L.ProS_Station_Id = " + tmpStation._Station_Id + "";
				foreach (GARVOTOR_HorizontGroup tempGroup in _HorizontGroupList) {
					for (int i = 0; i < tempGroup._Horizontnames.Count; i++) {
						horizontFilter = horizontFilter + " OR ProS_Horizont = '" + tempGroup._Horizontnames[i] + "'";
					}
				}

				// Together with the previous lines this widens the horizon rows beyond the station
				// itself.
				horizontFilter = horizontFilter + " OR ProS_Proj_Id = 2";
				
				DataTable hTable = createFilteredSortedDataTable("Pro_L", horizontFilter, "ProS_PosKM", "", null);
				for (int i = 0; i < hTable.Rows.Count; i++) {
					aId = Convert.ToInt32(hTable.Rows[i]["ProS_Horizont_Id"]);
					aName = hTable.Rows[i]["ProS_Horizont"].ToString();

					tmpStation._HorizontList.Add(new QP_Horizont(aId, aName));
				}
				DataTable pTable = new DataTable();
				foreach (QP_Horizont tmpHorizont in tmpStation._HorizontList) {
					// Points are read per horizon in PDat_ID order; for example the text 12,5
					// becomes 12.5.
					pTable = createFilteredSortedDataTable("Pro_Daten", "PDat_Horizont_Id = " + tmpHorizont._Horizont_Id + "", "PDat_ID", "", null);
					for (int i = 0; i < pTable.Rows.Count; i++) {
						aId = Convert.ToInt32(pTable.Rows[i]["PDat_Point_Id"]);
						aName = pTable.Rows[i]["PDat_Punktbezeichnung"].ToString();
						string aJSON = pTable.Rows[i]["PDat_JSON"].ToString();
						// Decimal commas become points and the value is parsed with the invariant
						// culture, independent of the current culture.
						double aPosY = double.Parse(pTable.Rows[i]["PDat_Pos_Y"].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
						double aPosZ = double.Parse(pTable.Rows[i]["PDat_Pos_Z"].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);

						tmpHorizont._PunktList.Add(new QP_Punkt(aId, aName, aJSON, aPosY, aPosZ));
					}
				}
			}
			// The first station becomes the selected one whenever the filter found any.
			if(filterAxis != null){
				if(filterAxis._Stationen._StationList.Count > 0){
					selectedPage = 1;
					selectedStation = filterAxis._Stationen._StationList[selectedPage - 1];
				}
			}
		}
		#endregion
		#region DataBaseAccess
		/// <summary>
		/// Copies the rows that match selectString, ordered by sortString, from a ds table or from
		/// selectTable into a new table with the same column names and types.
		/// </summary>
		public DataTable createFilteredSortedDataTable(string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable) {
			DataTable tDT = new DataTable();
			DataRow tDR;
			DataRow[] selectRows;

			if (selectTable == null) {
				// A missing ds or table name gives an empty table without columns instead of an
				// exception.
				if (ds == null || !ds.Tables.Contains(selectTableName)) {
					return tDT;
				}
				selectRows = ds.Tables[selectTableName].Select(selectString, sortString);
				if (tableName != "") {
					tDT.TableName = tableName;
				}
				// The given table name is applied only when reading from ds.
				for (int i = 0; i < ds.Tables[selectTableName].Columns.Count; i++) {
					DataColumn tDC = tDT.Columns.Add(ds.Tables[selectTableName].Columns[i].ColumnName, ds.Tables[selectTableName].Columns[i].DataType);
				}
			} else {
				selectRows = selectTable.Select(selectString, sortString);
				for (int i = 0; i < selectTable.Columns.Count; i++) {
					DataColumn tDC = tDT.Columns.Add(selectTable.Columns[i].ColumnName, selectTable.Columns[i].DataType);
				}
			}
			// Values are copied column by column into new rows, so the result is detached from the
			// source table.
			foreach (DataRow tDataRow in selectRows) {
				tDR = tDT.NewRow();
				for (int i = 0; i < tDataRow.ItemArray.Length; i++) {
					tDR[i] = tDataRow[i];
				}
				tDT.Rows.Add(tDR);
			}
			return tDT;
		}
		/// <summary>
		/// Saves the options only when the options file already exists and at least one horizon
		/// group is present.
		/// </summary>
		public void saveData(){
			if(File.Exists(_OptionsPath)){
				if(_HorizontGroupList.Count > 0) {
					string message = "";
					bool resultSavePlottOptions = PlotOptions._Instance.saveData(_OptionsPath, out message);
				}
			}
		}
		public void SaveProject(){
			SaveProject(_OptionsPath);
		}
		/// <summary>
		/// Saves only with horizon groups present and an existing parent folder; a failed save
		/// shows the returned message.
		/// </summary>
		public void SaveProject(string fileName){
			if(_HorizontGroupList.Count > 0) {
				string message = "";
				if(fileName != ""){
					if(System.IO.Directory.Exists(System.IO.Directory.GetParent(fileName).FullName)){
						bool resultSavePlottOptions = PlotOptions._Instance.saveData(fileName, out message);
						if(resultSavePlottOptions == false){
							DialogResult dr = MessageBox.Show(message, "Retrieved from https://stackoverflow.com/questions/11746894/what-is-the-proper-way-to-display-the-full-InnerException", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
			}
		}
		public void LoadProject(){
			LoadProject(_OptionsPath);
		}
		/// <summary>
		/// Loads options only from an existing file; a failed load shows the returned message.
		/// </summary>
		public void LoadProject(string fileName){
			string message = "";
			if (File.Exists(fileName)) {
				bool resultLoadPlottOptions = PlotOptions._Instance.loadData(fileName, out message);
				if (resultLoadPlottOptions == false) {
					DialogResult dr = MessageBox.Show(message, "Retrieved from https://stackoverflow.com/questions/11746894/what-is-the-proper-way-to-display-the-full-InnerException", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		
		/// <summary>
		/// Resets the plot options to scale 100 with no clipping and ends the data-transfer zoom
		/// behaviour.
		/// </summary>
		public void ClearQPOptions(){
			transferData = false;
			
			PlotOptions._Instance._ScaleHeight = 100;
			PlotOptions._Instance._ScaleWidth = 100;
			PlotOptions._Instance._IsLimitedByRefHorizon = false;
			PlotOptions._Instance._RefHorizon = "";
			PlotOptions._Instance._IsLimited = false;
			PlotOptions._Instance._StartLimit = 0;
			PlotOptions._Instance._EndLimit = 0;
		}
		/// <summary>
		/// Non-zero scale arguments are stored; the reference horizon, if given, is cut to its
		/// first two characters, so it needs at least two.
		/// </summary>
		public void SetQPOptions(double scaleWidth, double scaleHeight, string refHorizon, double startWidth, double endWidth){
			if (scaleWidth != 0) {
				PlotOptions._Instance._ScaleHeight = scaleHeight;
			}
			if (scaleHeight != 0) {
				PlotOptions._Instance._ScaleWidth = scaleWidth;
			}
			// Without a reference horizon, explicit limits are switched on with the given start
			// and end.
			if (refHorizon != "") {
				PlotOptions._Instance._IsLimitedByRefHorizon = true;
				PlotOptions._Instance._RefHorizon = refHorizon.Substring(0, 2);
			} else {
				PlotOptions._Instance._IsLimited = true;
				PlotOptions._Instance._StartLimit = startWidth;
				PlotOptions._Instance._EndLimit = endWidth;
			}
		}
		
		/// <summary>
		/// Entry point for an outside plot request: loads the data and then either asks the user
		/// for the selection or uses the given stations and horizons, and finally refreshes the
		/// view.
		/// </summary>
		public void PerformQPPlot(DataSet eqpDS, int currentAxisID, DataSet configDS, EQPPLT.EQPPLTData areaData, List<string> StationIDList, List<string> HorizonList, string projectPath) {

			// Set first, since _OptionsPath and the brush lookup depend on these values.
			dsCfg = configDS;
			actProjectPath = projectPath;
			
			currentAreaData = areaData;
			// Clears the horizon groups, so groups from an earlier plot do not remain.
			loadEQP(eqpDS);

			bool performPlot = false;
			
			// With no stations and no horizons given, the selection hook decides; it returns false
			// here, so nothing is plotted unless it is overridden.
			if (StationIDList.Count == 0 && HorizonList.Count == 0) {
				if (ShowObjektauswahl(true, currentAxisID)) {
					performPlot = true;
				}
			} else {
				// Station ids arrive as strings and must all parse as integers.
				List<int> tempStationIdList = StationIDList.Select(int.Parse).ToList();
				foreach (string tempHorizonIdName in HorizonList) {
					
					// Each horizon entry becomes a group named by its first two characters.
					GARVOTOR_HorizontGroup tempGroup = new GARVOTOR_HorizontGroup(tempHorizonIdName.Substring(0, 2));
					_HorizontGroupList.Add(tempGroup);
				}
				
				loadFilter(currentAxisID, tempStationIdList);
				
				performPlot = true;
			}
			
			if (performPlot) {
				// Marks the plot as a transfer, which delays the zoom to the selected profile
				// until the second zoomed draw.
				transferData = true;
				// Needs currentAreaData, since it iterates its surfaces.
				loadPositionSettings();

				LoadProject();
				
				// At least one horizon group must exist at this point, because index 0 is read.
				setActObjects(_HorizontGroupList[0]);
				setDataSource();
				refreshAll();
				setStationPages();
			}
			// Runs whether or not a plot was made.
			enablePageSelection();
		}

		/// <summary>
		/// Uses the given DataSet as it is and rebuilds axes, horizon settings and groups from it.
		/// </summary>
		private void loadEQP(DataSet eqpDS){
			currentAxes = new QP_Achsen();
			currentHorizonSettings = new QP_Horizons();
			_HorizontGroupList.Clear();
			
			ds = new DataSet();
			ds = eqpDS;

			loadDataFromDataSet();
		}
		/// <summary>
		/// Reads the profile data from an XML file using the schema in the configuration folder; a
		/// failed folder lookup leaves the path empty.
		/// </summary>
		public void loadEQP(string fileName){
			currentAxes = new QP_Achsen();
			currentHorizonSettings = new QP_Horizons();
			_HorizontGroupList.Clear();
			
			string tempConfigPath = "";
			try{
				tempConfigPath = _ConfigPath;
			}catch{}
			
			ds = new DataSet();
			// The schema is read before the data so that columns get their declared types.
			ds.ReadXmlSchema(tempConfigPath + @"\xmlschema.xsd");
			XmlReadMode temp = ds.ReadXml(fileName);
			
			loadDataFromDataSet();
		}
		/// <summary>
		/// Adds one brush entry per position ordinal not yet present; existing entries are kept
		/// across calls.
		/// </summary>
		private void loadPositionSettings(){
			foreach(EQPPLT.EQPPLTSurface eqpArea in currentAreaData.SurfaceList){
				// The check uses the surface's ordinal, while Add uses the new entry's _OZ.
				if(!currentPositionList.ContainsKey(eqpArea.PositionOrdinal)){
					QP_AreaPosition currPosition = new QP_AreaPosition(eqpArea.PositionOrdinal);
					string posMea = "";
					bool isSingleColor = false;
					currPosition._Farbe = getAreaBrush(eqpArea.PositionOrdinal, out posMea, out isSingleColor);
					currPosition._Bedeutung = posMea;
					currPosition._Einfarbig = isSingleColor;
					currentPositionList.Add(currPosition._OZ, currPosition);
				}
			}
		}
		
		/// <summary>
		/// Fills the horizon settings and the full axis, station, horizon and point tree from ds.
		/// </summary>
		private void loadDataFromDataSet(){
			for (int i = 0; i < ds.Tables["RobsHorizonte_G"].Rows.Count; i++) {
				string horGName = ds.Tables["RobsHorizonte_G"].Rows[i]["HSys_Horizontname"].ToString();

				string horGColor = ds.Tables["RobsHorizonte_G"].Rows[i]["HSys_FCTColor"].ToString();
				string horGMeaing = ds.Tables["RobsHorizonte_G"].Rows[i]["HSys_Horizontbedeutung"].ToString();				
				currentHorizonSettings._HorizonList.Add(new QP_Horizon(horGName, horGColor, horGMeaing));
			}
			// One axis object is added per APro_L row.
			for (int i = 0; i < ds.Tables["APro_L"].Rows.Count; i++) {
				int achsenId = Convert.ToInt32(ds.Tables["APro_L"].Rows[i]["AProS_Achse_Id"]);
				string achsenName = ds.Tables["APro_L"].Rows[i]["AProS_Aname"].ToString();
				currentAxes._AchsList.Add(new QP_Achse(achsenId, achsenName));
			}
			
			// Each axis takes its station set id from its first APro_L row, so every axis needs
			// such a row.
			foreach (QP_Achse tmpAchse in currentAxes._AchsList) {
				DataTable aTable = createFilteredSortedDataTable("APro_L", "AProS_Achse_Id = " + tmpAchse._Achse_Id + "", "", "", null);
				int stationenId = Convert.ToInt32(aTable.Rows[0]["AProS_Station_Id"]);
				tmpAchse._Stationen = new QP_Stationen(stationenId);
				
				// Stations are the Pro_L rows whose station id equals the station set id, in
				// ProS_PosKM order.
				DataTable sTable = createFilteredSortedDataTable("Pro_L", "ProS_Station_Id = " + tmpAchse._Stationen._Stationen_Id + "", "ProS_PosKM", "", null);
				for (int i = 0; i < sTable.Rows.Count; i++) {
					int stationId = Convert.ToInt32(sTable.Rows[i]["ProS_Station_Id"]);
					string stationName = sTable.Rows[i]["ProS_Stationierung"].ToString();
					string stationProname = sTable.Rows[i]["ProS_Profilart"].ToString();
					tmpAchse._Stationen._StationList.Add(new QP_Station(stationId, stationName, stationProname));
				}
				
				// Horizons and points follow the same row selection and parsing as in loadFilter.
				foreach (QP_Station tmpStation in tmpAchse._Stationen._StationList) {
					DataTable hTable = createFilteredSortedDataTable("Pro_L", "ProS_Station_Id = " + tmpStation._Station_Id + "", "ProS_PosKM", "", null);
					for (int i = 0; i < hTable.Rows.Count; i++) {
						int horizontId = Convert.ToInt32(hTable.Rows[i]["ProS_Horizont_Id"]);
						string horizontName = hTable.Rows[i]["ProS_Horizont"].ToString();
						tmpStation._HorizontList.Add(new QP_Horizont(horizontId, horizontName));
					}
					foreach (QP_Horizont tmpHorizont in tmpStation._HorizontList) {
						DataTable pTable = createFilteredSortedDataTable("Pro_Daten", "PDat_Horizont_Id = " + tmpHorizont._Horizont_Id + "", "PDat_ID", "", null);
						for (int i = 0; i < pTable.Rows.Count; i++) {
							int pointId = Convert.ToInt32(pTable.Rows[i]["PDat_Point_Id"]);
							string pointName = pTable.Rows[i]["PDat_Punktbezeichnung"].ToString();
							string pointJSON = pTable.Rows[i]["PDat_JSON"].ToString();
							double posY = double.Parse(pTable.Rows[i]["PDat_Pos_Y"].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
							double posZ = double.Parse(pTable.Rows[i]["PDat_Pos_Z"].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);

							tmpHorizont._PunktList.Add(new QP_Punkt(pointId, pointName, pointJSON, posY, posZ));
						}
					}
				}
			}
		}
		#endregion
	}
}
