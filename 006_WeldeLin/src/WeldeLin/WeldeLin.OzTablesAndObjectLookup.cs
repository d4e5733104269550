/*
 * Looks up position numbers (OZ) for shoring, excavation and layers in the depth-ordered
 * DataTables held by this partial class, and finds pipes, manholes and connectors in its
 * dictionaries. Most depth lookups follow one pattern. They pick a table by object kind and
 * options, and return the only row's OZ when the table has one row. Otherwise they keep only rows
 * that carry an OZ for the drainage type, then scan in order until a row's Tiefe passes the wanted
 * level. GetOZFromRow maps the drainage type to StandardOZ, StandardOZ_RW or StandardOZ_SW, while
 * isPositionAtObjects sends OZ lookups to the object itself. The file also sorts a table in place,
 * refreshes the object grids and writes pipe options and manhole parts to XML.
 */
using DevExpress.XtraGrid;
using solvino;
using lorlaZa;
using gardeZo;
using braleVex.weldelinModule.Functions.userControls;
using fennoNor;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace WeldeLin
{
	/// <summary>
	/// Public Class WeldeLin
	/// </summary>
	public partial class WeldeLin : graphicInteractivePropertyDataBase
	{

		/// <summary>
		/// get oz from depth
		/// </summary>
		/// <param name="actLevel"></param>
		/// <param name="kO"></param>
		/// <param name="positionName"></param>
		/// <returns></returns>
		public string getShoringOZbyLevel(double actLevel, weldelinObjekt kO, string positionName)
		{
			// Together with the 0.001 added to each row depth below, a row matches if its Tiefe is
			// more than 0.002 below the level. Example: level 2.0 becomes 1.999, and Tiefe 1.999
			// becomes 2.000, which is greater, so that row is used.
			actLevel -= 0.001;
			if (isPositionAtObjects)
			{
				// The already lowered level is passed by reference, so the object sees the
				// adjusted value.
				return kO.getIndividualOZByDepth(isl_mengenTypen.Verbau, ref actLevel);
			}
			else
			{
				// This default is overwritten in every branch below.
				entwTypeList typ = entwTypeList.Mischwasser;
				DataTable dtTemp;
				// Manholes use their own shoring table; pipes take the drainage type of their
				// parent. Any other object is cast to GarvotorHausanschluss, so another kind
				// throws InvalidCastException here.
				if (kO is GarvotorSchacht)
				{
					dtTemp = dtCoverPositionsManhole;
					typ = ((GarvotorSchacht)kO).entwaesserungsType;
				}
				else
				{
					dtTemp = dtCoverPositions;
					if (kO is GarvotorHaltung)
					{
						typ = ((GarvotorHaltung)kO).GetDewateringTypeParent();
					}
					else
					{
						typ = ((GarvotorHausanschluss)kO).entwaesserungsType;
					}
				}
				// A single row is returned whatever its depth.
				if (dtTemp.Rows.Count == 1)
				{
					return this.GetOZFromRow(dtTemp.Rows[0], typ);
				}
				else
				{
					// Filtering happens only when some row has a rain or foul water OZ. With isCut
					// false, the filtered rows keep just the type column and Tiefe.
					if (this.hasTypeOZ(dtTemp))
					{
						dtTemp = this.filterRowsByType(dtTemp, typ, false);
					}
					double zw;
					string ret = "";
					foreach (DataRow dr in dtTemp.Rows)
					{
						// Commas become dots before parsing; text that cannot be parsed leaves zw
						// at 0.
						double.TryParse(dr["Tiefe"].ToString().Replace(",", "."), out zw);
						// ret is updated on every row, so when no row is deep enough the last
						// row's StandardOZ is returned. An empty table gives "".
						ret = dr["StandardOZ"].ToString();
						zw += 0.001;
						if (zw > actLevel)
						{
							ret = this.GetOZFromRow(dr, typ);
							break;
						}
					}
					return ret;
				}
			}
		}

		/// <summary>
		/// Gets the ozs shorttext
		/// </summary>
		/// <param name="oZ">The oz.</param>
		/// <param name="massType">Type of the mass.</param>
		/// <returns></returns>
		public string GetShortTextByOZ(string oZ, string massType)
		{
			// When short texts are not printed, the caller's mass type label is used as the text.
			if (!isPrintLvShortText)
			{
				return massType;
			}
			string sRet = GetShortTextByOZ(oZ);
			// An OZ the catalogue does not know also falls back to the mass type label.
			if (sRet == "")
			{
				sRet = massType;
			}
			return sRet;
		}

		public string GetShortTextByOZ(string oz)
		{
			// Blank or null OZs return "" without querying the Leistungsverzeichnis singleton.
			if (string.IsNullOrWhiteSpace(oz))
			{
				return "";
			}
			return sytaTec.Leistungsverzeichnis.Instance.GetShortTextByOZ(oz);
		}

		/// <summary>
		/// Pipes always use the soil table; manholes use it too when optIsAushubWieHaltung is set,
		/// and use the manhole table otherwise.
		/// </summary>
		private System.Data.DataTable GetSignificantTable(bool isPipe)
		{
			if (isPipe)
			{
				return dtSoilPositions;
			}
			if (optIsAushubWieHaltung)
			{
				return dtSoilPositions;
			}
			else
			{
				return dtSoilPositionsManhole;
			}
		}

		/// <summary>
		/// Builds one BillingLimit per depth row, with thickness equal to the row depth minus the
		/// previous depth, rounded to three decimals. Example with rows 1.25, 1.75, 2.5 and
		/// upToDepth 2.0: a pipe gets thicknesses 1.25 and 0.5, then stops at 2.5. A non-pipe also
		/// gets the 2.5 row, cut to 2.0 - 1.75 = 0.25.
		/// </summary>
		public List<BillingLimit> GetBillingLimitsFromLv(double upToDepth, entwTypeList typ, bool isPipe)
		{
			double
				posDepth,
				prevDepth = 0;
			List<BillingLimit> list = new List<BillingLimit>();
			System.Data.DataTable dtToUse = GetSignificantTable(isPipe);
			for (int i = 0; i < dtToUse.Rows.Count; i++)
			{
				System.Data.DataRow dr = dtToUse.Rows[i];
				double.TryParse(dtToUse.Rows[i]["Tiefe"].ToString().Replace(",", "."), out posDepth);
				// Pipes stop before the first row deeper than the limit; non-pipes add that row
				// and stop after it.
				if ((isPipe) && (posDepth > upToDepth))
				{
					break;
				}
				BillingLimit limit = new BillingLimit(i, Math.Round(posDepth - prevDepth, 3), posDepth);
				if (isPipe)
				{
					// For pipes, a step takes its OZ and NurZulage from the next row; the last row
					// uses its own.
					if (i < dtToUse.Rows.Count - 1)
					{
						limit.oZ = this.GetOZFromRow(dtToUse.Rows[i + 1], typ);
						bool.TryParse(dtToUse.Rows[i + 1]["NurZulage"].ToString(), out limit.isZulage);
					}
					else
					{
						limit.oZ = this.GetOZFromRow(dr, typ);
						bool.TryParse(dtToUse.Rows[i]["NurZulage"].ToString(), out limit.isZulage);
					}
				}
				else
				{
					limit.oZ = this.GetOZFromRow(dr, typ);
					bool.TryParse(dtToUse.Rows[i]["NurZulage"].ToString(), out limit.isZulage);
				}
				list.Add(limit);
				if ((!isPipe) && (posDepth > upToDepth))
				{
					// This thickness is not rounded, unlike the one set in the constructor.
					limit.thickness = upToDepth - prevDepth;
					break;//break if depth is reached otherwise the openbilling wil not be at groundlevel
				}
				prevDepth = posDepth;
			}
			return list;
		}

		/// <summary>
		/// Gets the layer row.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <returns></returns>
		public System.Data.DataRow GetLayerRow(System.Guid id)
		{
			// Linear scan. Rows whose SchichtID is not a GUID are skipped, the first match wins,
			// and no match gives null.
			foreach (System.Data.DataRow row in dtLayers.Rows)
			{
				System.Guid gid;
				if (System.Guid.TryParse(row["SchichtID"].ToString(), out gid))
				{
					if (gid.Equals(id))
					{
						return row;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the index of the layer.
		/// </summary>
		/// <param name="depth">The depth.</param>
		/// <returns></returns>
		public int getLayerIndex(double depth)
		{
			double posDepth;
			// Always reads the pipe soil table, whatever the object.
			for (int i = 0; i < dtSoilPositions.Rows.Count; i++)
			{
				double.TryParse(dtSoilPositions.Rows[i]["Tiefe"].ToString().Replace(",", "."), out posDepth);
				// A depth on a boundary belongs to that row. Example with rows 1.25 and 1.75:
				// depth 1.75 becomes 1.749, so index 1 is returned. Depth 2.0 passes every row and
				// gives -1.
				if (posDepth > depth - 0.001)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// returns the right table to get the depth
		/// </summary>
		/// <param name="massType"></param>
		/// <param name="sewerObjType"></param>
		/// <returns></returns>
		private DataTable getSignificantDepthTable(isl_mengenTypen massType, sewerObjectType sewerObjType)
		{
			DataTable dtReturn = null;
			// Pipes and manholes use the same two tables. Connectors differ only for excavation.
			// Any other mass or object type gives null.
			if (sewerObjType == sewerObjectType.Haltung)
			{
				if (massType == isl_mengenTypen.Aushub)
				{
					dtReturn = dtSoilPositions;
				}
				else if (massType == isl_mengenTypen.Verbau)
				{
					dtReturn = dtCoverPositions;
				}
			}
			else if (sewerObjType == sewerObjectType.Schacht)
			{
				if (massType == isl_mengenTypen.Aushub)
				{
					dtReturn = dtSoilPositions;
				}
				else if (massType == isl_mengenTypen.Verbau)
				{
					dtReturn = dtCoverPositions;
				}
			}
			else if ((sewerObjType == sewerObjectType.Anschluss) || (sewerObjType == sewerObjectType.SchachtAnschluss))
			{
				if (massType == isl_mengenTypen.Aushub)
				{
					dtReturn = dtConnectorDepth;
				}
				else if (massType == isl_mengenTypen.Verbau)
				{
					dtReturn = dtCoverPositions;
				}
			}

			return dtReturn;
		}

		/// <summary>
		/// returns the depth of the object or layer by id
		/// </summary>
		/// <param name="massType"></param>
		/// <param name="rowID"></param>
		/// <param name="sewerObjType"></param>
		/// <param name="oldDepth"></param>
		/// <returns></returns>
		public double getDepthByID(isl_mengenTypen massType, System.Guid rowID, sewerObjectType sewerObjType, double oldDepth, out string filterCrit)
		{
			filterCrit = "";
			string strID, depthColName = getDepthColName(sewerObjType, massType);

			DataTable dtReturn = getSignificantDepthTable(massType, sewerObjType);
			if (dtReturn == null)
			{
				// No table for this combination gives depth 0 and an empty filterCrit.
				return 0;
			}
			System.Guid id;
			foreach (DataRow dataR in dtReturn.Rows)
			{
				double depth = 0;
				strID = dataR["Objekt-ID"].ToString();
				// The first row with an empty Objekt-ID ends the search with the caller's old
				// depth; rows after it are not checked.
				if (strID == string.Empty)
				{
					return oldDepth;
				}
				if (System.Guid.TryParse(strID, out id))
				{
					if (id.Equals(rowID))
					{
						// The depth is parsed without comma replacement, and a value that does not
						// parse gives 0.
						double.TryParse(dataR[depthColName].ToString(), out depth);
						filterCrit = this.getSingleType(dataR);
						return depth;
					}
				}
			}
			return 0;
		}

		public string getSingleType(DataRow dr)
		{
			// Returns the rain or foul water marker only when that column alone is filled. Any
			// other combination, including StandardOZ alone, gives "".
			string std = dr["StandardOZ"].ToString(), sw = dr["StandardOZ_SW"].ToString(), rw = dr["StandardOZ_RW"].ToString();
			if ((std != string.Empty) && (sw == string.Empty) && (rw == string.Empty))
			{
				return "";
			}
			if ((std == string.Empty) && (sw != string.Empty) && (rw == string.Empty))
			{
				return this.tSW;
			}
			if ((std == string.Empty) && (sw == string.Empty) && (rw != string.Empty))
			{
				return this.tRW;
			}
			return "";
		}

		private bool hasTypeOZ(DataTable dtTemp)
		{
			foreach (DataRow dr in dtTemp.Rows)
			{
				// One row with a rain or foul water OZ is enough to make the table typed.
				if (dr["StandardOZ_SW"].ToString() != "" ||
					 dr["StandardOZ_RW"].ToString() != "")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Filters the rows by type.
		/// </summary>
		/// <param name="dtSource">The dt source.</param>
		/// <param name="typ">The typ.</param>
		/// <returns></returns>
		public DataTable filterRowsByType(DataTable dtSource, entwTypeList typ, bool isCut)
		{
			// The schema always comes from dtSoilPositions, so source rows must use column names
			// that exist there.
			DataTable newTable = this.dtSoilPositions.Clone();
			string typToUse = "";
			DataRow row;
			foreach (DataRow dr in dtSource.Rows)
			{

				// Kombi or any unlisted type leaves typToUse empty, which yields an empty table.
				if (typ == entwTypeList.Mischwasser)
				{
					typToUse = "StandardOZ";
				}
				else if (typ == entwTypeList.Regenwasser)
				{
					typToUse = "StandardOZ_RW";
				}
				else if (typ == entwTypeList.Schmutzwasser)
				{
					typToUse = "StandardOZ_SW";
				}

				if (typToUse != string.Empty)
				{
					// Rows with no OZ for the chosen type are dropped. Kept rows carry only that
					// OZ column, so the other OZ columns stay null.
					if (dr[typToUse].ToString() != string.Empty)
					{
						row = newTable.NewRow();
						row[typToUse] = dr[typToUse];
						row["Tiefe"] = dr["Tiefe"];
						// The cut columns are copied only when requested, because GetSoilOZbyLevel
						// reads DN from the filtered rows.
						if (isCut)
						{
							row["Querschnittsfuellung"] = dr["Querschnittsfuellung"];
							row["DN"] = dr["DN"];
							row["NurZulage"] = dr["NurZulage"];
						}
						newTable.Rows.Add(row);
					}
				}
			}
			return newTable;
		}

		/// <summary>
		/// </summary>
		/// <param name="lowerLevel"></param>
		/// <param name="isPipe"></param>
		/// <param name="typ"></param>
		/// <param name="DN"></param>
		/// <returns></returns>
		public string GetSoilOZbyLevel(double lowerLevel, bool isPipe, entwTypeList typ, double DN)
		{
			DataTable dtTemp;
			// Same as isPipe || optIsAushubWieHaltung.
			if (isPipe || (!isPipe && this.optIsAushubWieHaltung))
			{
				dtTemp = dtSoilPositions;
			}
			else
			{
				dtTemp = dtSoilPositionsManhole;
			}
			if (dtTemp.Rows.Count == 1)
			{
				return this.GetOZFromRow(dtTemp.Rows[0], typ);
			}
			else
			{
				if (this.hasTypeOZ(dtTemp))
				{
					dtTemp = this.filterRowsByType(dtTemp, typ, true);
				}
				double zw, DN_zw = 0;
				string ret = "";
				foreach (DataRow dr in dtTemp.Rows)
				{
					double.TryParse(dr["Tiefe"].ToString().Replace(",", "."), out zw);
					// When no filtering took place, the source table itself must have a DN column.
					double.TryParse(dr["DN"].ToString().Replace(",", "."), out DN_zw);
					ret = this.GetOZFromRow(dr, typ);
					zw += 0.001;
					// Rows without DN match on depth alone. Rows with a DN match only for the same
					// DN within 0.001 and only if their OZ is not empty. Example: rows (1.5, DN
					// 0), (3.0, DN 300), (3.0, DN 400) with level 2.0 and DN 400 give the third
					// row's OZ.
					if (DN_zw < 0.001)
					{
						if (zw > lowerLevel)
						{
							return ret;
						}
					}
					else
					{
						if ((Math.Abs(DN_zw - DN) < 0.001) && (zw > lowerLevel))//(DN_zw == DN) wil not work
						{
							if (ret != "")
							{
								return ret;
							}
						}
					}
				}
				// With no match, the OZ of the last row read is returned.
				return ret;
			}
		}

		/// <summary>
		/// </summary>
		/// <param name="layerIndex"></param>
		/// <param name="isPipe"></param>
		/// <param name="typ"></param>
		/// <returns></returns>
		public string GetSoilOZbyDepthIndex(int layerIndex, bool isPipe, entwTypeList typ, out bool isZulage)
		{
			isZulage = false;
			// -1 is the not-found value of getLayerIndex.
			if (layerIndex == -1)
			{
				return "";
			}
			string ret_fehler = "WeldeLin.GetSoilOZbyDepthIndex: Schichtindex ";
			if (isPipe)
			{
				ret_fehler = "WeldeLin.GetSoilOZbyDepthIndex: Schichtindex ";
			}
			ret_fehler = ret_fehler + " - " + typ.ToString();
			DataTable dtTemp;
			if (isPipe || (!isPipe && this.optIsAushubWieHaltung))
			{
				dtTemp = dtSoilPositions;
			}
			else
			{
				dtTemp = dtSoilPositionsManhole;
			}
			// The single-row shortcut returns without reading NurZulage, so isZulage stays false.
			if (dtTemp.Rows.Count == 1)
			{
				return this.GetOZFromRow(dtTemp.Rows[0], typ);
			}
			// An index past the end gives "". An error is logged only for the tables named DGM, or
			// SchachtAushub when the option is off.
			if (dtTemp.Rows.Count <= layerIndex)
			{
				if (dtTemp.TableName == "DGM" ||
					(dtTemp.TableName == "SchachtAushub" && !optIsAushubWieHaltung))
				{
					GARVOTOR_errorList._Instance.addError(ret_fehler + " außerhalb des Bereiches! (" + layerIndex.ToString() + ")");
				}
				return "";
			}

			if (dtTemp.Columns.Contains("NurZulage"))
			{
				bool.TryParse(dtTemp.Rows[layerIndex]["NurZulage"].ToString(), out isZulage);
			}
			return this.GetOZFromRow(dtTemp.Rows[layerIndex], typ);
		}

		public string getMainSoilOZ(entwTypeList eTyp, out double depth)
		{
			depth = 0;
			if (dtSoilPositions.Rows.Count == 0)
			{
				return "";
			}
			// Parsed without comma replacement; the first row is taken as the main excavation
			// depth.
			double.TryParse(dtSoilPositions.Rows[0]["Tiefe"].ToString(), out depth);
			return this.GetOZFromRow(dtSoilPositions.Rows[0], eTyp);
		}

		public string GetSoilOZ(int layerIndexLV, double depth, entwTypeList eTyp, weldelinObjekt kO)
		{
			// Overload that discards the isZulage result.
			bool dummy;
			return GetSoilOZ(layerIndexLV, depth, eTyp, kO, out dummy);
		}

		public string GetSoilOZ(int depthStepIndexLV, double depth, entwTypeList eTyp, weldelinObjekt kO, out bool isZulage)
		{
			isZulage = false;
			// Object-specific positions bypass the tables, and isZulage stays false.
			if (isPositionAtObjects)
			{
				return kO.getIndividualOZByDepth(isl_mengenTypen.Aushub, ref depth);
			}
			bool isPipe = true;
			double actDN;
			// Manholes compare against the largest DN of their connected pipes. Everything else is
			// cast to GarvotorHaltung and uses its Breite.
			if (kO is GarvotorSchacht)
			{
				isPipe = false;
				actDN = ((GarvotorSchacht)kO).getMaxDnConnPipe();
			}
			else
			{
				actDN = ((GarvotorHaltung)kO).Breite;
			}

			// A horizontal cut looks up by step index and ignores depth. Otherwise the depth and
			// DN lookup is used and the index is ignored.
			if (this.IsHorizontalCut)
			{
				return GetSoilOZbyDepthIndex(depthStepIndexLV, isPipe, eTyp, out isZulage);
			}
			else
			{
				return GetSoilOZbyLevel(depth, isPipe, eTyp, actDN);
			}
		}

		public string GetLayerOzByName(string name, entwTypeList typ, weldelinObjekt kO, out bool isZulage)
		{
			isZulage = false;
			foreach (DataRow dataRow in dtLayers.Rows)
			{
				// The first row whose Bez matches exactly wins; isZulage comes from that row in
				// both modes.
				if (name == dataRow["Bez"].ToString())
				{
					bool.TryParse(dataRow["NurZulage"].ToString(), out isZulage);
					if (isPositionAtObjects)
					{
						int index;
						// A PositionsIndex that does not parse becomes 0.
						int.TryParse(dataRow["PositionsIndex"].ToString(), out index);
						return kO.getIndividualOZForLayer(index);
					}
					return GetOZFromRow(dataRow, typ);
				}
			}
			return "";
		}

		public string GetOZFromRow(DataRow dr, entwTypeList typ)
		{
			string oz = "";
			// Rain and foul water fall back to StandardOZ when their own column is empty.
			// Mischwasser and Kombi read StandardOZ directly, and any other type gives "".
			if (typ == entwTypeList.Mischwasser)
			{
				return dr["StandardOZ"].ToString();
			}
			else if (typ == entwTypeList.Regenwasser)
			{
				oz = dr["StandardOZ_RW"].ToString();
				if (oz == "")
				{
					return dr["StandardOZ"].ToString();
				}
				else
				{
					return oz;
				}
			}
			else if (typ == entwTypeList.Schmutzwasser)
			{
				oz = dr["StandardOZ_SW"].ToString();
				if (oz == "")
				{
					return dr["StandardOZ"].ToString();
				}
				else
				{
					return oz;
				}
			}
			else if (typ == entwTypeList.Kombi)
			{
				return dr["StandardOZ"].ToString();
			}
			return oz;
		}

		/// <summary>
		/// Sort dataset table by column name. Ordinary sorting does not sort a dataset
		/// </summary>
		/// <param name="dtToSort">Cloned dataset table to sort</param>
		/// <param name="columnName">Column to sort by</param>
		/// <param name="sortDirection">"ASC" or "DESC"</param>
		public void sortDataSetTable(DataTable dtToSort, string columnName, string sortDirection)
		{
			try
			{
				// Setting the sort also leaves the sort on the table's DefaultView.
				DataView view = dtToSort.DefaultView;
				view.Sort = columnName + " " + sortDirection;

				DataTable dt = view.ToTable();
				int i;
				// Rows are removed from the end so the indices still to be visited stay valid.
				for (i = dtToSort.Rows.Count - 1; i > -1; i--)
				{
					dtToSort.Rows.Remove(dtToSort.Rows[i]);
				}
				string tmpString;
				DataRow dr;
				for (i = 0; i < dt.Rows.Count; i++)
				{
					dr = dtToSort.NewRow();
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						// Values are rebuilt by runtime type. Strings and DBNull are copied,
						// booleans are reparsed, and any other type goes through double.Parse of
						// its text, so such columns must hold numeric text. Blank text leaves the
						// cell at its default.
						tmpString = dt.Rows[i][j].GetType().UnderlyingSystemType.ToString();
						if (tmpString == "System.String")
						{
							dr[dt.Columns[j].ColumnName] = dt.Rows[i][j].ToString();
						}
						else if (tmpString == "System.Boolean")
						{
							dr[dt.Columns[j].ColumnName] = bool.Parse(dt.Rows[i][j].ToString());
						}
						else if (tmpString == "System.DBNull")
						{
							dr[dt.Columns[j].ColumnName] = dt.Rows[i][j];
						}
						else if (dt.Rows[i][j].ToString().Trim() != "")
						{
							dr[dt.Columns[j].ColumnName] = double.Parse(dt.Rows[i][j].ToString());
						}
					}
					dtToSort.Rows.Add(dr);
				}
			}
			catch (System.Exception ex)
			{
				// An exception stops the copy at that point and only shows its message.
				DialogResult opendialogResult = garvotorMessageBox.ShowMessage(ex.Message, "TWW", null);
			}
		}

		public void refreshAllObjecttables()
		{
			// Refreshes the cut control first, then the pipe, manhole and connector grid
			// singletons.
			refreshCutCtrl();
			braleVex.weldelinModule.Functions.userControls.pipeMainGrid._Instance.refreshDataSource();
			braleVex.weldelinModule.Functions.userControls.drainMainGrid._Instance.refreshDataSource();
			braleVex.weldelinModule.Functions.userControls.connectorMainGrid._Instance.refreshDataSource();
		}

		public GarvotorSchacht getDrainByName(string name)
		{
			// Lookup by name key; an unknown name gives null.
			if (dictManholes.ContainsKey(name))
			{
				return dictManholes[name];
			}
			return null;
		}

		/// <summary>
		/// Haltungen the by name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public GarvotorHaltung GetSewerSectionByName(string name)
		{
			if (dictPipes.ContainsKey(name))
			{
				return dictPipes[name];
			}
			return null;
		}

		/// <summary>
		/// Haltungs the vb by id.
		/// </summary>
		/// <param name="pipeID">The pipe identifier.</param>
		/// <returns></returns>
		public GarvotorHaltung GetSewerSectionById(System.Guid pipeID)
		{
			// IDs are not keys, so this scans every pipe.
			foreach (GarvotorHaltung pipe in dictPipes.Values)
			{
				if (pipe._ObjectID.Equals(pipeID))
				{
					return pipe;
				}
			}
			return null;
		}

		/// <summary>
		/// schacht or connendmanhole by id
		/// </summary>
		/// <param name="objID"></param>
		/// <returns></returns>
		public GarvotorSchacht GetManholeByID(System.Guid objID)
		{
			foreach (GarvotorSchacht manhole in dictManholes.Values)
			{
				if (manhole._ObjectID.Equals(objID))
				{
					return manhole;
				}
			}
			// A connector's ID resolves to its end manhole, and connectors without one are
			// skipped.
			foreach (GarvotorHausanschluss conn in dictConnectors.Values)
			{
				if (conn.endManhole != null)
				{
					if (conn._ObjectID.Equals(objID))
					{
						return conn.endManhole;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// VEs the by identifier.
		/// </summary>
		/// <param name="pipeID">The pipe identifier.</param>
		/// <returns></returns>
		public GarvotorHausanschluss GetConnectorByID(System.Guid pipeID)
		{
			foreach (GarvotorHausanschluss pipe in dictConnectors.Values)
			{
				if (pipe._ObjectID.Equals(pipeID))
				{
					return pipe;
				}
			}
			return null;
		}
		/// <summary>
		/// VE by name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public GarvotorHausanschluss getConnectorByName(string name)
		{

			// An empty name gives null without a lookup.
			if (name != string.Empty)
			{
				if (dictConnectors.ContainsKey(name))
				{
					return dictConnectors[name];
				}
			}
			return null;
		}

		public GarvotorHausanschluss getNextNewConnector()
		{
			GarvotorHausanschluss conN = null;
			if (dictConnectors.Count > 0)
			{
				// Copies the connector that the dictionary yields last, detaches it from its
				// parent and numbers it one past the highest number. An empty dictionary gives a
				// fresh connector numbered "1000".
				conN = dictConnectors.Values.Last().createNewCopy();
				conN.ParentConnector = null;
				conN.Nummer = getNextConnctorID().ToString();
			}
			else
			{
				conN = new GarvotorHausanschluss();
				conN.Nummer = "1000";
			}
			return conN;
		}

		public int getNextConnctorID()
		{
			int maxNr = 0, tmpNr = 0;
			foreach (GarvotorHausanschluss vE in dictConnectors.Values)
			{
				// Non-numeric numbers count as 0. Example: "1000", "1005", "A7" give 1006; no
				// connectors give 1.
				int.TryParse(vE.Nummer, out tmpNr);
				if (tmpNr > maxNr)
				{
					maxNr = tmpNr;
				}
			}

			return maxNr + 1;
		}

		/// <summary>
		/// Saves the pipe table.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		public void savePipeTable(string fileName)
		{
			DataTable dt = this.testPipeTable();
			// diff counts the rows rejected by isRowCorrect. The user confirms with tmpMsg plus
			// that count, and No aborts without writing.
			int diff = this.dtOptionsPipeList.Rows.Count - dt.Rows.Count;
			if (diff > 0)
			{
				if (garvotorMessageBox.ShowMessage(tmpMsg + diff.ToString() + ". Fortsetzen?") == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
			}
			try
			{
				// Writing the schema with the data keeps column types for reading the file back.
				dt.WriteXml(fileName, XmlWriteMode.WriteSchema);
			}
			catch (System.Exception ex)
			{
				DialogResult opendialogResult = garvotorMessageBox.ShowMessage(ex.Message, "TWW", fenreNo.IconTypes.Error);
			}

		}

		private DataTable testPipeTable()
		{
			// Only rows that pass isRowCorrect are copied into a clone of the options table.
			DataTable dtReturn = dtOptionsPipeList.Clone();
			DataRow dr;
			string colname;
			foreach (DataRow drOld in dtOptionsPipeList.Rows)
			{
				if (this.isRowCorrect(drOld))
				{
					dr = dtReturn.NewRow();
					for (int i = 0; i < dtOptionsPipeList.Columns.Count; i++)
					{
						colname = dtOptionsPipeList.Columns[i].ColumnName;
						if (dtReturn.Columns.IndexOf(colname) > -1)
						{
							dr[colname] = drOld[colname];
						}
					}
					dtReturn.Rows.Add(dr);
				}
			}
			return dtReturn;
		}

		private bool isRowCorrect(System.Data.DataRow dr)
		{
			double zw = 0;
			// All five columns must parse as doubles, without comma replacement; one failure
			// rejects the row.
			if (!(double.TryParse(dr["KreisDurchmesser"].ToString(), out zw)))
			{
				return false;
			}
			if (!(double.TryParse(dr["DN"].ToString(), out zw)))
			{
				return false;
			}
			if (!(double.TryParse(dr["BeschriftungOffsetY"].ToString(), out zw)))
			{
				return false;
			}
			if (!(double.TryParse(dr["OffsetY"].ToString(), out zw)))
			{
				return false;
			}
			if (!(double.TryParse(dr["Allgemeinntiefe"].ToString(), out zw)))
			{
				return false;
			}
			return true;

		}

		public void saveManholeParts(string filePath)
		{
			try
			{
				// Works on a copy, so removing StandardOZ for the file leaves the live table
				// unchanged.
				System.Data.DataTable dt = dtSchachtbauteile.Copy();
				dt.Columns.Remove("StandardOZ");

				dt.WriteXml(filePath, XmlWriteMode.WriteSchema);
			}
			catch (System.Exception ex)
			{
				garvotorMessageBox.ShowMessage(ex.Message, "TWW");
			}
		}
	}
	/// <summary>
	/// End Class WeldeLin
	/// </summary>
}
