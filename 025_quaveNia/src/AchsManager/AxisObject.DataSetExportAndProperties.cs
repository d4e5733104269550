/*
 * Writes an axis and the records that hang off it into the tables of an equipment DataSet, and
 * shows the axis in a property grid and to a grip tool. insertAxisToDataSet adds the axis row plus
 * one linked row in each of several sibling tables, all keyed by the axis row's ID. Stations,
 * horizons and points are added by separate calls, and each returns the ID that the next one
 * needs: station ID to horizon, then horizon ID to point. getTableIDValue supplies most of those
 * IDs as the column maximum plus one. PropertyData copies the ID, name, colour and group when it
 * is built, while its length and counts read the live axis.
 */
using System;
using System.ComponentModel;
using solsaBex;
using lorlaZa;
using telsaLor;
using caldero;
using System.Data;
using torvaRel;
using System.Drawing;
using dalnoRix;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelvaNix;
using System.IO;

namespace AchsManager
{
    public sealed partial class Data
    {
		#region AxisObject

		public partial class AxisObject : garvotor_interface_drawable, ICloneable, garvotor_interface_commonnode_external_visibility, InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_grip, garvotor_interface_node_iconname, IAxisObject
		{
        #region Public Functions

        public string insertAxisToDataSet(DataSet currentEQPDataSet)
        {
            try
            {
                // The axis ID column is never assigned in this method, so whatever the table
                // supplies for the new row is the value copied into every linked row below and
                // returned.
                DataRow newAxisRow = currentEQPDataSet.Tables[TABLE_AXIS].NewRow();
                
                
				newAxisRow[COLUMN_AID_NAME] = AidName;

                // The axis number is the text before the first space of AidName, such as "12 Nord"
                // giving "12". With no space, the number is the next free axis ID: a maximum of 7
                // gives "8", and an empty table gives "0".
                int pos = AidName.IndexOf(" ");
                string id = "";
				if (pos > -1)
				{
                    id = AidName.Substring(0, pos).Trim();
                    newAxisRow[COLUMN_AID_NUMBER] = id;
				}
				else 
				{
					id = getTableIDValue(currentEQPDataSet.Tables[TABLE_AXIS], COLUMN_AID_ID).ToString();
					newAxisRow[COLUMN_AID_NUMBER] = id;
				}

                newAxisRow[COLUMN_AID_STATUS] = true.ToString();
                // Links the axis to the last row of the AXID table. If that table is empty,
                // Rows[-1] throws and the method returns "0".
                newAxisRow[COLUMN_AID_AXID] = currentEQPDataSet.Tables[TABLE_AXID].Rows[currentEQPDataSet.Tables[TABLE_AXID].Rows.Count - 1][COLUMN_AID_AXID];
                currentEQPDataSet.Tables[TABLE_AXIS].Rows.Add(newAxisRow);

                // The cross-section row uses AidName for both its name and its KZ column, and
                // leaves its three VA columns as empty strings.
                DataRow newRQSectionRow = currentEQPDataSet.Tables[TABLE_RQSEC].NewRow();
                newRQSectionRow[COLUMN_RQSEC_NAME] = AidName;
                newRQSectionRow[COLUMN_RQSEC_KZ] = AidName;
                newRQSectionRow[COLUMN_RQSEC_VABLAGE] = "";
                newRQSectionRow[COLUMN_RQSEC_VA_POS] = "";
                newRQSectionRow[COLUMN_RQSEC_VA_BMVS] = "";
                newRQSectionRow[COLUMN_AID_ID] = newAxisRow[COLUMN_AID_ID];
                currentEQPDataSet.Tables[TABLE_RQSEC].Rows.Add(newRQSectionRow);

                // The line, direction, run and PAAD rows each use the axis ID both as their link
                // to the axis and as their own ID, so all five rows share one value.
                DataRow newLineRow = currentEQPDataSet.Tables[TABLE_LINE].NewRow();
                newLineRow[COLUMN_AID_ID] = newAxisRow[COLUMN_AID_ID];
                newLineRow[COLUMN_LINE_LINEID] = newAxisRow[COLUMN_AID_ID];
                currentEQPDataSet.Tables[TABLE_LINE].Rows.Add(newLineRow);

                DataRow newDirectionRow = currentEQPDataSet.Tables[TABLE_DIR].NewRow();
                newDirectionRow[COLUMN_AID_ID] = newAxisRow[COLUMN_AID_ID];
                newDirectionRow[COLUMN_DIR_DIRID] = newAxisRow[COLUMN_AID_ID];
                currentEQPDataSet.Tables[TABLE_DIR].Rows.Add(newDirectionRow);

                DataRow newRunRow = currentEQPDataSet.Tables[TABLE_RUN].NewRow();
                newRunRow[COLUMN_AID_ID] = newAxisRow[COLUMN_AID_ID];
                newRunRow[COLUMN_RUN_RUNID] = newAxisRow[COLUMN_AID_ID];
                currentEQPDataSet.Tables[TABLE_RUN].Rows.Add(newRunRow);

                DataRow newPAADRow = currentEQPDataSet.Tables[TABLE_PAAD].NewRow();
                newPAADRow[COLUMN_AID_ID] = newAxisRow[COLUMN_AID_ID];
                newPAADRow[COLUMN_PAAID] = newAxisRow[COLUMN_AID_ID];
                currentEQPDataSet.Tables[TABLE_PAAD].Rows.Add(newPAADRow);

				return newAxisRow[COLUMN_AID_ID].ToString();
            }
            catch (Exception)
            {
                // Any failure gives "0". Rows already added before the failing step stay in their
                // tables.
                return "0";
            }
        }

