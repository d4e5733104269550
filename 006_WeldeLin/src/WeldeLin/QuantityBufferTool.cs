/*
 * Keeps the quantity buffers of pipes in one process-wide DataTable so they can be saved with a
 * DataSet and given back to pipes on load. On save, FillDataTable rewrites one pipe's rows and
 * AddToDataSet then adds a copy of the table. On load, GetDataFromTable turns a loaded table into
 * lists keyed by integer object ID, and ReadQuantities gives each pipe its list. Both directions
 * build the key with TC_ID_Mapping.GetIntFromGuid. Next to these are data classes for finalization
 * station ranges, pipe strands, pipe crossings and picked points, with a height check that can
 * prompt the user.
 */
using fennoNor;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public static class QuantityBufferTool
    {
        /// <summary>
        /// One shared table for the whole process; FillDataTable replaces the rows of the pipe it
        /// is given, and rows of IDs no pipe has in the current save stay.
        /// </summary>
        static DataTable? dT = null;
        /// <summary>
        /// Builds the table only on the first call, so later calls keep the rows already there. The
        /// column names must match the ones read in GetDataFromTable and written in FillDataTable.
        /// </summary>
        public static void iniTable()
        {
            if (dT == null)
            {
                dT = new DataTable("GARVOTOR-QuaType");
                dT.Columns.Add("ObjID", typeof(int));
                dT.Columns.Add("OZ", typeof(string));
                dT.Columns.Add("ChgType", typeof(string));
                dT.Columns.Add("Text", typeof(string));
                dT.Columns.Add("Formula", typeof(string));
                dT.Columns.Add("IsCancelled", typeof(bool));
            }
        }

        /// <summary>
        /// The HashSet holds the whole row tuple, so two identical rows for one ObjID give a single
        /// buffer. An ObjID that is not an int throws on the cast, and an IsCancelled text other
        /// than true or false throws FormatException from bool.Parse.
        /// </summary>
        public static Dictionary<int, List<QuantityBuffer>> GetDataFromTable(DataTable dTLoad)
        {
            HashSet<(int, string, string, string, string, bool)>? set = new HashSet<(int, string, string, string, string, bool)>();

            foreach (DataRow dr in dTLoad.Rows)
            {
                int ObjID = (int)dr["ObjID"];
                string OZ = dr["OZ"].ToString()!;
                string ChgType = dr["ChgType"].ToString()!;
                string text = dr["Text"].ToString()!;
                string formula = dr["Formula"].ToString()!;
                bool cancelled = bool.Parse(dr["IsCancelled"].ToString()!);

                set.Add((ObjID, OZ, ChgType, text, formula, cancelled));
            }

            // Each group holds one ObjID, so every key reaches dic.Add only once and the call
            // cannot throw for a duplicate key.
            var grouped = set.GroupBy(x => x.Item1);

            Dictionary<int, List<QuantityBuffer>>? dic = new Dictionary<int, List<QuantityBuffer>>();

            foreach (var g in grouped)
            {
                List<QuantityBuffer>? qTL = new List<QuantityBuffer>();
                List<(int ObjID, string OZ, string ChgType, string text, string formula, bool isCancelled)>? l = g.ToList();
                (int ObjID, string OZ, string ChgType, string text, string formula, bool isCancelled) v = l[0];
                int iKey = v.ObjID;

                foreach (var t in l)
                {
                    QuantityBuffer qT = new QuantityBuffer()
                    {
                        OZ = t.OZ,
                        QtType = t.ChgType,
                        Description = t.text,
                        Formula = t.formula,
                        IsCancelled = t.isCancelled
                    };
                    qTL.Add(qT);
                }
                dic.Add(iKey, qTL);
            }

            return dic;
        }

        public static void AddToDataSet(System.Data.DataSet dsSave)
        {
            if (dT != null)
            {
                // Adds a copy because a DataTable can belong to only one DataSet, and the shared
                // table must stay free for the next save. If no pipe was filled yet, dT is null
                // and nothing is added.
                dsSave.Tables.Add(dT.Copy());
            }
        }

        /// <summary>
        /// A null dictionary, or a pipe whose key has no entry, leaves the pipe unchanged. Buffers
        /// are appended, so calling this twice for one pipe adds its list twice.
        /// </summary>
        public static void ReadQuantities(Dictionary<int, List<QuantityBuffer>>? quantities, GarvotorHaltung pipe)
        {
            if (quantities == null)
            {
                return;
            }

            int iKey = TC_ID_Mapping.GetIntFromGuid(pipe._ObjectID);
            if (!quantities.TryGetValue(iKey, out List<QuantityBuffer>? qTL))
            {
                return;
            }

            if (qTL != null)
            {
                foreach (QuantityBuffer? qt in qTL)
                {
                    pipe.AddQuantityBuffer(qt);
                }
            }
        }

        public static void FillDataTable(GarvotorHaltung pipe)
        {
            iniTable();
            // Rows written earlier for this pipe are replaced by its current quantities.
            foreach (DataRow oldRow in dT!.Select("ObjID = " + TC_ID_Mapping.GetIntFromGuid(pipe._ObjectID)))
            {
                dT.Rows.Remove(oldRow);
            }
            List<QuantityBuffer>? qTL = pipe.GetOldQuantitys ();
            // The old rows are already removed at this point, so a null or empty list leaves the
            // pipe with no rows at all.
            if (qTL == null)
            {
                return;
            }

            foreach (QuantityBuffer? qt in qTL)
            {
                DataRow dr = dT!.NewRow();
                dr["ObjID"] = TC_ID_Mapping.GetIntFromGuid(pipe._ObjectID);
                dr["OZ"] = qt.OZ;
                dr["ChgType"] = qt.QtType;
                dr["Text"] = qt.Description;
                dr["Formula"] = qt.Formula;
                dr["IsCancelled"] = qt.IsCancelled;
                dT.Rows.Add(dr);
            }
        }
    }

    public class GARVOTOR_Finalization
    {
        public double fromStat = 0.0D;
        public double toStat = 0.0D;
        public DateTime fromDate = System.DateTime.Now;
        public DateTime toDate = System.DateTime.Now;

        public GARVOTOR_Finalization()
        {
        }

        public override string ToString()
        {
            return "[" + fennoNor.garvotorFormat.format(fromStat, 2) + "|" + fennoNor.garvotorFormat.format(toStat, 2);
        }

        /// <summary>
        /// Virtual so that a copy of a subclass keeps its type. CopyData sets only the four base
        /// fields, so each subclass has to copy its own fields as well.
        /// </summary>
        public virtual GARVOTOR_Finalization CreateCopy()
        {
            GARVOTOR_Finalization copy = new GARVOTOR_Finalization();
            this.CopyData(copy);
            return copy;
        }

        public void CopyData(GARVOTOR_Finalization newFin)
        {
            newFin.fromStat = this.fromStat;
            newFin.toStat = this.toStat;
            newFin.fromDate = this.fromDate;
            newFin.toDate = this.toDate;
        }
    }

    public class GARVOTOR_FinalizationReal : GARVOTOR_Finalization
    {
        private string azid = "";
        public GARVOTOR_FinalizationReal()
        {
        }
        public string Azid
        {
            get
            {
                return azid;
            }
            set
            {
                azid = value;
            }
        }

        public override string ToString()
        {
            string resString = "fin= " + fennoNor.garvotorFormat.format(this.fromStat, 2) + "|" + fennoNor.garvotorFormat.format(this.toStat, 2);
            if (this.azid == "")
            {
                return resString;
            }
            return resString + " (" + this.azid;
        }

        /// <summary>
        /// The raw station span: fromStat 10.0 and toStat 35.5 give 25.5.
        /// </summary>
        public double GetDefinitionLength()
        {
            return this.toStat - this.fromStat;
        }

        /// <summary>
        /// The span minus the pipe's start zone for the given length type: 10.0 to 35.5 with a
        /// start zone of 1.5 gives 24.0.
        /// </summary>
        public double GetCalcLength(GarvotorHaltung pipe, ObjektLength lengthType)
        {
            double startZone = pipe.GetStartLeitungszone(lengthType);
            return this.toStat - this.fromStat - startZone;
        }

        public override GARVOTOR_Finalization CreateCopy()
        {
            GARVOTOR_FinalizationReal copy = new GARVOTOR_FinalizationReal();
            this.CopyData(copy);
            // CopyData cannot reach azid, so it is set here.
            copy.azid = this.azid;
            return copy;
        }
    }

    public class WeldeLinstrang
    {
        public bool isAgainstConstrDirection = false;
        public bool isStartStrang = true;

        public List<GarvotorHaltung> haltungsliste = new List<GarvotorHaltung>();

        /// <summary>
        /// The argument becomes isStartStrang, so the field default of true holds only until the
        /// constructor sets it.
        /// </summary>
        public WeldeLinstrang(bool isNew)
        {
            this.isStartStrang = isNew;
        }

        /// <summary>
        /// Both manholes take the strand's cutID before the pipe is added. A pipe added to another
        /// strand later has its manholes overwritten with that strand's ID.
        /// </summary>
        public void addPipe(GarvotorHaltung h, string cutID)
        {
            h.Manhole1.cutID = cutID;
            h.Manhole2.cutID = cutID;
            haltungsliste.Add(h);
        }

        public override string ToString()
        {
            if (haltungsliste.Count > 0)
            {
                return haltungsliste[0].Nummer;
            }
            return base.ToString();
        }

        /// <summary>
        /// Compares by GarvotorHaltung.Equals in a linear scan, so the result depends on how that
        /// type defines equality.
        /// </summary>
        public bool isPipeInStrang(GarvotorHaltung pipeToTest)
        {
            foreach (GarvotorHaltung currPipe in haltungsliste)
            {
                if (pipeToTest.Equals(currPipe))
                {
                    return true;
                }
            }
            return false;
        }
    }
    public class pipeCrossing
    {
        public GarvotorHaltung? otherPipe = null;
        public double Station = double.NaN;
        public double centerHeight = double.NaN;

        public pipeCrossing(GarvotorHaltung crossingPipe, double station, double centerheight)
        {
            Station = station;
            otherPipe = crossingPipe;
            centerHeight = centerheight;
        }
    }
    public class pickPoint : GeometrieManager.GeoPoint3D
    {
        public bool hasZcoord;

        /// <summary>
        /// When ask3D is false, hasZcoord stays false whatever z is, and no prompt is shown.
        /// </summary>
        public pickPoint(double x, double y, double z, bool ask3D)
        {
            X = x;
            Y = y;
            Z = z;
            if (ask3D)
                hasZcoord = is3D(z);
        }


        /// <summary>
        /// Any height above 0.0001 counts as 3D without asking. Otherwise the AllowNegativeHeight
        /// option decides. With the option at 0, the method shows an error and returns false, both
        /// for z = 0 and for z = -0.5. With any other option value, a height within 0.0001 of zero
        /// asks the user and returns false only on No. A nonzero negative height such as -0.5
        /// returns true without asking.
        /// </summary>
        static public bool is3D(double z)
        {
            if (z > 0.0001)
            {
                return true;
            }

            int allowNegativeHeights = (int)WeldeLin.Get().ModuleOptions.AllowNegativeHeight;
            if (allowNegativeHeights == 0) // nothing allowed
            {
                garvotorMessageBox.ShowMessage("This point has no height above 0!" + Environment.NewLine + "Height is missing or lower than 0", "Error", new[] { DialogResult.OK }, IconTypes.Error);
                return false;
            }
            else
            {
                if (Math.Abs(z) < 0.0001) // 0mm
                {
                    if (DialogResult.No == garvotorMessageBox.ShowMessage("This point is on the same level as the relativeHeight.", "Question", new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
