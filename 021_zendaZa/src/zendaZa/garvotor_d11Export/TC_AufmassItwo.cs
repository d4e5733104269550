/*
 * Builds an iTwo measurement XML file from the lines held in exportD11._Instance.ListD11 and saves
 * it. WriteFile runs the steps in a fixed order: root flags, header, then QtoItems, and Pages
 * last. The Pages step needs the per-object page dictionary that AddQtoItmes fills while it writes
 * items. Before items are written, GetExportList groups the non-km lines by object ID and then by
 * OZ. It resolves letter references in each group's result line with ReplaceReference. It also
 * changes those lines' strValue, flag and formula in place. Km lines are appended unchanged after
 * all groups.
 */
using talneRa;
using callator;
using sytaTec;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using fennoNor;
using static callator.Datenart11;
using static sytaTec.Leistungsverzeichnis;

// -------------------------------------------------------------------------------------------------------------------
// 
// iTwo BCL-Aufmaß XML
// 
// -------------------------------------------------------------------------------------------------------------------
namespace zendaZa.garvotor_d11Export
{
    public static class TC_AufmassItwo
    {
        #region private consts

        /// <summary>
        /// The same value is passed to GetPageKey and GetAdressString, so page keys and item
        /// locations are built from one setting.
        /// </summary>
        private static readonly int totalCharacters = 5;
        /// <summary>
        /// These are the operators that separate tokens in a strValue formula. The regex
        /// lookarounds in ReplaceReference use the same set, so a token is replaced only where it
        /// is bounded by one of these or by the start or end of the string.
        /// </summary>
        private static readonly char[] splittChar = new[] {'+', '-', '*', '/', '(', ')', '='};

        #endregion

