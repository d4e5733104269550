/*
 * Collects operations on the pipe network held in the shared dictionaries dictPipes,
 * dictConnectors, dictManholes and doublePitsList and in the list userFormulas. Pipe and connector
 * axes are turned into 3D polylines grouped by drainage type. User formulas and double pits are
 * managed; a double pit sets the _IsHalfCover flag on both of its pipes and deleting it clears
 * them. createPitHorizon builds an excavation horizon: it collects pit bodies per pipe and
 * manhole, unites them, cuts the union against the ground horizon and displays the result. Other
 * members re-sort pipes and manholes by rebuilding their dictionaries, derive the next manhole
 * number and look up trench widths in an options table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using static ixderen.DwgExport.DwgExportTool;

namespace WeldeLin
{
	public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
	{

		/// <summary>
		/// Builds one polyline per pipe and per house connector and routes each to the layer of its
		/// drainage type. Returns true with the dictionary's values as soon as either dictionary
		/// had an entry, even if every connector lacked an axis; otherwise it returns false with a
		/// null list and a message.
		/// </summary>
		private bool GetFlowBaseOfPipe(out List<ObjectLayerDef> objectLayerDefList, out string mssg)
		{
			mssg = "";

			// The three lists are handed to AddLayerDef with a type and a colour: Mischwasser
			// magenta, Regenwasser blue, Schmutzwasser red.
			Dictionary<entwTypeList, ObjectLayerDef> dictObjectLayerDefDic = new Dictionary<entwTypeList, ObjectLayerDef>();

			List<(string, object)> Mischwasser = new List<(string, object)>();
			List<(string, object)> Regenwasser = new List<(string, object)>();
			List<(string, object)> Schmutzwasser = new List<(string, object)>();

			AddLayerDef(dictObjectLayerDefDic, Mischwasser, entwTypeList.Mischwasser, System.Drawing.Color.Magenta);
			AddLayerDef(dictObjectLayerDefDic, Regenwasser, entwTypeList.Regenwasser, System.Drawing.Color.Blue);
			AddLayerDef(dictObjectLayerDefDic, Schmutzwasser, entwTypeList.Schmutzwasser, System.Drawing.Color.Red);

			bool addedObjects = false;
			foreach (GarvotorHaltung garvotorHaltung in dictPipes.Values)
			{
				addedObjects = true;
				GeometrieManager.GeoObjectPolyline3D polyline = new GeometrieManager.GeoObjectPolyline3D();
				// Kombi manholes add no centre point at either end; the pipe line then runs from
				// pipe start to pipe end only. Each check tests its own manhole.
				if (garvotorHaltung.Manhole1.entwaesserungsType != entwTypeList.Kombi)
					polyline.AddPoint(garvotorHaltung.Manhole1.Schachtmitte.X, garvotorHaltung.Manhole1.Schachtmitte.Y, garvotorHaltung.Manhole1.Schachtmitte.Z);
				// Points run from manhole 1 centre to pipe start, through the kinks, to pipe end
				// and manhole 2 centre. A pipe with two kinks between two non-Kombi manholes gives
				// six points; with Kombi at both ends it gives four.
				polyline.AddPoint(garvotorHaltung.Haltungsanfang.X, garvotorHaltung.Haltungsanfang.Y, garvotorHaltung.Haltungsanfang.Z);

				if (garvotorHaltung._PipeAxis.VertexList.Count > 0)
				{
					foreach (pipeKink kink in garvotorHaltung._PipeAxis.VertexList)
						polyline.AddPoint(kink.X, kink.Y, kink.Z);
				}

				polyline.AddPoint(garvotorHaltung.Haltungsende.X, garvotorHaltung.Haltungsende.Y, garvotorHaltung.Haltungsende.Z);

				if (garvotorHaltung.Manhole2.entwaesserungsType != entwTypeList.Kombi)
					polyline.AddPoint(garvotorHaltung.Manhole2.Schachtmitte.X, garvotorHaltung.Manhole2.Schachtmitte.Y, garvotorHaltung.Manhole2.Schachtmitte.Z);

				AddPolyline(dictObjectLayerDefDic, garvotorHaltung.ToString(), polyline, garvotorHaltung.EntwaesserungsTyp);
			}

			foreach (GarvotorHausanschluss hausanschluss in dictConnectors.Values)
			{
				addedObjects = true;
				// Connectors use the pipe bottom of their 3D axis. A null or empty polyline falls
				// through to the message below, and the loop then goes on with the next connector.
				GeometrieManager.GeoObjectPolyline3D polyline = hausanschluss.PipeAxis3D.getPipeBottomAsPolyLine();
				if (polyline != null)
				{
					if (polyline.PL.Count > 0)
					{
						AddPolyline(dictObjectLayerDefDic, hausanschluss.ToString(), polyline, hausanschluss.EntwaesserungsTyp);
						continue;
					}
				}
				// Reached only when the connector has no usable axis; nothing is added for it.
				var dr = garvotorMessageBox.ShowMessage("Bei HAL " + hausanschluss.Nummer + " ist keine Achse vorhanden.", "Error");
			}

			if (addedObjects)
			{
				objectLayerDefList = dictObjectLayerDefDic.Values.ToList();
				return true;
			}
			objectLayerDefList = null;
			mssg = "Es sind keine Haltungen vorhanden";
			return false;
		}

		public void addFormula(GARVOTOR_UserFormula formula)
		{
			formula.KanalObjekt = null; //formula must be disassociated so new savemechanism can be used
			formula.PropertyContainer = null;
			// Neither name nor ID is checked for duplicates here; isNameAllowed offers the name
			// test.
			userFormulas.Add(formula);
		}
		public bool delFormula(int idToDel)
		{
			// Only the first formula with that ID is removed. If none matches, Remove gets null
			// and returns false unless the list holds a null entry.
			GARVOTOR_UserFormula formulaToDel = userFormulas.FirstOrDefault(x => x.ID == idToDel);
			return userFormulas.Remove(formulaToDel);
		}
		public List<GARVOTOR_UserFormula> getFormulaListByType(FilterObjectTypes oType)
		{
			return userFormulas.Where(x => x.ObjectType == oType).ToList();
		}
		public GARVOTOR_UserFormula findFormulaByName(string name)
		{
			// Exact, case-sensitive comparison; the first match wins and null means no formula has
			// that name.
			return userFormulas.FirstOrDefault(x => x.Name == name);
		}
		public GARVOTOR_UserFormula findFormulaByID(int ID)
		{
			return userFormulas.FirstOrDefault(x => x.ID == ID);
		}
		public bool isNameAllowed(string newName)
		{
			// Uses the same exact comparison as findFormulaByName, so a name that differs only in
			// case is allowed.
			return !userFormulas.Any(x => x.Name == newName);
		}
		/// <summary>
		/// Linear scan over all double pits, matching the pipe on either side through Equals.
		/// </summary>
		public bool isPipeInDoublePit(GarvotorHaltung pipe)
		{
			foreach (GarvotorDoublePit dp in doublePitsList.Values)
			{
				if (dp.Haltung1.Equals(pipe))
					return true;
				if (dp.Haltung2.Equals(pipe))
					return true;
			}
			return false;

		}

		/// <summary>
		/// Null pipes give false with an empty message. Both pipes get _IsHalfCover set before the
		/// name is checked, so the flags are already true when false is returned for a taken name.
		/// </summary>
		public bool addDoublePit(string bezeichnung, GarvotorHaltung h1, GarvotorHaltung h2, out string messg)
		{
			messg = "";
			if (h1 == null || h2 == null)
				return false;
			GarvotorDoublePit newPit = new GarvotorDoublePit();
			newPit.Bezeichnung = bezeichnung;
			newPit.Haltung1 = h1;
			newPit.Haltung2 = h2;
			newPit.Haltung1._IsHalfCover = true;
			newPit.Haltung2._IsHalfCover = true;
			if (doublePitsList.ContainsKey(bezeichnung) == false)
			{
				doublePitsList.Add(bezeichnung, newPit);
				return true;
			}
			messg = "Schlüssel " + bezeichnung + " ist bereits vorhanden.";
			return false;
		}
		/// <summary>
		/// The flags on h1 and h2 are set here first; the stored pit is then built by addDoublePit.
		/// Once the old name is removed, true is returned whatever addDoublePit reports, and its
		/// message passes out through messg.
		/// </summary>
		public bool actualiseDoublePit(string alteBezeichnung, string bezeichnung, GarvotorHaltung h1, GarvotorHaltung h2, out string messg)
		{
			messg = "";
			GarvotorDoublePit newPit = new GarvotorDoublePit();
			newPit.Bezeichnung = bezeichnung;
			newPit.Haltung1 = h1;
			newPit.Haltung2 = h2;
			newPit.Haltung1._IsHalfCover = true;
			newPit.Haltung2._IsHalfCover = true;
			// Updating requires the old name to exist; its entry is replaced under the new name.
			if (doublePitsList.ContainsKey(alteBezeichnung) == true)
			{
				// Removing the entry directly rather than through delDoublePit leaves the old
				// pipes' _IsHalfCover flags as they were.
				doublePitsList.Remove(alteBezeichnung);
				bool added = addDoublePit(bezeichnung, h1, h2, out messg);
				return true;
			}
			messg = "Schlüssel " + alteBezeichnung + " ist noch nicht vorhanden!";
			return false;
		}
		/// <summary>
		/// Deletes the first pit holding the pipe through delDoublePit. Returning right after that
		/// call means the enumeration never continues over the changed dictionary.
		/// </summary>
		public bool delDoublePitByPipe(GarvotorHaltung h)
		{
			foreach (GarvotorDoublePit newPit in doublePitsList.Values)
			{
				if (newPit.Haltung1.Equals(h) || newPit.Haltung2.Equals(h))
					return delDoublePit(newPit.Bezeichnung);
			}
			return doublePitsList.Count > 0;
		}
		/// <summary>
		/// Both pipes lose the half-cover flag before the entry is removed; an unknown name changes
		/// nothing and returns false.
		/// </summary>
		public bool delDoublePit(string bezeichnung)
		{
			if (doublePitsList.ContainsKey(bezeichnung))
			{
				doublePitsList[bezeichnung].Haltung1._IsHalfCover = false;
				doublePitsList[bezeichnung].Haltung2._IsHalfCover = false;
				bool retVal = doublePitsList.Remove(bezeichnung);
				return true;
			}
			return false;
		}


		/// <summary>
		/// Keeps the cached groundHorizon if it is still in the horizon list and its Kennziffer
		/// equals GroundID as a string. Otherwise it takes the first listed horizon with that
		/// Kennziffer; if there is none, it returns false and groundHorizon stays null.
		/// </summary>
		public bool iniGroundDGM()
		{
			if (!solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList().Contains(groundHorizon))
				groundHorizon = null;
			if (groundHorizon != null)
			{
				if (groundHorizon.IF_GetPropertyKennziffer() == _moduleOptions.GroundID.ToString())
					return true;
			}
			groundHorizon = null;
			foreach (solsaBex.isl_interface_dgmHorizon horz in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
			{
				if (horz.IF_GetPropertyKennziffer() == _moduleOptions.GroundID.ToString())
				{
					groundHorizon = horz;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Steps in order: ask to delete the old Abtragstopf and keep its Kennziffer, find the
		/// ground's maximum Z, run the quantities, build pit bodies, unite them, cut the union
		/// against the ground and store and show the result. Each failure returns false, in some
		/// cases with an empty message.
		/// </summary>
		public bool createPitHorizon(bool isPDF, out string mssg)
		{
			mssg = "";

			//1 löschen des alten Horizonattribut generiert
			string KZ = "??";
			// If the user declines the deletion, this returns false with an empty message.
			if (!testAndDeleteHorizonByName(out KZ))
				return false;
			//2 Höhe der Baugrubensohle ausrechnen
			double maxGroudLevel = -999;
			// The value -999 is kept only if no horizon has the ground Kennziffer (or the range
			// call writes it). With several matches, the last one's maximum is used.
			foreach (solsaBex.isl_interface_dgmHorizon horz in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
			{
				if (horz.IF_GetPropertyKennziffer() == _moduleOptions.GroundID.ToString())
				{
					double dummy = 0;
					if (!horz.IF_GetRangeZ(out dummy, out maxGroudLevel))
					{
						mssg = "Der Geländehorizont hat keine Ausdehnung in X- oder Y-Richtung. Bitte Horizont prüfen.";
						return false;
					}
				}
			}
			if (maxGroudLevel == -999)
			{
				mssg = "Es ist kein Geländehorizont vorhanden.";
				return false;
			}

			// isManholePit is forced off for the quantity run and restored both on failure and at
			// the start of the try block.
			bool wasManholePit = Get().isManholePit;
			Get().isManholePit = false;
			kanalModuleInterface._Instance.clearFilters(false);

			if (!(Get().CreateAllQuantitiesWithProgress(isPDF, true)))
			{
				Get().isManholePit = wasManholePit;
				mssg = "Attributierung konnte nicht ausgeführt werden.";
				return false;
			}

			try
			{
				Get().isManholePit = wasManholePit;
				Get().setLinkToPipes();
				solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitInterface_Start();
				List<solsaBex.isl_interface_dgmFunctionPit_HorizonData> HorizonHData = new List<solsaBex.isl_interface_dgmFunctionPit_HorizonData>();
				// Each pipe adds a body for its start manhole (unless fiktiv) and one for itself.
				// After the loop only the end manhole of the last pipe in dictionary order is
				// added, so any other end manhole gets a pit only as the start manhole of some
				// pipe.
				GarvotorHaltung s = null;
				foreach (GarvotorHaltung h in dictPipes.Values)
				{
					if (h.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
					{
						if (createManholePit(h.Manhole1, h.getManholePitAngleStart(), maxGroudLevel, out solsaBex.isl_interface_dgmFunctionPit_HorizonData singleDGM))
						{
							solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterface_AddCuttingHorizon(singleDGM);
							HorizonHData.Add(singleDGM);
						}
					}
					if (createPipePit(h, maxGroudLevel, out solsaBex.isl_interface_dgmFunctionPit_HorizonData singleHorizonDataPipe))
					{
						solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterface_AddCuttingHorizon(singleHorizonDataPipe);
						HorizonHData.Add(singleHorizonDataPipe);
					}
					s = h;
				}
				if (s.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					if (createManholePit(s.Manhole2, s.GetManholePitAngleEnd(), maxGroudLevel, out solsaBex.isl_interface_dgmFunctionPit_HorizonData singleHorizonDataPipe))
					{
						solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterface_AddCuttingHorizon(singleHorizonDataPipe);
						HorizonHData.Add(singleHorizonDataPipe);
					}
				}

				// Every body was also added as a cutting horizon one by one; the collected list is
				// passed once more for the union.
				solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterfaceUnion(HorizonHData);

				// Without a union result there is nothing to cut, so this returns false with an
				// empty message.
				if (solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterface_UnionResultExists() == false)
				{
					mssg = "";
					return false;
				}
				if (groundHorizon == null)
				{
					if (!iniGroundDGM())
					{
						mssg = "Der Geländehorizont ist nicht in den Analysedaten vorhanden.";
						return false;
					}
				}

				// The ground horizon is cut against the union. Its separated excavation part is
				// named and coloured and gets the origin "Abtragstopf", which
				// testAndDeleteHorizonByName looks for on the next run.
				solsaBex.isl_interface_TriangulationCutInterface tci = solsaBex.InterfaceTriangulationCutInterface._Instance.CreateNewInstance();
				tci.SetData(groundHorizon, solsaBex.InterfaceModuleDGM._Instance.IF_CreatePitInterface_GetUnionResultHorizon(), true);
				bool resPCS = tci.PerformStandardSolution();
				bool resPCSS = tci.PerformStandardSolutionSeparation();
				solsaBex.isl_interface_dgmHorizon perseverHorizon = tci.GetSeparateHorizonAbtragTopf();
				perseverHorizon.IF_SetPropertyName("Abtragstopf");
				perseverHorizon.IF_SetPropertyTriangleColor(Color.SandyBrown);
				perseverHorizon.IF_SetPropertyHerkunft("Abtragstopf");
				// Reuses the Kennziffer of the deleted horizon, or takes the next free one when
				// none was deleted.
				if (KZ == "??")
					perseverHorizon.IF_SetPropertyKennziffer(solsaBex.InterfaceModuleDGM._Instance.IF_GetNextKZ().ToString());
				else
					perseverHorizon.IF_SetPropertyKennziffer(KZ);
				// A copy made by IF_CreateCopyWithoutPoints is stored as a node, while
				// perseverHorizon itself is passed to the 3D display.
				solsaBex.InterfaceModuleDGM._Instance.IF_AddHorizonNode(perseverHorizon.IF_CreateCopyWithoutPoints(false));
				solsaBex.InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();

				this.GC.StopProgressBar();
				lorlaZa.ViewerDataContainer viewerDataContainer = new lorlaZa.ViewerDataContainer();
				viewerDataContainer.AddObject((lorlaZa.garvotor_interface_drawable)perseverHorizon, perseverHorizon.IF_GetPropertyName(), System.Drawing.Color.SandyBrown, true);
				caltaBex.projectManagermentUI._Instance.PerformDisplayExternal3D(viewerDataContainer);
			}
			catch { this.GC.StopProgressBar(); return false; }
			return true;
		}
		/// <summary>
		/// Asks once for each horizon whose origin is "Abtragstopf"; No aborts with false. KZ ends
		/// up holding the last removed horizon's Kennziffer, and stays "??" with a true result when
		/// none is found.
		/// </summary>
		private bool testAndDeleteHorizonByName(out string KZ)
		{
			KZ = "??";
			foreach (solsaBex.isl_interface_dgmHorizon horz in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
			{
				if (horz.IF_GetPropertyHerkunft() == "Abtragstopf")
				{
					if (garvotorMessageBox.ShowMessage("Bisheriger Abtragstopf wird gelöscht und neu erstellt. Einverstanden?") == DialogResult.No)
						return false;
					KZ = horz.IF_GetPropertyKennziffer();
					solsaBex.InterfaceModuleDGM._Instance.IF_RemoveHorizon(horz);
				}
			}
			return true;
		}
		/// <summary>
		/// The front outline is the over-ground pit shape at offset -0.05 up to maxGroudLevel,
		/// changed in length by -0.05 at each end. The back outline is the bottom shape at offset
		/// -0.1, changed by -0.15. Matching points of the two are joined by connection lines.
		/// </summary>
		private bool createPipePit(GarvotorHaltung h, double maxGroudLevel, out solsaBex.isl_interface_dgmFunctionPit_HorizonData singleDGM)
		{
			singleDGM = null;
			GeometrieManager.GeoObjectPolyline3D geoPoly3D = null;
			List<solsaBex.garvotor_interface_dgmFunctionPit_Polyline3D> singleDGM_Polylines = new List<solsaBex.garvotor_interface_dgmFunctionPit_Polyline3D>();
			h.calcPitShape(-0.05, out GeometrieManager.GeoObjectPolyline3D oberPoly, out GeometrieManager.GeoObjectPolyline3D unterPoly, pitShapeTye.overGround, maxGroudLevel);
			oberPoly.ChangeLength3D(-0.05, -0.05);
			unterPoly.ChangeLength3D(-0.05, -0.05);

			GeometrieManager.GeoObjectPolyline3D vorderPoly = new GeometrieManager.GeoObjectPolyline3D();
			// die hinteren Polylines
			GeometrieManager.GeoObjectPolyline3D hinterPoly = new GeometrieManager.GeoObjectPolyline3D();
			foreach (GeometrieManager.GeoPoint3D p in oberPoly.PL)
				vorderPoly.AddPoint(p.createCopy());
			// The upper points followed by the lower points in reverse give one continuous
			// outline, e.g. U1 U2 U3 L3 L2 L1.
			for (int i = unterPoly.PL.Count - 1; i > -1; i--)
				vorderPoly.AddPoint(unterPoly.PL[i].createCopy());

			// die vordere Polylines
			singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(vorderPoly, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.VorderPit));

			h.calcPitShape(-0.1, out oberPoly, out unterPoly, pitShapeTye.bottom);
			oberPoly.ChangeLength3D(-0.15, -0.15);
			unterPoly.ChangeLength3D(-0.15, -0.15);
			foreach (GeometrieManager.GeoPoint3D p in oberPoly.PL)
				hinterPoly.AddPoint(p.createCopy());
			// Reversing in place yields the same point order as the reverse loop above, so index i
			// means the same corner in both outlines.
			unterPoly.Reverse();
			foreach (GeometrieManager.GeoPoint3D p in unterPoly.PL)
				hinterPoly.AddPoint(p.createCopy());

			// die hintere Polylines
			singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(hinterPoly, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.SideLine));

			// die räumlichen Verbindungelinien
			if (vorderPoly.PL.Count != hinterPoly.PL.Count)
				return false;
			// Pairs point i of the front with point i of the back, leaving out the last index.
			// Eight points per outline give seven connection lines, which is why unequal counts
			// return false above.
			for (int i = 0; i < vorderPoly.PL.Count - 1; i++)
			{
				geoPoly3D = new GeometrieManager.GeoObjectPolyline3D();
				geoPoly3D.AddPoint(vorderPoly.PL[i]);
				geoPoly3D.AddPoint(hinterPoly.PL[i]);
				singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(geoPoly3D, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.Verbindung));
			}
			singleDGM = solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitHorizonData();
			singleDGM.IF_AddCreationPolylines(singleDGM_Polylines);
			return true;
		}
		/// <summary>
		/// Same three-part scheme as createPipePit, but the pit shape comes from the manhole at the
		/// given pipe angle.
		/// </summary>
		private bool createManholePit(GarvotorSchacht s, double pipeAngle, double maxGroudLevel, out solsaBex.isl_interface_dgmFunctionPit_HorizonData singleDGM)
		{
			singleDGM = null;
			GeometrieManager.GeoObjectPolyline3D geoPoly3D = null;
			List<solsaBex.garvotor_interface_dgmFunctionPit_Polyline3D> singleDGM_Polylines = new List<solsaBex.garvotor_interface_dgmFunctionPit_Polyline3D>();
			s.calcPitShape(pipeAngle, 0.05, pitShapeTye.overGround, 0.5, maxGroudLevel);
			// calcPitShape writes into s.pitShape, so the front shape must be copied before the
			// second call below overwrites it.
			GeometrieManager.GeoObjectPolyline3D oberPoly = (GeometrieManager.GeoObjectPolyline3D)s.pitShape.CreateCopy();

			// die vordere Polylines
			singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(oberPoly, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.VorderPit));

			// die hintere Polylines
			s.calcPitShape(pipeAngle, 0, pitShapeTye.bottom, 0, 0, 0);
			// Here s.pitShape is passed itself, not a copy; it now holds the bottom shape.
			singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(s.pitShape, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.SideLine));

			// die räumlichen Verbindungelinien
			if (oberPoly.PL.Count != s.pitShape.PL.Count)
				return false;
			for (int i = 0; i < oberPoly.PL.Count - 1; i++)
			{
				geoPoly3D = new GeometrieManager.GeoObjectPolyline3D();
				geoPoly3D.AddPoint(oberPoly.PL[i]);
				geoPoly3D.AddPoint(s.pitShape.PL[i]);
				singleDGM_Polylines.Add(solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitPolyline3D(geoPoly3D, solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.Verbindung));
			}
			singleDGM = solsaBex.InterfaceModuleDGM._Instance.IF_CreateFunctionPitHorizonData();
			singleDGM.IF_AddCreationPolylines(singleDGM_Polylines);
			return true;

		}

		/// <summary>
		/// Builds a sort key for each pipe and rebuilds dictPipes in sorted order. By type, the key
		/// is the first letter of the parent drainage type plus Nummer, e.g. "R" + "12" gives
		/// "R12". By section, it is description + "_" + a counter from 100 per section, e.g.
		/// "A_100", "A_101", which keeps three digits for up to 900 pipes.
		/// </summary>
		public void sortPipes(bool sortBySection)

		{
			List<GarvotorHaltung> lstToBeSortedPipes = new List<GarvotorHaltung>();
			int countBefore, countAfter;
			string mssgString;
			try
			{
				if (!sortBySection)
				{
					foreach (GarvotorHaltung h in dictPipes.Values)
					{
						h.sortString = h.GetDewateringTypeParent().ToString().Substring(0, 1) + h.Nummer;
						lstToBeSortedPipes.Add(h);
					}
				}
				else
				{
					int cntM = 0;
					foreach (ISL_SectionProfile profil in GARVOTOR_SectionList._Instance._ListOfSections.Values)
					{
						cntM = 100;

						foreach (GarvotorHaltungProfile prof in profil._PipeSection)
						{
							prof.Sewer.sortString = profil._Description + "_" + cntM;
							lstToBeSortedPipes.Add(prof.Sewer);
							cntM++;
						}
					}
				}
				// Relies on GarvotorHaltung comparing by sortString; any error while building the
				// keys cancels the whole sort before dictPipes is touched.
				lstToBeSortedPipes.Sort();
			}
			catch (Exception ee) { DialogResult dr = garvotorMessageBox.ShowMessage(ee.Message, "Error"); return; }

			// In section mode, pipes that belong to no section stay in the dictionary. If every
			// pipe was collected, the dictionary is cleared; otherwise only the collected ones are
			// removed by Nummer. countAfter counts the ones left, so 10 pipes with 7 in sections
			// report 3 remaining.
			countBefore = dictPipes.Values.Count();
			countAfter = 0;
			if (!sortBySection)
				dictPipes.Clear();
			else
			{
				if (lstToBeSortedPipes.Count == dictPipes.Values.Count)
					dictPipes.Clear(); //Replace all
				else
				{
					foreach (GarvotorHaltung h in lstToBeSortedPipes)
						dictPipes.Remove(h.Nummer);
				}
				countAfter = countBefore - lstToBeSortedPipes.Count;
			}
			// Sorted pipes go back in through addPipe; one it rejects is skipped without notice.
			foreach (GarvotorHaltung h in lstToBeSortedPipes)
				if (!addPipe(h))
					continue;

			mssgString = lstToBeSortedPipes.Count.ToString() + " Haltungen wurden neu sortiert.";
			if (countAfter > 0)
				mssgString += Environment.NewLine + countAfter.ToString() + " Haltungen verblieben in der Liste!";
			garvotorMessageBox.ShowMessage(mssgString, "Bitte beachten");
		}

		/// <summary>
		/// Uses the same key scheme as sortPipes with the manhole's own drainage type, then clears
		/// the dictionary and re-adds every manhole in sorted order through AddManhole. There is no
		/// error handling, unlike sortPipes.
		/// </summary>
		public void sortManholes()
		{
			List<GarvotorSchacht> lstManholes = new List<GarvotorSchacht>();
			foreach (GarvotorSchacht schacht in dictManholes.Values)
			{
				schacht.sortString = schacht.entwaesserungsType.ToString().Substring(0, 1) + schacht.Nummer;
				lstManholes.Add(schacht);
			}
			lstManholes.Sort();
			dictManholes.Clear();
			foreach (GarvotorSchacht schacht in lstManholes)
				AddManhole(schacht, true);
		}

		/// <summary>
		/// Keeps only digits and dots before parsing, so "S12a" gives 12. "12.5" stays "12.5",
		/// fails int parsing and counts as 0. With no manholes the result is 1.
		/// </summary>
		public int getNextManholeNumberNumeric()
		{
			int max = 0;
			int number;
			foreach (GarvotorSchacht sch in dictManholes.Values)
			{
				int.TryParse(Regex.Replace(sch.Nummer, "[^0-9.]", ""), out number);
				if (number > max)
					max = number;
			}
			return max + 1;
		}

		/// <summary>
		/// Parses Nummer unchanged, so "S12" fails, counts as 0 and never raises the maximum; only
		/// purely numeric numbers count.
		/// </summary>
		public int getNextManholeNumber()
		{
			int max = 0;
			int number;
			foreach (GarvotorSchacht sch in dictManholes.Values)
			{
				bool ok = int.TryParse(sch.Nummer, out number);
				if (number > max)
					max = number;
			}
			return max + 1;
		}

		/// <summary>
		/// Scans every row of dtOptionsTrenchWidth. A row matches when RH_d_5 parses exactly equal
		/// to breite and Material equals pipeMaterial or "alle" in any case. There is no break, so
		/// the last matching row decides, and no match gives 0. Half cover uses SH_b_01 plus one
		/// optVerbaustaerke, otherwise RH_b_01 plus two, but only when gesamtTiefe exceeds
		/// verbauAbTiefe. Example: RH_b_01 "1,2" with 0.1 and a deep trench gives 1.4.
		/// </summary>
		public static zendaZa.WidthPair GetTrenchWidthByStandards(double breite, string pipeMaterial, double gesamtTiefe, bool isHalfCover)
		{
			string part;
			double width;
			double retVal = 0;
			for (int i = 0; i < Get().dtOptionsTrenchWidth.Rows.Count; i++)
			{
				part = Get().dtOptionsTrenchWidth.Rows[i]["Material"].ToString();
				double.TryParse(Get().dtOptionsTrenchWidth.Rows[i]["RH_d_5"].ToString(), out width);
				if (width == breite)
				{
					if (part == pipeMaterial || part.ToLower() == "alle")
					{
						if (isHalfCover)
						{
							// A comma is replaced by the current culture's decimal separator so
							// that stored values like "1,2" parse under any culture.
							double.TryParse(Get().dtOptionsTrenchWidth.Rows[i]["SH_b_01"].ToString().Replace(",",CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString()), out retVal);
							if (gesamtTiefe > Get().verbauAbTiefe)
								retVal += Get().optVerbaustaerke;
						}
						else
						{
							double.TryParse(Get().dtOptionsTrenchWidth.Rows[i]["RH_b_01"].ToString().Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString()), out retVal);
							if (gesamtTiefe > Get().verbauAbTiefe)
								retVal += 2 * Get().optVerbaustaerke;
						}
					}
				}
			}
			return new zendaZa.WidthPair(retVal);
		}

	}
}