        /// <summary>
        /// Adds one curve band row with no ID of its own. Radius and parameter are stored as the
        /// strings given. Exceptions are not caught, so a missing table reaches the caller.
        /// </summary>
        public void insertCurvebandItemToDataSet(DataSet currentEQPDataSet, double startstat, double endstat, string radius, string parameter, string axisID)
        {
            DataRow newBandRow = currentEQPDataSet.Tables[TABLE_AXBAND].NewRow();

            newBandRow[COLUMN_AXBAND_AXSTART_STATION] = startstat;
            newBandRow[COLUMN_AXBAND_AXEND_STATION] = endstat;
            newBandRow[COLUMN_AXBAND_AXRADIUS] = radius;
            newBandRow[COLUMN_AXBAND_AXPARAMETER] = parameter;
            newBandRow[COLUMN_AXBAND_AXID] = axisID;
            currentEQPDataSet.Tables[TABLE_AXBAND].Rows.Add(newBandRow);
        }

        /// <summary>
        /// Returns the new station's ID as a string, which insertHorizonToDataSet takes as its
        /// stationID.
        /// </summary>
        public string insertStationToDataSet(DataSet currentEQPDataSet, string stationName, string axisID)
        {            
            DataRow newStationRow = currentEQPDataSet.Tables[TABLE_STATION].NewRow();

            newStationRow[COLUMN_PLFNID_PLFNID] = getTableIDValue(currentEQPDataSet.Tables[TABLE_STATION], COLUMN_PLFNID_PLFNID).ToString();
            // double.Parse uses the current culture and throws on text that is not a number.
            // Adding 0.0001 before rounding to three decimals moves a midpoint such as 1.2345 to
            // 1.2346, so it becomes 1.235 rather than being left to Math.Round's
            // round-half-to-even default.
            newStationRow[COLUMN_PLFNID_STATION] = Math.Round(double.Parse(stationName) + 0.0001, 3);
            newStationRow[COLUMN_PAAID] = axisID;

            currentEQPDataSet.Tables[TABLE_STATION].Rows.Add(newStationRow);

            return newStationRow[COLUMN_PLFNID_PLFNID].ToString();
        }

