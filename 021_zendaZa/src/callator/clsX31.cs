using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using sytaTec;

namespace callator
{
    /// <summary>
    /// State of the GAEB X31 export while the OZ steps write their bodies: the root body, the open
    /// body of each OZ level, the current parent and item list, and the running element IDs.
    /// </summary>
    public class clsX31
    {
        private static clsX31 instance;
        private int idCounter;

        public xmlGroup singleRoot;
        public Dictionary<int, xmlGroup> bodyContainer = new Dictionary<int, xmlGroup>();
        public xmlGroup CurrentParent;
        public xmlGroup CurrentItemList;

        public static clsX31 _Instance
        {
            get
            {
                if (instance == null)
                    instance = new clsX31();
                return instance;
            }
        }

        /// <summary>
        /// An OZ part opens a body only when it holds more than blanks or underscores.
        /// </summary>
        public static bool IsValidStep(string OZpart)
        {
            return !string.IsNullOrEmpty(OZpart) && !Regex.IsMatch(OZpart, Leistungsverzeichnis.EMPTY_STEP_REGEX);
        }

        /// <summary>
        /// Writes the exported DA11 lines as an X31 file: the positions are split into their OZ
        /// steps, each step writes its bodies and items, and every DA11 line becomes a quantity of
        /// its item. With isCTLG the catalogue IDs of billing period, cost unit and locality are
        /// named.
        /// </summary>
        public bool WriteX31(string filePath, bool isCTLG)
        {
            singleRoot = null;
            bodyContainer.Clear();
            CurrentParent = null;
            CurrentItemList = null;
            idCounter = 0;
            xmlOut._Instance.Clear();

            xmlRootNode root = new xmlRootNode("GAEB", "", "");
            xmlGroup da11 = xmlOut._Instance.addGroup("", "DA11");
            da11.level = 1;
            root.NodeList.Add(da11);
            // The root body holds the bodies of the first OZ level.
            singleRoot = xmlOut._Instance.addGroup("DA11", "Body");
            CurrentParent = singleRoot;

            OZStep rootStep = new OZStep("", "", 0) { typ = OzType.body };
            foreach (Datenart11 line in exportD11._Instance.ListD11)
            {
                string oz = line.position.oz;
                if (string.IsNullOrEmpty(oz))
                    continue;
                string[] parts = oz.Split(Leistungsverzeichnis.OZ_SEPARATOR);
                OZStep step = rootStep;
                for (int level = 0; level < parts.Length; level++)
                {
                    step = step.FindChild(parts[level], "", level);
                }
                step.typ = OzType.item;
                step.addQT_line(line.moID, line.formula, line.da11Line, null);
            }

            string ctlgAZ = isCTLG ? "AZ" : "";
            string ctlgKT = isCTLG ? "KT" : "";
            string ctlgLocality = isCTLG ? "ORT" : "";
            rootStep.WriteMe(null, 0, ctlgAZ, ctlgKT, ctlgLocality);

            List<string> lines = new List<string>();
            lines.Add("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            root.writeMe(lines);
            try
            {
                File.WriteAllLines(filePath, lines);
                return true;
            }
            catch (IOException ex)
            {
                exportD11._Instance.addError(ex.Message, filePath);
                return false;
            }
        }

        public string getID()
        {
            idCounter++;
            return "ID_" + idCounter.ToString();
        }
    }
}
