/*
 * Removes pipes, connectors and manholes from the network's dictionaries and graphics, and handles
 * connector insertion, renumbering and bottom levelling between two manholes. It also resolves
 * item numbers (OZ) and units for quantity types, either per object or from the dtPositions table.
 * The add and delete methods keep dictPipes, dictConnectors, dictManholes, each manhole's
 * connected-pipe list and each pipe's linkedConnectors in step. Several methods redraw with
 * DrawNet after changing these collections. The string classifiers depend on test order, because
 * the first matching substring test decides the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using lorlaZa;
using GeometrieManager;
using veltaNia;
using System.Data;
using braleVex;
using braleVex.weldelinModule.Functions.userControls;
using solvino;
using zendaZa;
using static solvino.Einheiten;
using fennoNor.garvotor_Extensions.Generic;
using sytaTec;

namespace WeldeLin
{
	public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
		/// <summary>
		/// fuehrt das reine Loeschen des Elements aus der DB und des grafischen Objekts aus
		/// </summary>
		public bool DeletePipe(GarvotorHaltung locPipe, bool refreshSources = true)
		{
			bool loc_erg;
			// A pipe outside the section stops the delete before anything is changed; loc_erg is
			// filled by the check but not used here.
			if (!IsPipeInSection(locPipe, refreshSources, out loc_erg))
			{
				return false;
			}

			// Half-cover pipes own a double pit, which is removed first. This step runs outside
			// the try below, so its exceptions are not turned into a false result.
			if (locPipe._IsHalfCover)
			{
				bool loc_reload = delDoublePitByPipe(locPipe);
				if (refreshSources)
				{
					braleVex.weldelinModule.Functions.userControls.doublePitMainGrid._Instance.refreshDataSource();
				}
			}
			try
			{
				// The pipe is detached from both end manholes before it leaves dictPipes, so
				// DeleteManhole's empty check later sees the right count.
				locPipe.Manhole1.removePipeFromConnPipeList(locPipe);
				locPipe.Manhole2.removePipeFromConnPipeList(locPipe);

				//auch die linked Connectors sind weg:
				foreach (var connToDel in locPipe.linkedConnectors)
				{
					connToDel.IF_RemoveAllChildObjects();
					bool loc_erg2 = dictConnectors.Remove(connToDel.Nummer);
				}

				locPipe.IF_RemoveAllChildObjects();
				bool loc_erg3 = dictPipes.Remove(locPipe.Nummer);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public void AddConnector(GarvotorHausanschluss newConnector, bool showError = true)
		{
			if (newConnector == null)
			{
				throw new NullReferenceException(resources.weldeLin_ConnectorIsIsNullInInsert);
			}
			// An empty number is replaced by the next connector ID before the number is used as
			// the dictionary key.
			if (newConnector.Nummer == "")
			{
				newConnector.Nummer = Get().getNextConnctorID().ToString();
			}
			newConnector.setTextBlock();

			if (newConnector.Haltung != null)
            {
				newConnector.Haltung.testConnectorSide(newConnector);
			}
			// A duplicate number is resolved by appending a running suffix from
			// connectorPostFixAddError. For example, with the counter at 0 and number 12 already
			// taken, the new connector becomes 12_1 and an info entry is logged.
			if (!dictConnectors.TryAdd(newConnector.Nummer, newConnector))
            {
				connectorPostFixAddError++;
				string newCuntFixConnNo = newConnector.Nummer + "_" + connectorPostFixAddError.ToString();
				GARVOTOR_errorList._Instance.addInfo(resources.ConnectorNumber + newConnector.Nummer + @" is already used, rename to " + newCuntFixConnNo);
				// If the clash is with an entry carrying the same object ID, the new connector's
				// ID is reset to Guid.Empty before CreateGuid runs.
				if (dictConnectors[newConnector.Nummer]._ObjectID == newConnector._ObjectID)
					newConnector._ObjectID = Guid.Empty;
				newConnector.Nummer = newCuntFixConnNo;
				dictConnectors.Add(newConnector.Nummer, newConnector);
			}

			newConnector.CreateGuid();
			
            newConnector.createREB_Pipe3D(showError);
			// The backup is saved only after the connector is stored and its 3D pipe is built.
			SaveCurrentBackup();

		}

		/// <summary>
		/// Scans every connector linearly and returns true as soon as one names locConn as its
		/// ParentConnector.
		/// </summary>
		private bool isParentConnector(GarvotorHausanschluss locConn)
		{
			foreach (var loc_Conn in dictConnectors.Values)
			{
				if (loc_Conn.ParentConnector != null)
				{
					if (loc_Conn.ParentConnector.Equals(locConn))
					{
						return true;
					}
				}
			}


			return false;
		}




		public void delAllConnectors()
        {
			// The backup string is taken before anything is cleared; it is kept in a local and not
			// used further here.
			string loc_backupStringForUndo = saveBackUp(false);
			dictConnectors.Clear();
			// Each pipe's linked connectors lose their graphics and the list is emptied, so no
			// pipe keeps a link to a connector that has left dictConnectors.
			foreach (var loc_conn in dictPipes.Values)
			{
				foreach (var loc_Conn in loc_conn.linkedConnectors)
				{
					loc_Conn.IF_RemoveAllChildObjects();
				}
				loc_conn.linkedConnectors.Clear();
			}
			DrawNet();
		}



		public bool delConnector(GarvotorHausanschluss locHA, bool isSilent)
		{
			GarvotorHaltung locPipe = locHA.Haltung;

			// Connectors that are not editable are left untouched, and false is returned.
			if (!locHA.isConnToEdit())
			{

				return false;
			}


			// Only the interactive path blocks deleting a parent connector and warns the user; a
			// silent delete skips this check.
			if (!isSilent)
            {
				if (isParentConnector(locHA))
				{
					DialogResult erg2 = garvotorMessageBox.ShowMessage(resources.weldeLin_ThisConnectorIsUsedAsParentForOtherConnectors, resources.Warning);
					return false;
				}
			}

			if(locPipe != null)
            {
				bool erg = locPipe.linkedConnectors.Remove(locHA);


			}
			locHA.IF_RemoveAllChildObjects();
			dictConnectors.Remove(locHA.Nummer);
			// Temporary graphics are cleared before the redraw so no highlight of the deleted
			// connector remains.
			clearTempGrafic();
			DrawNet();
			return true;
		}


	
		/// <summary>
		/// Deletes only manholes without connected pipes. Pipes have to be deleted first with
		/// DeletePipe, which detaches them from their manholes.
		/// </summary>
		public bool DeleteManhole(GarvotorSchacht drainToDel)
		{

			//nur leere Schaechte löschen:

			if (drainToDel.ConnectedPipeList.Count > 0)
			{
				GARVOTOR_errorList._Instance.addError(resources.manhole + drainToDel.Nummer + resources.hasPipes, ISL_ErrorTyp.Fehler);
				return false;
			}

			try
			{
				
				drainToDel.IF_RemoveAllChildObjects();
				bool loc_erg = dictManholes.Remove(drainToDel.Nummer);
				
				
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the same working-space width on every manhole, with no validation of the value.
		/// </summary>
		public void updateDrainWorkspace(double workspaceWidth)
		{
			foreach (var drain in dictManholes.Values)
			{
				drain.Arbeitsraum = workspaceWidth;
			}

		}

		

        /// <summary>
        /// Renumbers all connectors 1, 2, 3 … in the order a copy of the dictionary enumerates
        /// them, after the user confirms.
        /// </summary>
        public void reNumConnectors()
        {
			DialogResult ergUserCeck = garvotorMessageBox.ShowMessage(resources.weldeLin_renumberWarning);
			// Only an explicit No cancels; any other dialog result goes on with renumbering.
			if (ergUserCeck == DialogResult.No)
            {
				return;
            }
			int loc_ccounter = 1;
			// The connectors are copied out first because their keys change, and dictConnectors is
			// rebuilt under the new numbers.
			Dictionary<string, GarvotorHausanschluss> newConnectorsDict = new Dictionary<string, GarvotorHausanschluss>();
			foreach (var loc_conn in dictConnectors.Values)
            {
				newConnectorsDict.Add(loc_conn.Nummer, loc_conn);
			}
			dictConnectors.Clear();

			foreach (var loc_conn in newConnectorsDict.Values)
            {
				loc_conn.Nummer = loc_ccounter.ToString();
				dictConnectors.Add(loc_conn.Nummer, loc_conn);
				loc_ccounter++;
			}
          

		}



        /// <summary>
        /// Sets the bottoms of all manholes between s1 and s2 on a straight grade from s1 in per
        /// mille. For example, Z 100.00 at station 0 and Z 99.50 at station 50 give (−0.5 / 50) ×
        /// 1000 = −10 ‰.
        /// </summary>
        public void LevelOutBottoms(GarvotorSchacht s1, GarvotorSchacht s2)
        {
            // Equal stations would divide by zero in the slope, so the user gets an error and
            // nothing changes.
            if ((s2.station - s1.station) == 0)
            {
                garvotorMessageBox.ShowMessage(resources.manholeHaveSameStations, resources._Error);
                return;
            }
            // The slope is computed from the stations as they are before the walk below rewrites
            // them.
            double slope = Math.Round((s2.Schachtmitte.Z - s1.Schachtmitte.Z) / (s2.station - s1.station) * 1000, 2);
            DialogResult erg = garvotorMessageBox.ShowMessage(resources.weldeLin_aplyBoddenheightBetween + s1.Nummer+ resources.under + s2.Nummer + resources.setSlopeTo + slope.ToString() + "  ?");
            if (erg == DialogResult.No)
            {
                return;
            }

            List<GarvotorSchacht> manholesToPosiCalc = new List<GarvotorSchacht>();

            double longitudinalSecWorkingValue = 0;
            bool startFlag = false;
            
            // Walks the current profile's pipes from the pipe starting at s1 to the pipe ending at
            // s2. It adds up pipe lengths, stores the running total as each end manhole's station
            // (so s1 counts as station 0), and collects those manholes.
            foreach (var loc_profile in CurrentProfile._PipeSection)
            {
                if (loc_profile.Sewer.Manhole1 == s1)
                {
                    startFlag = true;
                }

                if (startFlag)
                {
                    longitudinalSecWorkingValue += loc_profile.Sewer.Haltungslaenge;
                    loc_profile.Sewer.Manhole2.station = longitudinalSecWorkingValue;
                    manholesToPosiCalc.Add(loc_profile.Sewer.Manhole2);
                }

                if (loc_profile.Sewer.Manhole2 == s2)
                {
                    break;
                }

            }
            // Fewer than two collected manholes means s1 and s2 are not joined by a run of pipes
            // in this profile.
            if (manholesToPosiCalc.Count < 2)
            {
                DialogResult erg2 = garvotorMessageBox.ShowMessage(resources.weldeLin_noConnectedSewerFound, resources._Error);
                return;
            }

            //die Stufe des enstehenden Streifens raus nehmen:
            manholesToPosiCalc.RemoveAt(manholesToPosiCalc.Count - 1);

            // Each remaining manhole gets s1's Z plus slope × station / 1000, rounded to 3 places.
            // With −10 ‰ and station 20, 100.00 becomes 99.800. The old Z is passed on so the
            // manhole and its pipes can follow the change.
            foreach (GarvotorSchacht loc_drain in manholesToPosiCalc)
            {
                
                double oldZ = loc_drain.Schachtmitte.Z;
                loc_drain.Schachtmitte.Z = Math.Round(s1.Schachtmitte.Z + (slope / 1000 * loc_drain.station), 3);
                loc_drain.RefreshAfterEdit(oldZ, loc_drain.Deckelmitte.Z, false, false, false, true);
                loc_drain.SynchronisePipes(oldZ);
          

            }
            // The elevations of the affected pipes are updated only after all manhole bottoms have
            // moved.
            changePipesElevationofManholeList(manholesToPosiCalc);
            DrawNet();

		}


		/// <summary>
		/// Takes the wall thickness of the first round manhole with base diameter exactly 1.0 as
		/// the reference; if there is none it stays 0.
		/// </summary>
		public double getDrainWallThickness()
        {
			double thicknessToReturn = 0;
			string baseDrainOut = "";
			foreach (var loc_manhole in dictManholes.Values)
            {
                if (loc_manhole.BasisDurchmesser == 1.0 && loc_manhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    thicknessToReturn = loc_manhole.Wandstaerke;
                    baseDrainOut = resources.manhole + loc_manhole.Nummer + resources.food + thicknessToReturn.ToString();
                    break;
                }
                
            }
            string manholeListOut = "";
            // Second pass: lists every other round manhole of diameter 1.0 whose thickness
            // differs, and warns about them. The reference value is still returned.
            foreach (var loc_manhole in dictManholes.Values)
            {
                if (loc_manhole.BasisDurchmesser == 1.0)
                {
                    switch (loc_manhole.ManholeType)
                    {
                        case GarvotorSchacht.schachtTypeList.rund:
                            if (loc_manhole.Wandstaerke != thicknessToReturn)
                            {
                                manholeListOut += ", "+ loc_manhole.Nummer + resources.isn;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            if (manholeListOut != "")
            {
                DialogResult baseDrainOutErg = garvotorMessageBox.ShowMessage(baseDrainOut + Environment.NewLine
                        + resources.otherRoundDrains + manholeListOut + resources.deviantfoodFoundReadjust
                        + thicknessToReturn.ToString() + resources.deviantfoodFoundReadjustEnd, resources.attentionNotSim);

            }

            return thicknessToReturn;
        }

        /// <summary>
        /// Blank or whitespace item numbers return 0 without a lookup; an item missing from the
        /// bill of quantities also yields 0.
        /// </summary>
        public double GetWeigthByOZ(string OZ)
        {
            if (OZ.Trim() == "")
            {
                return 0;
            }
            PositionStufe loc_stufe = Leistungsverzeichnis.Instance.GetStufe(OZ);
            if (loc_stufe != null)
            {
                return loc_stufe.SpezifischesGewicht;
                
            }
            return 0;
        }

        /// <summary>
        /// Cut steps map to a fixed label, and fill steps depend on the quantity type. Other steps,
        /// and types a step does not handle, give an empty string.
        /// </summary>
        public string GetQtyTypeName(AssistSteps step, isl_mengenTypen quantityType)
        {
            string qtyTypeName = "";
            switch (step)
            {
                case AssistSteps.SewerCut:
                    return resources.sewer_Cut;
                case AssistSteps.ConnectorCut:
                    return resources.connector_Cut;
                case AssistSteps.SewerFill:
                    return GetQtyTypSewerFill(quantityType);
                case AssistSteps.ConnectorFill:
                    return GetQtyTypConnectorFill(quantityType);
                case AssistSteps.ManholeFill:
                    return GetQtyTypManholeFill(quantityType);
                default:
                    break;
            }
            return qtyTypeName;
        }

        private string GetQtyTypSewerFill(isl_mengenTypen quantityType)
        {
            switch (quantityType)
            {
                case isl_mengenTypen.Auflager:
                    return resources.support;
                case isl_mengenTypen.Ummantelung:
                    return resources.casing;
                case isl_mengenTypen.Verfuellung:
                    return resources.cover;
                case isl_mengenTypen.Einbau_Bodenaustausch:
                    return resources.sewer_soilExcCrate;
                    // Auflager_Teil_B falls through to default and gets no label.
                    case isl_mengenTypen.Auflager_Teil_B:

                    default:
                    break;
            }
            return "";
        }

        private string GetQtyTypConnectorFill(isl_mengenTypen quantityType)
        {
            switch (quantityType)
            {
                case isl_mengenTypen.Auflager:
                    return resources.conn_support;
                case isl_mengenTypen.Ummantelung:
                    return resources.conn_casing;
                case isl_mengenTypen.Verfuellung:
                    return resources.conn_cover;
                case isl_mengenTypen.Einbau_Bodenaustausch:
                    return resources.conn_soilExcCrate;
                default:
                    break;
            }
            return "";
        }
        /// <summary>
        /// Manhole fills only know support and backfill; every other type returns "".
        /// </summary>
        private string GetQtyTypManholeFill(isl_mengenTypen quantityType)
        {
            switch (quantityType)
            {
                case isl_mengenTypen.Auflager:
                    return resources.ManholeSupport;
                case isl_mengenTypen.Verfuellung:
                    return resources.Manhole_ClayPacking_Shaft;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Per-object mode derives the OZ from the object itself. Otherwise the row for
        /// quantityTypeName is looked up in dtPositions and the OZ is chosen by the object's
        /// dewatering type.
        /// </summary>
        public string GetOZbyName(string quantityTypeName, weldelinObjekt kO)
        {
            string positionOZ  = "";
            if (isPositionAtObjects)
            {
                positionOZ = getIndividualOZByString(kO, quantityTypeName);
            }
            else
            {

                // Mixed water is the default for objects that are none of the three handled types.
                entwTypeList entTyp = entwTypeList.Mischwasser;
                if (kO is GarvotorHaltung)
                {
                    entTyp = ((GarvotorHaltung)kO).GetDewateringTypeParent();
                }
                else if (kO is GarvotorSchacht)
                {
                    entTyp = ((GarvotorSchacht)kO).entwaesserungsType;
                }
                else if (kO is GarvotorHausanschluss)
                {
                    entTyp = ((GarvotorHausanschluss)kO).entwaesserungsType;
                }

                // Single quotes are doubled so the name is a valid literal in the DataTable filter
                // expression.
                DataRow[] dr = dtPositions.Select(" [" + resources.QtyTyp + "] = '" + quantityTypeName?.Replace("'", "''") + "'");
                if (dr.Length == 0)
                {
                    // An unknown quantity type gets a new row in the table, and the result is ""
                    // for this call.
                    appendDataRow(quantityTypeName, dtPositions);
                }
                else
                {
                    positionOZ = GetOZFromRowByType(dr[0], entTyp);
                }
            }
            return positionOZ;
        }

        /// <summary>
        /// The unit comes from the bill of quantities for the found OZ. When there is no OZ, or the
        /// lookup gives 0, it falls back to cubic metres.
        /// </summary>
        public string GetOzAndUnitByName(string positionName, weldelinObjekt kO, out Einheit unit)
        {
            string positionOz = GetOZbyName(positionName, kO);
            unit = 0;
            if (positionOz != string.Empty)
            {
                unit = GetUnitFromLV(positionOz, Einheit.m3);
            }
            if (unit == 0)
            {
                unit = Einheit.m3;
            }
            return positionOz;
        }

        /// <summary>
        /// The general "OZ" column is the default; the storm-water or foul-water column replaces it
        /// only when it is non-empty. Other dewatering types always get the general column.
        /// </summary>
        public string GetOZFromRowByType(DataRow dr, entwTypeList entwType)
        {
            string ozOut = dr["OZ"].ToString();
            var typeOz = "";
            if (entwType == entwTypeList.Regenwasser)
            {
                typeOz = dr[resources.OZ_RW].ToString();
                if (typeOz != "")
                {
                    ozOut = typeOz;
                }
            }
            else if (entwType == entwTypeList.Schmutzwasser)
            {
                typeOz = dr[resources.OZ_SW].ToString();
                if (typeOz != "")
                {
                    ozOut = typeOz;
                }
            }
            return ozOut;
        }

        public string getOZbyNameAndType(string positionName, entwTypeList typ)
        {

            solvino.Einheiten.Einheit locUnit = 0;
            return getOZbyNameAndType(positionName, typ, out locUnit);
        }

        /// <summary>
        /// Same row lookup as GetOZbyName's table mode, but it also returns the unit, which is
        /// looked up for the general OZ.
        /// </summary>
        public string getOZbyNameAndType(string positionName, entwTypeList typ, out solvino.Einheiten.Einheit unit)
        {
            
            string ozOut = "";
            string typeOz = "";
            unit = 0;
            DataRow[] dr = dtPositions.Select(" [" + resources.QtyTyp + "] = '"+ positionName?.Replace("'", "''")  + "'");
            if (dr.Length ==0)
            {
				appendDataRow(positionName, dtPositions);
			}
			else
			{

                ozOut = dr[0]["OZ"].ToString();
                unit = Get().GetUnitFromLV(ozOut, Einheit.m3);
                
                if (typ == entwTypeList.Regenwasser)
                {
                    typeOz = dr[0][resources.OZ_RW].ToString();
                    if (typeOz != "")
                    {
                        // Returning here skips the m3 fallback below, so the unit is exactly what
                        // GetUnitFromLV gave for the general OZ.
                        return typeOz;
                    }
                }
                else if (typ == entwTypeList.Schmutzwasser)
                {
                    typeOz = dr[0][resources.OZ_SW].ToString();
                    if (typeOz != "")
                    {
                        return typeOz;
                    }
                }
            }
            
           
            // Zero means either no row was found or the lookup had no unit; both become cubic
            // metres.
            if (unit == 0)
            {
                unit = Einheit.m3;
            }
            return ozOut;
        }

      

        /// <summary>
        /// Classifies a quantity name by case-sensitive substring tests, and the first matching
        /// test wins. For example, "Verbau" contains "a" but is excluded there, then hits the
        /// Verbau test. "Zone" matches none of the earlier tests and maps to Leitungszone.
        /// </summary>
        public isl_mengenTypen getMassTypeByString(string massName)
        {
           
            if (massName.Contains("a"))
            {
                if (!massName.Contains("c") && !massName.Contains("Verbau") && !massName.Contains("Graben"))
                {
					return isl_mengenTypen.Aushub;

				}
			}

            if (massName.Contains("Verbau"))
            {
				return isl_mengenTypen.Verbau;

			}

			if (massName.Contains("A"))
			{
				if (!massName.Contains("B"))
				{
					return isl_mengenTypen.Auflager;
				}
			}


			if (massName.Contains("B"))
			{
			    return isl_mengenTypen.Auflager_Teil_B;
			}

			if (massName.Contains("C"))
			{
				return isl_mengenTypen.Verfuellung_Ersatz;
			}

			if (massName.Contains("S"))
			{
				return isl_mengenTypen.Verfuellung;
			}


			if (massName.Contains("D"))
			{
				return isl_mengenTypen.Seitenverfuellung;
			}

			if (massName.Contains("U"))
			{
				return isl_mengenTypen.Ummantelung;
			}

			if (massName.Contains("W"))
			{
				return isl_mengenTypen.Abdeckung;
			}

			if (massName.Contains("Aushub Bodenaustausch"))
			{
				return isl_mengenTypen.Aushub_Bodenaustausch;
			}

			if (massName.Contains("Einbau Bodenaustausch"))
			{
				return isl_mengenTypen.Einbau_Bodenaustausch;
			}

			if (massName.Contains("Zone"))
			{
				return isl_mengenTypen.Leitungszone;
			}

			if (massName.Contains("Graben"))
			{
				return isl_mengenTypen.Grabensohle;
			}
			if (massName.Contains("Abfuhr"))
			{
				return isl_mengenTypen.Abfuhr_Boden_Zulage;
			}

			return isl_mengenTypen.unknown;
		}

		/// <summary>
		/// A reduced classifier for the extra quantity types: A without B, then C, U and
		/// "Bodenaustausch", checked in that order; anything else is unknown.
		/// </summary>
		public isl_mengenExtra getMassTypeExtrByString(string massName)
		{
			if (massName.Contains("A"))
			{
				if (!massName.Contains("B"))
				{
					return isl_mengenExtra.Auflager;

				}
			}
			if (massName.Contains("C"))
			{
				return isl_mengenExtra.Verfuellung_Ersatz;

			}
			if (massName.Contains("U"))
			{
				return isl_mengenExtra.Ummantelung;

			}

			if (massName.Contains("Bodenaustausch"))
			{
				return isl_mengenExtra.Einbau_Bodenaustausch;

			}

			return isl_mengenExtra.unknown;
		}

        /// <summary>
        /// Mirrors getMassTypeByString's order with extra tests for "haltung", "TM" and "FO", and
        /// asks the object for its own OZ for the matched type. "Wasserhaltung" contains "a" but is
        /// excluded by "haltung" and maps to Wasserhaltung.
        /// </summary>
        private string getIndividualOZByString(weldelinObjekt kO, string positionName)
        {
			if (positionName.Contains("a"))
			{
				if (!positionName.Contains("c") && !positionName.Contains("Verbau") && !positionName.Contains("haltung") && !positionName.Contains("Graben"))
				{
					return kO.GetIndividualOZByType(isl_mengenTypen.Aushub);
				}
			}
			if (positionName.Contains("Verbau"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Verbau);
			}
			if (positionName.Contains("haltung"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Wasserhaltung);
			}
			if (positionName.Contains("A"))
			{
				if (!positionName.Contains("B"))
				{
					return kO.GetIndividualOZByType(isl_mengenTypen.Auflager);
				}
			}
			if (positionName.Contains("B"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Auflager_Teil_B);
			}
			if (positionName.Contains("TM"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Asphalt_Oberbau);
			}
			if (positionName.Contains("FO"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Frostschutz_Oberbau);
			}
			if (positionName.Contains("C"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Verfuellung_Ersatz);
			}
			if (positionName.Contains("S"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Verfuellung);
			}
			if (positionName.Contains("D"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Seitenverfuellung);
			}
			if (positionName.Contains("U"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Ummantelung);
			}
			if (positionName.Contains("W"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Abdeckung);
			}
			if (positionName.Contains("Aushub Bodenaustausch"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Aushub_Bodenaustausch);
			}
			if (positionName.Contains("Einbau Bodenaustausch"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Einbau_Bodenaustausch);
			}
			if (positionName.Contains("Zone"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Leitungszone);
			}
			if (positionName.Contains("Graben"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Grabensohle);
			}
			if (positionName.Contains("Abfuhr"))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Abfuhr_Boden_Zulage);
			}
			// The last two tests compare the whole name with the connector labels instead of
			// substrings; no match returns "".
			if (positionName.Equals(resources.connector_Cut))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Aushub_Bodenaustausch);
			}
			if (positionName.Equals(resources.conn_soilExcCrate))
			{
				return kO.GetIndividualOZByType(isl_mengenTypen.Einbau_Bodenaustausch);
			}

			return "";
        }

    }
}