        /// <summary>
        /// Adds a horizon row under the given station and returns its new ID, which
        /// insertPointToDataSet takes as horizonID.
        /// </summary>
        public string insertHorizonToDataSet(DataSet currentEQPDataSet, string horizonName, string stationID)
        {
            DataRow newSanningRow = currentEQPDataSet.Tables[TABLE_SANNING].NewRow();

            newSanningRow[COLUMN_SANNING_SANNING_ID] = getTableIDValue(currentEQPDataSet.Tables[TABLE_SANNING], COLUMN_SANNING_SANNING_ID).ToString();;
            newSanningRow[COLUMN_SANNING_NAME] = horizonName;
            newSanningRow[COLUMN_PLFNID_PLFNID] = stationID;
            currentEQPDataSet.Tables[TABLE_SANNING].Rows.Add(newSanningRow);

            return newSanningRow[COLUMN_SANNING_SANNING_ID].ToString();
        }

        public void insertPointToDataSet(DataSet currentEQPDataSet,
            string horizonID, string xValue, string yValue, string pointName, int pointNumber)
        {

            xValue = string.Format("{0:F4}", xValue);
            yValue = string.Format("{0:F4}", yValue);

            DataRow newPointRow = currentEQPDataSet.Tables[TABLE_KNOTEN].NewRow();

            // The point ID is the current maximum plus one. A point count of 41 rows with a
            // maximum of 41 gives 42.
            newPointRow[COLUMN_KNOTEN_KNOTENID] = getTableIDValue(currentEQPDataSet.Tables[TABLE_KNOTEN], COLUMN_KNOTEN_KNOTENID).ToString();
            newPointRow[COLUMN_KNOTEN_NUMMER] = pointNumber.ToString();
            newPointRow[COLUMN_KNOTEN_KNZ] = pointName;
            newPointRow[COLUMN_KNOTEN_OSTWERT] = xValue;
            newPointRow[COLUMN_KNOTEN_NORDWERT] = yValue;
            newPointRow[COLUMN_SANNING_SANNING_ID] = horizonID;
            currentEQPDataSet.Tables[TABLE_KNOTEN].Rows.Add(newPointRow);
        }


        /// <summary>
        /// Relabels the points of every horizon at the given station whose name matches horizonKZ.
        /// Points are split by Nummer around 4: those below 4 become the A/V side, those above 4
        /// become the H/E side, and Nummer 4 becomes F.
        /// </summary>
        public void renamePointMeaningsInHorizon(DataSet currentEQPDataSet, string stationID, string horizonKZ)
        {
            DataRow[] selectRows;
            // Single quotes are doubled before being placed in the filter, so "a'b" becomes
            // 'a''b'. A null station or name is treated as an empty string.
            DataTable pointRows = Fachkonzept._Instance.createFilteredSortedDataTable(
                currentEQPDataSet,
                TABLE_SANNING,
                COLUMN_PLFNID_PLFNID + "='" + (stationID ?? "").Replace("'", "''") + "' AND " + COLUMN_SANNING_NAME + "='" + (horizonKZ ?? "").Replace("'", "''") + "'",
                TABLE_AXIS_ID,
                "",
                null);
                
                
            // Each matching horizon row is handled on its own, using its SANNING ID to select that
            // horizon's points.
            for (int x = 0; x < pointRows.Rows.Count; x++)
            {
                // Points labelled U are left out of the renaming. The rest are ordered by point
                // ID.
                selectRows = currentEQPDataSet.Tables[TABLE_KNOTEN].Select(
                        COLUMN_SANNING_SANNING_ID + "='" + pointRows.Rows[x][COLUMN_SANNING_SANNING_ID] + "' AND Nummer<4 AND "+COLUMN_KNOTEN_KNZ+"<>'U'", TABLE_KNOTEN_KNOTENID);
                for (int count = 0; count < selectRows.Length; count++)
                {
                    // The first point by ID becomes "A", and the others count down to V1. Three
                    // points give A, V2, V1.
                    if (count == 0)
                    {
                        selectRows[count][COLUMN_KNOTEN_KNZ] = "A";
                    }
                    else
                    {
                        selectRows[count][COLUMN_KNOTEN_KNZ] = "V" + (selectRows.Length - count).ToString();
                    }

                }

                selectRows = currentEQPDataSet.Tables[TABLE_KNOTEN].Select(
                        COLUMN_SANNING_SANNING_ID + "='" + pointRows.Rows[x][COLUMN_SANNING_SANNING_ID] + "' AND Nummer>4 AND " + COLUMN_KNOTEN_KNZ + "<>'U'", TABLE_KNOTEN_KNOTENID);

                for (int count = 0; count < selectRows.Length; count++)
                {
                    // Counting runs the other way on this side, and the last point by ID becomes
                    // "E". Three points give H1, H2, E.
                    if (count == selectRows.Length - 1)
                    {
                        selectRows[count][COLUMN_KNOTEN_KNZ] = "E";
                    }
                    else
                    {
                        selectRows[count][COLUMN_KNOTEN_KNZ] = "H" + (count + 1).ToString();
                    }
                }

                // Kennung des Fusspunkt
                selectRows = currentEQPDataSet.Tables[TABLE_KNOTEN].Select(
                    COLUMN_SANNING_SANNING_ID + "='" + pointRows.Rows[x][COLUMN_SANNING_SANNING_ID] + "' AND Nummer=4", TABLE_KNOTEN_KNOTENID);
                // A horizon may have no point with Nummer 4. If several have it, only the first by
                // ID gets "F". Here U-labelled points are not excluded.
                if (selectRows.Length != 0)
                {
                    selectRows[0][COLUMN_KNOTEN_KNZ] = "F";
                }
            }
        }


