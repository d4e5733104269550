/*
 * Converts the pipe objects of every sewer in WeldeLin.Get().dictPipes to and from one DataTable.
 * getDataTable writes one row per object through createRowFromObj, keyed by the sewer's Nummer in
 * KID. addPipeObjects reads the rows back for each sewer through addPipeObj and then sorts each
 * list. Branch columns are written and read only for Abzweig rows.
 */
using System.Data;

namespace WeldeLin
{
    public sealed class PipeObjTools
    {
        static PipeObjTools instance = null;

        PipeObjTools()
        {
        }

        /// <summary>
        /// Creates the single instance on first access and returns that same one afterwards.
        /// </summary>
        public static PipeObjTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PipeObjTools();
                }
                return instance;
            }
        }

        public DataTable getDataTable()
        {
            DataTable dT = new DataTable("PipeObjectTable");
            DataColumn dCN = dT.Columns.Add("KID", typeof(string));
            DataColumn dCLC = dT.Columns.Add("isLinkConn", typeof(bool));
            DataColumn dCL = dT.Columns.Add("Länge", typeof(double));
            DataColumn dCPT = dT.Columns.Add("PipeTyp", typeof(string));
            DataColumn dCSI = dT.Columns.Add("SortIndex", typeof(int));
            DataColumn dCL2 = dT.Columns.Add("isLeft", typeof(bool));
            DataColumn dCR = dT.Columns.Add("isRect", typeof(bool));
            DataColumn dCOE= dT.Columns.Add("Offset", typeof(double));
            DataColumn dCC = dT.Columns.Add("concrE", typeof(string));
            DataColumn dCIL = dT.Columns.Add("isLocated", typeof(bool));
            DataColumn dcID = dT.Columns.Add("GUID", typeof(System.Guid));
            DataColumn dcSt = dT.Columns.Add("Station", typeof(double));

            dT.TableName = "PipeObjectTable";
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                foreach (PipeObject pO in h.PipeObjList.PipeList)
                {
                    // Branches not marked as located are left out of the table.
                    if (pO is PipeBranch)
                    {
                        if (!((PipeBranch)pO).IsLocated)   
                            continue;
                    }
                    createRowFromObj(dT, pO, h.Nummer);
                }
            }
            return dT;
        }

        /// <summary>
        /// For Abzweig the object is cast to PipeBranch and its side, shape, offset, connector
        /// number, located flag, GUID and station are added; concrE stays empty when there is no
        /// connector.
        /// </summary>
        public void createRowFromObj(DataTable dT, PipeObject pO, string Nummer, bool isConnector=false)
        {
            DataRow dr = dT.NewRow();
            dr["KID"] = Nummer;
            dr["isLinkConn"] = isConnector;
            dr["Länge"] = pO.Length;
            dr["SortIndex"] = pO.SortIndex;
            PipeTypes pT = pO.getPipeType();
            dr["PipeTyp"] = pT.ToString();
            if (pT == PipeTypes.Abzweig)
            {
                dr["isLeft"] = ((PipeBranch)pO).IsLeft;
                dr["isRect"] = ((PipeBranch)pO).IsRectAngle;
                dr["Offset"] = ((PipeBranch)pO).OffsetE;
                if (((PipeBranch)pO).conn != null)
                    dr["concrE"] = ((PipeBranch)pO).conn.Nummer;
                dr["isLocated"] = ((PipeBranch)pO).IsLocated;
                dr["GUID"] = ((PipeBranch)pO).myID;
                dr["Station"] = ((PipeBranch)pO).station;
            }

            dT.Rows.Add(dr);
        }			

        public void addPipeObjects(DataTable dT)
		{
			foreach(GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
			{
				// The filter doubles single quotes so the number stays inside the literal, and a
				// null number is matched as an empty string. Rows whose KID matches no sewer are
				// never read.
				foreach(DataRow dr in dT.Select("KID='" + (h.Nummer ?? "").Replace("'", "''") + "'"))
				{
					addPipeObj(h, dr);
				}
				// Rows are appended in table order, so the list is sorted afterwards.
				h.PipeObjList.PipeList.Sort();
			}
		}

        /// <summary>
        /// A row whose length does not parse is skipped silently, while the other fields use Parse
        /// and throw on bad content; isLinkConn is not read back.
        /// </summary>
        void addPipeObj(GarvotorHaltung h, DataRow dr)
        {
            double pl = 0;
            bool b;

            if (double.TryParse(dr["Länge"].ToString(), out pl))
            {
                string pT = dr["PipeTyp"].ToString();
                if (pT != PipeTypes.Abzweig.ToString())
                {
                    PipeObject pO = new PipeObject(pl, pT);
                    pO.SortIndex = int.Parse(dr["SortIndex"].ToString());
                    h.PipeObjList.PipeList.Add(pO);
                }
                else
                {
                    b = bool.Parse(dr["isRect"].ToString());
                    PipeBranch pB = new PipeBranch(pl,b);
                    pB.SortIndex = int.Parse(dr["SortIndex"].ToString());
                    pB.IsLeft = bool.Parse(dr["isLeft"].ToString());
                    pB.OffsetE = double.Parse(dr["Offset"].ToString());
                    pB.conn = WeldeLin.Get().getConnectorByName(dr["concrE"].ToString());
                    pB.IsLocated = bool.Parse(dr["isLocated"].ToString());
                    pB.myID =  System.Guid.Parse(dr["GUID"].ToString());
                    pB.station = double.Parse(dr["Station"].ToString());
                    h.PipeObjList.PipeList.Add(pB);
                }
            }
        }
    }

    /// <summary>
    /// Holds a connector together with two branch flags and has no logic of its own.
    /// </summary>
    public class ConnectorStatusBuffer
    {
        public GarvotorHausanschluss linkConn;
        public bool hasBranch;
        public bool isBranchLocated;
        public ConnectorStatusBuffer()
        {
        }
    }
}
