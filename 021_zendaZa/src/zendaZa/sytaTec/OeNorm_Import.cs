/*
 * Imports a bill of quantities XML file into the static lvList as a flat sequence of PositionStufe
 * entries, each keyed by a dotted OZ string. ReadONLV loads the file, adopts its default
 * namespace, selects the list-type element and walks the group levels (hg, og, lg, ulg) down to
 * positions and follow-up positions. Each level appends its element's first attribute to the
 * parent OZ. Group levels produce entries that hold only a header text, while positions also carry
 * short text, long text, unit and quantity. CreateOzMaskFromDocument must run after ReadONLV,
 * because it derives the OZ mask from the longest OZ collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using sytaTec;
using fennoNor;

using static sytaTec.Leistungsverzeichnis;
using System.Windows.Forms;

namespace zendaZa.sytaTec
{
    public static class OeNorm_Import
    {
        #region GAEB ONXML Reader DA 85/86
        /// <summary>
        /// Element names are looked up in two ways: through GetChild, which qualifies them with the
        /// current nameSpace, or by comparing Name.LocalName, which ignores the namespace.
        /// </summary>
        const string LV_TYPE_IDENTIFIER1 = "ausschreibungs-lv";
        const string LV_TYPE_IDENTIFIER2 = "angebots-lv";
        const string LV_TYPE_IDENTIFIER3 = "vertrags-lv";

        const string HG_STUCTURE_IDENTIFIER = "gliederung-hg";
        const string OG_STUCTURE_IDENTIFIER = "gliederung-og";
        const string LG_STUCTURE_IDENTIFIER = "gliederung-lg";

        //List Identifier
        const string HG_LIST_IDENTIFIER = "hg-liste";
        const string OG_LIST_IDENTIFIER = "og-liste";
        const string LG_LIST_IDENTIFIER = "lg-liste";
        const string ULG_LIST_IDENTIFIER = "ulg-liste";

        //Propertie Identifier
        const string HG_PROP_IDENTIFIER = "hg-eigenschaften";
        const string OG_PROP_IDENTIFIER = "og-eigenschaften";
        const string LG_PROP_IDENTIFIER = "lg-eigenschaften";
        const string ULG_PROP_IDENTIFIER = "ulg-eigenschaften";

        //Element Identifier
        const string HG_IDENTIFIER = "hg";
        const string OG_IDENTIFIER = "og";
        const string LG_IDENTIFIER = "lg";
        const string ULG_IDENTIFIER = "ulg";
        const string HEADER_IDENTIFIER = "ueberschrift";
        const string ITEMS_IDENTIFIER = "positionen";

        //unsplitted item identifier
        const string UNSPLITTED_ITEM_IDENTIFIER = "ungeteilteposition";

        //follwing item identifier
        const string SUBITEM_IDENTIFIER = "folgeposition";
        const string SUBITEM_NR = "ftnr";
        const string MULTIUSING_NR = "mfv";

        const string SHORT_IDENTIFIER = "stichwort";
        const string LONG_IDENTIFIER = "langtext";

        //Einheit
        const string UNIT_IDENTIFIER = "einheit";
        const string QT_IDENTIFIER = "lvmenge";

        /// <summary>
        /// Rebuilt on every call to CreateOzMaskFromDocument, which also returns it.
        /// </summary>
        static global::sytaTec.Leistungsverzeichnis.GAEBOZMask ozMask;
        /// <summary>
        /// Only an initial value; ReadONLV replaces it with the loaded document's default namespace
        /// before any GetChild lookup.
        /// </summary>
        static XNamespace nameSpace = "http://www.gaeb.de/GAEB_DA_XML/200407";

        /// <summary>
        /// Shared result of the whole import. ReadONLV clears it, the Add/Create helpers append to
        /// it in document order, and CreateOzMaskFromDocument reads it.
        /// </summary>
        public static List<PositionStufe> lvList = new List<PositionStufe>();

        private static XElement GetChild(XElement parent, string childName)
        {
            if (parent is null) return null;
            return parent.Element(nameSpace + childName);
        }

        
        /// <summary>
        /// Builds the OZ for one group element from its first attribute and records a step with the
        /// header text of the named property child. First() throws if the element has no
        /// attributes. A missing property child gives an empty text.
        /// </summary>
        private static string ProcessGroupItem(XElement parentItem,  string propIdent, string oz_Parent)
        {
            var ozStep = CreateOZStep(oz_Parent, parentItem.Attributes().First().Value.ToString());
            var text = GetHeaderText(GetChild(parentItem, propIdent));
            AddStep(ozStep, text);
            return ozStep;
        }

        /// <summary>
        /// Tries the three list-type children in a fixed order. When one is found, BoQ is set, a
        /// message box is shown and true is returned. False is returned only when none of the three
        /// exist.
        /// </summary>
        private static bool TryGetBillOfQuantityType(XElement lvdaten, out XElement BoQ)
        {
            BoQ = GetChild(lvdaten, LV_TYPE_IDENTIFIER1);
            if (BoQ == null)
            {
                BoQ = GetChild(lvdaten, LV_TYPE_IDENTIFIER2);
                if (BoQ != null)
                {
                    var res5 = garvotorMessageBox.ShowMessage("OG-Format nicht von GARVOTOR untersützt!", "Fehler XML_LV Import", null);
                    return true;
                }
                else
                {
                    BoQ = GetChild(lvdaten, LV_TYPE_IDENTIFIER3);
                    if (BoQ != null)
                    {
                        var res5 = garvotorMessageBox.ShowMessage("LG-Format nicht von GARVOTOR untersützt!", "Fehler XML_LV Import", null);
                        return true;
                    }
                    else
                        return false;
                }
            }
            else
            {
                var res5 = garvotorMessageBox.ShowMessage("HG-Format nicht von GARVOTOR untersützt!", "Fehler XML_LV Import", null);
                return true;
            }
        }

        /// <summary>
        /// reads onlv file and collects its steps and positions
        /// </summary>
        public static bool ReadONLV(string filePath, Leistungsverzeichnis lvImport)
        {
            // Clearing first means leftovers from an earlier import never mix with this one, even
            // when the method returns false below.
            lvList.Clear();
            XElement lvBereich = null;
            
            // Only the empty string is rejected here. A null path makes XElement.Load throw, and
            // the catch below handles that.
            if (filePath == "")
                return false;

            try
            {
                lvBereich = XElement.Load(filePath);
            }
            catch (Exception e)
            {
                garvotorMessageBox.ShowMessage(e.Message, "Error", null);
                return false;
            }

            string defaultOZPart = "";
            // Must happen before TryGetBillOfQuantityType, because every GetChild call qualifies
            // names with this namespace. Without it, lookups fail for files using another
            // namespace.
            nameSpace = lvBereich.GetDefaultNamespace();
            if (!TryGetBillOfQuantityType(lvBereich, out XElement billOfQuantity))
            {
                garvotorMessageBox.ShowMessage("unbekanntes onlv Format!", "FEHLER", null);
                return false;
            }

            // Only one structure kind is processed, checked in the order hg, og, lg. The method
            // still returns true when none of them is present.
            XElement hgStructure = GetChild(billOfQuantity, HG_STUCTURE_IDENTIFIER);
            if (hgStructure != null)
            {
                XElement hgList = GetChild(hgStructure, HG_LIST_IDENTIFIER);
                if (hgList != null)
                {
                    foreach (XElement item in hgList.Elements())
                    {
                        // Non-hg children are skipped. Each hg element's OZ (e.g. attribute "01")
                        // becomes the prefix for its og children, so og "02" below it yields
                        // "01.02".
                        if (item.Name.LocalName == HG_IDENTIFIER)
                        {
                            defaultOZPart = ProcessGroupItem(item, HG_PROP_IDENTIFIER, "");
                            ProcessUpperGroupList(GetChild(item, OG_LIST_IDENTIFIER), defaultOZPart, lvImport);
                        }
                    }
                }
            }
            else
            {
                XElement ogStructure = GetChild(billOfQuantity, OG_STUCTURE_IDENTIFIER);
                if (ogStructure != null)
                {
                    // Without an hg level the og OZs start from an empty prefix, so og "02" stays
                    // "02".
                    ProcessUpperGroupList(GetChild(ogStructure, OG_LIST_IDENTIFIER), "", lvImport);
                }
                else
                {
                    XElement lgStructure = GetChild(billOfQuantity, LG_STUCTURE_IDENTIFIER);
                    if (lgStructure != null)
                    {
                        // defaultOZPart is still empty on this path, so lg OZs start without a
                        // prefix.
                        ProcessLowerGroupList(GetChild(lgStructure, LG_LIST_IDENTIFIER), defaultOZPart, lvImport);
                    }
                }
            }
          
            return true;
        }

        private static void ProcessUpperGroupList(XElement ogList, string oz_Parent, Leistungsverzeichnis lvImport)
        {
            if (ogList is null) return;
            // Every child is treated as a group element, without a name check, unlike the hg and
            // lg loops.
            foreach (XElement item in ogList.Elements())
            {
                string ozStep = ProcessGroupItem(item,  OG_PROP_IDENTIFIER, oz_Parent);
                ProcessLowerGroupList(GetChild(item, LG_LIST_IDENTIFIER), ozStep, lvImport);
            }
        }

        private static void ProcessLowerGroupList(XElement lgList, string OZ_Part, Leistungsverzeichnis lvImport)
        {
            if (lgList is null) return;
            foreach (XElement item in lgList.Elements())
            {
                if (item.Name.LocalName == LG_IDENTIFIER)
                {
                    CreateRemark(OZ_Part, item, lvImport);
                }
            }
        }

        /// <summary>
        /// Returns the ueberschrift child's text, or an empty string when the property element or
        /// its header is missing.
        /// </summary>
        private static string GetHeaderText(XElement propertyElement)
        {
            if (propertyElement == null) return "";
            var header = GetChild(propertyElement, HEADER_IDENTIFIER);
            if(header != null)
                return header.Value.ToString();
            return "";
        }

        private static void AddStep(string stepOZ, string text)
        {
            PositionStufe step = new PositionStufe();
            step.ValueOZ = stepOZ;
            step.Kurztext = text;
            lvList.Add(step);
        }

        /// <summary>
        /// Joins with a dot only when a parent exists: ("01", "3") gives "01.3", while ("", "3")
        /// gives "3".
        /// </summary>
        private static string CreateOZStep(string oz_Parent, string currentOZPart)
        {
            string newOzPart = "";
            if (oz_Parent != string.Empty)
                newOzPart = $"{oz_Parent}.{currentOZPart}";
            else
                newOzPart = $"{currentOZPart}";
            return newOzPart;
        }

     
        //Bemerkung des Gewerkes
        private static void CreateRemark(string oz_Parent, XElement lgItem, Leistungsverzeichnis lvImport)
        {
            // Uses the lg element's first attribute as its OZ part. First() throws if the element
            // has no attributes.
            var attribute = lgItem.Attributes().First();
            string stepOZ = CreateOZStep(oz_Parent, attribute.Value.ToString());

            foreach (XElement item in lgItem.Elements())
            {
                // Every ueberschrift under lg-eigenschaften adds its own step with the same OZ, so
                // several headers produce several entries.
                if (item.Name.LocalName == LG_PROP_IDENTIFIER)
                {
                    foreach (XElement header in item.Elements())
                    {
                        if (header.Name.LocalName == HEADER_IDENTIFIER)
                        {
                            switch (header.Name.LocalName)
                            {
                                default:
                                    AddStep(stepOZ, header.Value);
                                    break;
                            }
                        }
                    }
                }
                if (item.Name.LocalName == ULG_LIST_IDENTIFIER)
                {
                    CreateRemarkSubItems(stepOZ, item, lvImport);
                }
            }
           
        }

        /// <summary>
        /// Only ulg children reach CreatePositions. Each receives the lg OZ as its parent prefix.
        /// </summary>
        private static void CreateRemarkSubItems(string OZ, XElement ulgListe, Leistungsverzeichnis lvImport)
        {
            foreach (XElement item in ulgListe.Elements())
            {
                if (item.Name.LocalName == ULG_IDENTIFIER)
                {
                    switch (item.Name.LocalName)
                    {
                        default:
                            CreatePositions(OZ, item, lvImport);
                            break;
                    }
                }
            }
        }

        private static void CreatePositions(string OZ,  XElement ulgItem, Leistungsverzeichnis lvImport)
        {
            var attribute = ulgItem.Attributes().First();
            // Appends with a literal dot rather than CreateOZStep, so an empty incoming OZ would
            // produce a leading dot.
            OZ = OZ + "." + attribute.Value.ToString();

            //add ebene-uelberschrift
            string UB = "";
            UB = GetHeaderText(GetChild(ulgItem, ULG_PROP_IDENTIFIER));
            // The ulg level always gets a step, with an empty text when ulg-eigenschaften or its
            // header is missing.
            AddStep(OZ, UB);

            foreach (var item in ulgItem.Elements())
            {
                if (item.Name.LocalName == ULG_IDENTIFIER)
                {
                    switch (item.Name.LocalName)
                    {
                        default:
                            // For a nested ulg child whose first element is an ueberschrift, the
                            // outer ulg's OZ and header are added again. First() throws if that
                            // child has no elements.
                            if (item.Elements().First().Name.LocalName == HEADER_IDENTIFIER)
                            {
                                AddStep(OZ, UB);
                            }
                            break;
                    }
                }
                //positionen der Bemerkung
                else if (item.Name.LocalName == ITEMS_IDENTIFIER)
                {
                    // The positionen element is passed whole; CreatePosition walks its children.
                    CreatePosition(OZ, item, lvImport);
                }
            }
        }

        /// <summary>
        /// The ftnr attribute must be present, or Value throws on null. An empty or missing mfv
        /// means a plain follow-up position; otherwise the mfv part is added after a dot and the
        /// entry is flagged as multi-use.
        /// </summary>
        static string GetFollowingPositionsOZ(XElement posItem, out bool isMultiUse)
        {
            var SUBITEMAddition = posItem.Attribute(SUBITEM_NR).Value.Trim();
            var MULTIUSINGPart = ((string)posItem.Attribute(MULTIUSING_NR) ?? "").Trim();
            isMultiUse = false;
            if (MULTIUSINGPart == "")
            {
                return SUBITEMAddition;
            }
            isMultiUse = true;
            // For example, ftnr "A" with mfv "1" returns "A.1" and sets isMultiUse.
            return SUBITEMAddition + '.' + MULTIUSINGPart;
        }

        static void CreatePosition(string OZ, XElement postionList, Leistungsverzeichnis lvImport)
        {
            string stepOZ = "";
            foreach (XElement position in postionList.Elements())
            {
                stepOZ = OZ + "." + position.Attributes().First().Value;
                PositionStufe posStufe = null;

                foreach (XElement item in position.Elements())
                {
                    if (item.Name.LocalName == UNSPLITTED_ITEM_IDENTIFIER)
                    {
                        // Reads from the position's first child, not from the matched item, and
                        // takes that child's first element as the data block. Each First() throws
                        // on an empty element.
                        var data = position.Elements().First().Elements().First();
                        double menge = 0;
                        posStufe = new PositionStufe();
                        posStufe.ValueOZ = stepOZ;
                        foreach (XElement dataItem in data.Elements())
                        {
                            switch (dataItem.Name.LocalName)
                            {
                                case SHORT_IDENTIFIER:
                                    posStufe.Kurztext = dataItem.Value;
                                    break;
                                case LONG_IDENTIFIER:
                                    posStufe.Langtext = dataItem.Value;
                                    break;
                                case UNIT_IDENTIFIER:
                                    // The unit text goes through
                                    // lvImport.EinheitenZuweisung.AddEinheit, and its return value
                                    // is stored rather than the raw string.
                                    posStufe.Einheit = lvImport.EinheitenZuweisung.AddEinheit(dataItem.Value);
                                    break;
                                case QT_IDENTIFIER:
                                    // The TryParse result is not checked. Menge receives whatever
                                    // menge holds afterwards, starting from 0.
                                    bool res1 = garvotorFormat.TryParse(dataItem.Value, out menge);
                                    posStufe.Menge = menge;
                                    break;
                            }
                        }
                        lvList.Add(posStufe);
                    }
                    // A position can hold several folgeposition children. Each becomes its own
                    // entry below the position's OZ.
                    if (item.Name.LocalName == SUBITEM_IDENTIFIER)
                    {
                        CreateFollowingPosition(stepOZ, item, lvImport);
                    }
                }
            }
        }
        static void CreateFollowingPosition(string OZ, XElement pos, Leistungsverzeichnis lvImport)
        {
            OZ += GetFollowingPositionsOZ(pos, out bool isMultiUse);
            // Takes the first child of the folgeposition as the data block. First() throws if it
            // has none.
            var data = pos.Elements().First();
            double menge = 0;

            PositionStufe posStufe = new PositionStufe();
            posStufe.ValueOZ = OZ;
            // This flag tells CreateOzMaskFromDocument that the final dotted part is the mfv part
            // and not a position part.
            posStufe.IsONLV_Multuise = isMultiUse;
            foreach (XElement item in data.Elements())
            {
                switch (item.Name.LocalName)
                {
                    case SHORT_IDENTIFIER:
                        posStufe.Kurztext = item.Value;
                        break;
                    case LONG_IDENTIFIER:
                        posStufe.Langtext = item.Value;
                        break;
                    case UNIT_IDENTIFIER:
                        posStufe.Einheit = lvImport.EinheitenZuweisung.AddEinheit(item.Value);
                        break;
                    case QT_IDENTIFIER:
                        bool res1 = garvotorFormat.TryParse(item.Value, out menge);
                        posStufe.Menge = menge;
                        break;
                }
            }
            lvList.Add(posStufe);            
        }


        public static GAEBOZMask CreateOzMaskFromDocument()
        {
            ozMask = new GAEBOZMask();
            ozMask.GAEBType = GAEBType.ON_XML;

            PositionStufe longestOZ = null;
            // Picks the entry with the longest ValueOZ; on equal length the earlier one is kept.
            // An empty lvList leaves longestOZ null, and the dereference below throws.
            foreach (var item in lvList)
            {
                if (longestOZ == null)
                {
                    longestOZ = item;
                    continue;
                }

                if (item.ValueOZ.Length > longestOZ.ValueOZ.Length)
                    longestOZ = item;
            }

            var ozToEvaluate = longestOZ.ValueOZ;
            bool isMultiuse = longestOZ.IsONLV_Multuise;

            // Splits the OZ into levels. For a multi-use OZ the trailing mfv part is excluded,
            // which is why loopEnd becomes 2.
            string[] partsToEvaluate = ozToEvaluate.Split('.');
            int loopEnd = 1;
            if (isMultiuse)
                loopEnd = 2;

            for (int i = 0; i < partsToEvaluate.Length - loopEnd; ++i)
            {
                ozMask.AddStep(partsToEvaluate[i].Length, GAEBOZMask.GAEBStep.StepType.Gruppenstufe);
            }

            ozMask.AddStep(partsToEvaluate[partsToEvaluate.Length - loopEnd].Length, GAEBOZMask.GAEBStep.StepType.Position);
            // A one-character index step is always appended after the position step.
            ozMask.AddStep(1, GAEBOZMask.GAEBStep.StepType.Index);
            return ozMask;
        }

        #endregion
    }




}