        /// <summary>
        /// Gives the next ID for a table: 0 when the table is empty, otherwise the column maximum
        /// plus one, such as 42 for a maximum of 41. If Compute fails or its result cannot be
        /// unboxed as an int, the result is 1. This happens, for example, when the column is not
        /// Int32 or every value in it is null.
        /// </summary>
        public int getTableIDValue(DataTable dataTable, string idColumnName)
        {
            if (dataTable.Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                try
                {
                    return (int)dataTable.Compute("Max([" + idColumnName + "])", "") + 1;
                }
                catch
                {
                    return 1;
                }
            }
        }

        #endregion

        #region InterfaceReferenceGUID Member

        /// <summary>
        /// Returns the reference ID the object already holds, without creating or checking one.
        /// </summary>
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
		
		#endregion

        #region Property

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
			// Builds a fresh PropertyData on every call, so the grid shows the ID, name, colour
			// and group as they are at that moment. The info argument is not used.
			return graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        #endregion

        #region GripFunction

        /// <summary>
        /// Reacts only when a grip point has been selected. It makes this axis the global selected
        /// axis and refreshes the axis tree, but only if the GUI instance exists.
        /// </summary>
        public void GripFunction(graphicInteractiveGripTool.GripDataObject griptool)
        {
                if (griptool.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GripPointSelected)
                {
                    Data.instance.selectedAxisObject = this;
                    if (AMGUIFunctions._Instance != null)
                    {
                        AMGUIFunctions._Instance.CallRefreshAxisTree();
                    }
                }
        }

		#endregion
		
		#region ClassProperty
			/// <summary>
			/// Read-only view of an axis for the property grid. The attributes supply German
			/// display names and categories, and SaveChanges writes nothing back.
			/// </summary>
			[DefaultProperty("")]
			public class PropertyData : graphicInteractivePropertyDataBase
			{

				#region internal

        /// <summary>
        /// Back reference used by Laenge and the three count properties, which read the axis live
        /// rather than copying its values.
        /// </summary>
        private AxisObject _internalAxisObject;
        public string _axisID;
        public string _axisName;
        public string _axisGroup;
        public System.Drawing.Color _axisColor;
        public EQPAxisTool.EQPTAxisDef _internalAxis;

				#endregion

				#region Constructor