        /// <summary>
        /// Returns false only when Save throws. Exceptions raised while building the tree, such as
        /// reading the first entry of an empty ListD11, propagate to the caller.
        /// </summary>
        public static bool WriteFile(string filePath, iTwoCountries iTwoCountrie)
        {
            string countryName;
            // The chosen name is written as the LGDateinamen header value: MeasurementB64 for AT,
            // ZusatzcodeB64 for every other country.
            if (iTwoCountrie == iTwoCountries.AT)
                countryName = "MeasurementB64";
            else
                countryName = "ZusatzcodeB64";

            XElement dataTree = new XElement("islmessungitwo");

            AddRootAttribs(dataTree);
            AddHeader(dataTree, countryName);

            //Qto-Items
            XElement QtoItems = new XElement("QtoItems");
            dataTree.Add(QtoItems);
            // Pages must come after items, because this call both writes the items and fills the
            // dictionary that AddPages walks.
            Dictionary<Guid, PageCounterAt> pageCounter = AddQtoItmes(QtoItems);

            //Qto-Pages
            XElement QtoPages = new XElement("Pages");
            dataTree.Add(QtoPages);
            AddPages(QtoPages, pageCounter);
                

            try
            {
                dataTree.Save(filePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        #region AddHeader

        private static void AddHeader(XElement rootElement, string normName)
        {

            AddSubItem(rootElement, "FormatVersion", "1.0");
            AddSubItem(rootElement, "ExportTool", "Explorer+ " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            AddSubItem(rootElement, "LGDateinamen", normName);
            AddSubItem(rootElement, "LGVersion", "1");
            AddSubItem(rootElement, "OZMaske", Leistungsverzeichnis.Instance.OZMask.Mask); // Ozmaske
            AddSubItem(rootElement, "ProjektName", Projekt._Instance._Projektinformationen._Projektbezeichnung);
            AddSubItem(rootElement, "ProjektNr", ""); 

        }
        #endregion

        #region AddPages as a invisible Qto-Item

        private static void AddPages(XElement QtoPages, Dictionary<Guid, PageCounterAt> pageCounter)
        {
            // All pages share one date string, taken once from the local clock.
            string dateString = DateTime.Now.ToString("yyyy-MM-dd");
            // There is one page block per distinct object ID that GetPageCounter saw while items
            // were written.
            foreach (PageCounterAt item in pageCounter.Values)
            {
                var Page = AddSubItem(QtoPages, "MeasurementBlockB64");
                AddSubItem(Page, "PageKey").Value = item.GetPageKey(totalCharacters);
                AddSubItem(Page, "PageDate").Value = dateString;
                var node = AddSubItem(Page, "AdditionalAttributeList");
                // A CostCenter element is written only when the first item of that object had a
                // cost bearer ID with a non-blank name.
                if (!string.IsNullOrWhiteSpace(item.CostBearer))
                {
                    AddSubItem(node, "CostCenter").Value = item.CostBearer;
                }
            }
        }
        #endregion

        #region AddQtoItmes

        /// <summary>
        /// Example: lines A (object 1), K (km line) and B (object 2) yield the processed lines of
        /// object 1, then those of object 2, then K unchanged.
        /// </summary>
        public static List<Datenart11> GetExportList()
        {
            List<Datenart11> exportList = new List<Datenart11>();
            List<Datenart11> exportedList = exportD11._Instance.ListD11.Where(d => !(d.isKmLine)).ToList();
            List<Datenart11> kmList = exportD11._Instance.ListD11.Where(d => d.isKmLine).ToList();

            foreach (var item in exportedList.GroupBy(d => d.moID))
            {
                var grp = item.ToList();
                exportList.AddRange(GetResultList(grp));
            }
            exportList.AddRange(kmList);

            return exportList;
        }

        /// <summary>
        /// Replaces each letter token in strValue with the referenced line's value, recursing while
        /// that value still holds letters. A token missing from searchDict throws
        /// KeyNotFoundException; circular references recurse without end. Only whole tokens are
        /// replaced. The line's strValue is changed in place.
        /// </summary>
        public static string ReplaceReference(Dictionary<string, Datenart11> searchDict, Datenart11 da11Line)
        {
            // GetResultList calls this method for every OZ result line, so one blank strValue
            // aborts the whole export.
            if (string.IsNullOrWhiteSpace(da11Line.strValue))
            {
                throw new Exception("strValue ist empty!");
            }
            if (dataFunctions.ContainsCharactersAtoZ(da11Line.strValue))
            {
                // Adjacent separators produce empty tokens. For example, "(A+B)" splits into "",
                // "A", "B", "".
                foreach (var item in da11Line.strValue.Split(splittChar))
                {
                    if (item == "")
                    {
                        continue;
                    }
                    if (dataFunctions.ContainsCharactersAtoZ(item))
                    {
                        // Tokens are looked up by pageNumber, so a reference can only resolve to a
                        // line of the same object group.
                        Datenart11 refLine = searchDict[item];

                        if (dataFunctions.ContainsCharactersAtoZ(refLine.strValue))
                        {
                            // The match evaluator resolves refLine first, which also rewrites
                            // refLine.strValue, and then puts its resolved text in place of the
                            // token.
                            da11Line.strValue = System.Text.RegularExpressions.Regex.Replace(da11Line.strValue, @"(?<=^|[+\-*/()=])" + System.Text.RegularExpressions.Regex.Escape(item) + @"(?=$|[+\-*/()=])", m => ReplaceReference(searchDict, refLine));
                        }
                        else
                        {
                            // Example: with strValue "A*2" and line A holding "3", the result is
                            // "3*2". Any "DATA" text in the referenced value is dropped.
                            da11Line.strValue = System.Text.RegularExpressions.Regex.Replace(da11Line.strValue, @"(?<=^|[+\-*/()=])" + System.Text.RegularExpressions.Regex.Escape(item) + @"(?=$|[+\-*/()=])", m => refLine.strValue.Replace("DATA", ""));
                        }
                    }
                }
            }
            else
            {
                return da11Line.strValue;
            }
            return da11Line.strValue;
        }


        /// <summary>
        /// Returns the last line that has either no flag or flag Z with a formula other than "M2".
        /// Lines with any other flag are skipped. Returns null when no line qualifies.
        /// </summary>
        private static Datenart11 GetResultLine(List<Datenart11> subGroup)
        {
            Datenart11 result = null;
            foreach (var daLine in subGroup)
            {
                if (daLine.flag!=Kennzeichen.leer)
                {
                    switch (daLine.flag)
                    {
                        case Kennzeichen.Z:
                        {
                            if (daLine.formula == "M2")
                            {
                                continue;
                            }
                            break;
                        }
                        default:
                            continue;
                    }
                }
                result = daLine;
            }
            return result;
        }

        /// <summary>
        /// Collects the subgroup's lines with the leer flag in their original order and ignores
        /// lines with any other flag.
        /// </summary>
        private static List<Datenart11> GetDescriptionLines(List<Datenart11> subGroup)
        {
            List<Datenart11> result = new List<Datenart11>();
            var i = 0;
            string description = "";
            Datenart11 descLine = null;
            foreach (var daLine in subGroup)
            {
                switch (daLine.flag)
                {
                    case Kennzeichen.leer:
                        if (i == 0)
                        {
                            descLine = daLine;
                            result.Add(daLine);
                        }
                        else
                        {
                            description += $"{daLine.commentText} ";
                        }
                        break;
                    default:
                        break;
                }
            }
            if (description.Length > 0 && descLine != null)
            {
                var desc = descLine.createCopy(true);
                desc.commentText = description;
                result.Add(desc);
            }
            return result;
        }

        /// <summary>
        /// Handles one object's lines. For each OZ it emits the description lines, then a copy of
        /// the resolved result line. The result line itself, which is shared with ListD11, is left
        /// with flag leer and formula "DATA".
        /// </summary>
        private static List<Datenart11> GetResultList(List<Datenart11> objectGroup)
        {
            List<Datenart11> resultList = new List<Datenart11>();
            if (objectGroup.Count == 0)
            {
                return resultList;
            }

            // ToDictionary throws if two lines of the object share a pageNumber.
            Dictionary<string, Datenart11> searchDict = objectGroup.ToDictionary(d=>d.pageNumber, d => d);

            Datenart11 currentObject = null;
            foreach (var posGroup in objectGroup.GroupBy(d => d.OZ))
            {
                var subGroup = posGroup.ToList();
                resultList.AddRange(GetDescriptionLines(subGroup));
                currentObject = GetResultLine(subGroup);
                // References must be resolved while strValue still holds the original formula,
                // before flag and formula are overwritten below.
                currentObject.strValue = ReplaceReference(searchDict, currentObject);
                currentObject.flag = Kennzeichen.leer;
                currentObject.formula = "DATA";
                resultList.Add(currentObject.createCopy(true));
            }
            return resultList;
        }

        private static Dictionary<Guid, PageCounterAt> AddQtoItmes(XElement QtoItems)
        {
            Dictionary<Guid, PageCounterAt> pageCounter = new Dictionary<Guid, PageCounterAt>();
            int maxPage;
            // The first page number comes from the first four characters of the first list line's
            // pageNumber. If they do not parse as an integer, TryParse leaves maxPage at 0.
            bool success = Int32.TryParse(exportD11._Instance.ListD11[0].pageNumber.Substring(0, 4), out maxPage);
            // result is set by getResult only for flagged lines and is only read inside that same
            // branch.
            double result = 0.0;
            foreach (Datenart11 item in GetExportList())
            {
                if(item.flag == Kennzeichen.Z)
                {
                    continue;
                }
                // Only comments longer than eight characters that start with "Koordina" are
                // skipped. A comment of exactly "Koordina" is still exported.
                if (item.commentText.Length > 8 && item.commentText.Substring(0, 8) == "Koordina")
                {
                    continue;
                }
                
                var identifier = AddSubItem(QtoItems, "MeasurementB64");
                var measurement = AddSubItem(AddSubItem(identifier, "Measurement"), "MeasuredQuantity");

                // Each call also advances the object's row count, so the location string depends
                // on how many items of that object came before. It is left-padded with spaces to
                // 30 characters.
                AddSubItem(measurement, "location", GetPageCounter(pageCounter, ref maxPage, item.moID, item.ktID).PadLeft(30, ' '));
                if (item.flag == Kennzeichen.leer)
                {
                    AddSubItem(measurement, "formula", "DATA");
                    AddSubItem(measurement, "commentText", item.commentText);
                }
                else
                {
                    item.getResult(out result);
                    // Only H-flagged lines get a formula element (COUNT). Other flagged lines
                    // carry just the category and strValue.
                    if (item.flag == Kennzeichen.H)
                    {
                        AddSubItem(measurement, "formula", "COUNT");
                    }
                    AddSubItem(measurement, "quantityCategory", "length");
                    AddSubItem(measurement, "strValue", item.strValue);
                }
                if (item.moID != Guid.Empty)
                {
                    AddSubItem(measurement, "guid", item.moID.ToString());
                }
                if (item.flag != Kennzeichen.leer)
                {
                    // A zero factor is omitted, while value is always written for flagged lines. A
                    // decimal comma is turned into a point for both.
                    if (item.factor != 0)
                    {
                        AddSubItem(identifier, "factor", garvotorFormat.format(item.factor, 3).Replace(",", "."));
                    }

                    // Decimal comma is turned into a point for the XML factor and value.
                    AddSubItem(identifier, "value", garvotorFormat.format(result, 3).Replace(",", "."));
                }
                var identAttrib = AddSubItem(identifier, "AdditionalAttributeList");
                AddSubItem(identAttrib, "SortingCode", GetCPI_OZ(item.position.oz));
                if (item.ktID != Guid.Empty)
                {
                    AddSubItem(identAttrib, "CostCenter", exportD11._Instance.GetKtNameByID(item.ktID));
                }

                // The km-line marker is stored as an attribute on a child element named
                // identifier, not on the MeasurementB64 element itself.
                XElement frag = new XElement("identifier", new XAttribute("isKmLine", item.isKmLine));
                identifier.Add(frag);

            }
            return pageCounter;
        }
        #endregion

        #region XML helper functions

        /// <summary>
        /// This overload returns the new child so callers can nest further elements or set its
        /// Value.
        /// </summary>
        private static XElement AddSubItem(XElement parentElement, string itemName)
        {
            XElement subElement = new XElement(itemName);
            parentElement.Add(subElement);
            return subElement;
        }

        private static void AddSubItem(XElement parentElement, string itemName, string itemValue)
        {
            XElement subElement = new XElement(itemName, itemValue);
            parentElement.Add(subElement);
        }

        /// <summary>
        /// These flags are fixed for every export and do not depend on the data.
        /// </summary>
        private static void AddRootAttribs(XElement rootElement)
        {
            rootElement.SetAttributeValue("writeResults", false);
            rootElement.SetAttributeValue("writeReferences", false);
            rootElement.SetAttributeValue("writeDescriptionPerElement", false);
            rootElement.SetAttributeValue("writeMaterial", true);
            rootElement.SetAttributeValue("writeMachine", false);
            rootElement.SetAttributeValue("writeProcedure", false);
            rootElement.SetAttributeValue("writeGaebText", true);
            rootElement.SetAttributeValue("writeCostCenter", false);
            rootElement.SetAttributeValue("writeOZ", true);
            rootElement.SetAttributeValue("writeMarker", false);
            rootElement.SetAttributeValue("writeProcurement", true);
            rootElement.SetAttributeValue("writeCommitment", true);
        }
        #endregion

        /// <summary>
        /// The first call for an object ID gives it the current maxPage and 10 rows, then advances
        /// maxPage. Each later call adds 10 rows. Example: with maxPage 5 and items X, X, Y, X gets
        /// page 5 with rows 10 and then 20, Y gets page 6 with 10 rows, and maxPage ends at 7. The
        /// cost bearer comes from the object's first item only.
        /// </summary>
        private static string GetPageCounter(Dictionary<Guid, PageCounterAt> pageCounter, ref int maxPage, Guid objectID, Guid costBearerID)
        {
            var addedRows = 10;
            PageCounterAt pg = null;
            if (pageCounter.TryGetValue(objectID, out pg))
            {
                pg.RowCount += addedRows;
            }
            else
            {
                pg = new PageCounterAt { Page = maxPage, RowCount = addedRows };
                if (costBearerID!= Guid.Empty)
                {
                    pg.CostBearer = exportD11._Instance.GetKtNameByID(costBearerID);
                }
                pageCounter.Add(objectID, pg);
                maxPage++;
            }

            return pg.GetAdressString(totalCharacters);
        }
    }
}
