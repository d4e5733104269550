using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering.Helpers;

namespace callator
{
    public class sumObject
    {
        public string Ordnungszahl;
        public double Endsumme;
    }

    /// <summary>
    /// This Class stores the over all positions. When a single Position was calculated its sum will be added to OZ there. 
    /// As last task saves D11 sum OZ File
    /// </summary>
    public class exportD11Sum
    {
        private static exportD11Sum instance;

        /// <summary>
        /// Keyed by OZ. Each OZ appears only once, and repeated additions to it are summed.
        /// </summary>
        private Dictionary<string, sumObject> sumList = new Dictionary<string, sumObject>();
        public exportD11Sum() { }

        public static exportD11Sum _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new exportD11Sum();
                }
                return instance;
            }
        }

        public Dictionary<string, sumObject> _SumList
        {
            get { return sumList; }
            set { sumList = value; }
        }

        public void clearSumList()
        {
            sumList.Clear();
        }

        /// <summary>
        /// Add One Object to OZ List
        /// </summary>
        /// <param name="oz">OZ of object</param>
        /// <param name="objSum">Sum of OZ (km or M³)</param>
        public void addObjectToPos(string oz, double objSum)
        {
            sumObject so = null;
            // On the first call for an OZ a new entry starting at 0 is created. After that, objSum
            // is added to the existing total.
            if (!sumList.ContainsKey(oz))
            {
                so = new sumObject();
                so.Ordnungszahl = oz;
                sumList.Add(oz, so);
            }
            else
            {
                so = sumList[oz];
            }
            so.Endsumme = so.Endsumme + objSum;
        }

        /// <summary>
        /// Write old TZ to do file. Creates da11 list and write it to file. 
        /// </summary>
        /// <param name="fileName">path of da11 summary fle</param>
        /// <returns></returns>
        public bool writeResults(string fileName, string maskString)
        {
            return writeResults(fileName, maskString, "");
        }

        /// <summary>
        /// The file is overwritten, not appended to, and written in code page 1252.
        /// </summary>
        public bool writeResults(string fileName, string maskString, string projectName)
        {

            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(fileName, false, Encoding.GetEncoding(1252));
                bool bb = exportTools._Instance.writeDA00(projectName, maskString, sw);
            }
            catch (Exception excep)
            {
                DialogResult dr = MessageBox.Show("Ein Fehler ist aufgetretten! " + excep.Message);
                return false;
            }
            string res = "";

            // The mask array is loaded before testOZ runs for each entry.
            exportD11._Instance.getMaskArray();

            //create datenart 11 for all OZ objects and resolve ety mask.
            foreach (sumObject so in this.sumList.Values)
            {
                string resStr;

                // An OZ that fails testOZ gets no lines in the output. Each OZ that passes gets a
                // comment line and a sum line.
                if (exportD11._Instance.testOZ(so.Ordnungszahl, "Sonderfunktion an Schacht " + so.Ordnungszahl, out resStr))
                {
                    Datenart11 d11_1 = new Datenart11();
                    lvPosition pos = new lvPosition();
                    pos.oz = so.Ordnungszahl;
                    pos.OzOutput = resStr;
                    d11_1.position = pos;
                    d11_1.flag = Datenart11.Kennzeichen.Stern;
                    d11_1.commentText = "";

                    bool b65 = d11_1.createDA11Line(false, out res, true);

                    Datenart11 d11_2 = new Datenart11();
                    d11_2.formula = "76498";
                    d11_2.position = pos;
                    d11_2.flag = Datenart11.Kennzeichen.leer;
                    // The total is converted with the current culture, and any decimal comma is
                    // turned into a point. Example: "12,5" becomes "12.5".
                    d11_2.strValue = so.Endsumme.ToString().Replace(",", "."); ;

                    bool b64 = d11_2.createDA11Line(true, out res, true);
                }
            }
            // sw is only closed on this path. The DA11 lines themselves go through createDA11Line,
            // not through sw.
            sw.Close();
            return true;
        }

    }
}