            /// <summary>
            /// The group name is looked up only for a non-empty group GUID. Otherwise AxisGroup
            /// stays null.
            /// </summary>
            public PropertyData(AxisObject obj)
            {
                _internalAxisObject = obj;
                this.AxisID = obj.AxisID;
                this.AxisName = obj.AxisName;
                this.AxisColor = obj.AxisColor;
                if (obj.AxisGroupGUID != Guid.Empty)
                {
                    this.AxisGroup = Data._Instance.GetAxisGroupByGuid(obj.AxisGroupGUID).GroupName;
                }
            }

        #endregion

				#region public properties

        /// <summary>
        /// Die Achs-ID.
        /// </summary>
        [DisplayName("AchsID"), Category("Achseigenschaften"), ReadOnly(true), Description("Die ID der aktuellen Achse")]

        public string AxisID
        {
            get
            {
                return _axisID;
            }
            set
            {
                _axisID = value;
            }
        }

        /// <summary>
        /// Die Achs-Bezeichnung.
        /// </summary>
        [DisplayName("Achsname"), Category("Achseigenschaften"), ReadOnly(true), Description("Der Name der aktuellen Achse")]
        public string AxisName
        {
            get
            {
                return _axisName;
            }
            set
            {
                _axisName = value;
            }
        }

        [DisplayName("Achsgruppe"), Category("Achseigenschaften"), ReadOnly(true), Description("Der Name der aktuellen Achsgruppe")]
        public string AxisGroup
        {
            get
            {
                return _axisGroup;
            }
            set
            {
                _axisGroup = value;
            }
        }

        /// <summary>
        /// Die Achs-Farbe.
        /// </summary>
        [DisplayName("Achsfarbe"), Category("Achseigenschaften"), ReadOnly(true), Description("Die Farbe der Achse")]

        public System.Drawing.Color AxisColor
        {
            get
            {
                return _axisColor;
            }
            set
            {
                _axisColor = value;
            }
        }

        /// <summary>
        /// Die Gesamtlänge der Achse.
        /// </summary>
        [ReadOnly(true), Description("Die Länge der aktuellen Achse"), DisplayName("Länge"), Category("Achseigenschaften")]

        public string Laenge
        {
            get
            {
                // Shows "-" when the axis has no stations. Otherwise it shows the last station
                // value, written with the current culture's number format.
                if (_internalAxisObject._axisStations.Count > 0)
                {
                    double stationValue = 0;
                    _internalAxisObject.getLastAxisStationValue(out stationValue);
                    return stationValue.ToString();
                }
                else
                {
                    return "-";
                }
            }
        }

        /// <summary>
        /// Anzahl Profilkörper der Achse.
        /// </summary>
        [Description("Anzahl Profilkörper der Achse"), Category("Achseigenschaften"), DisplayName("Profilkörper"), ReadOnly(true)]

        public int RQCount
        {
            get
            {
                // Counts are read from the axis's lists each time the grid asks for them, so they
                // follow later changes to the axis.
                return _internalAxisObject.axisRQs.Count;
            }
        }

        /// <summary>
        /// Anzahl Gradienten der Achse.
        /// </summary>
        [ReadOnly(true), Description("Anzahl Gradienten der Achse"), DisplayName("Gradienten"), Category("Achseigenschaften")]

        public int GradientCount
        {
            get
            {
                return _internalAxisObject.axisGradients.Count;
            }
        }
        
        /// <summary>
        /// Anzahl Spurbreiten der Achse.
        /// </summary>
        [DisplayName("Spurbreiten"), Category("Achseigenschaften"), ReadOnly(true), Description("Anzahl Spurbreiten der Achse")]

        public int TrackWidthCount
        {
            get
            {
                return _internalAxisObject.axisTrackWidths.Count;
            }
        }
				#endregion

				#region Settings
			/// <summary>
			/// Left empty because every property is read-only or computed, so there is nothing to
			/// write back to the axis.
			/// </summary>
			public override void SaveChanges()
			{
				// nothing, data is read only
			}
			#endregion
			}
			#endregion

    }

		#endregion
    }
}
