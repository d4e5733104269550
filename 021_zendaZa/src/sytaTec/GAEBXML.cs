using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace sytaTec
{
    public class GAEBXML
    {
        //Item ident
        private const string ITEM_IDENT = "Item";
        private const string QTO_IDENT = "Qty";
        private const string PRICE_IDENT = "UP";
        private const string TOTAL_PRICE_IDENT = "IT";
        private const string UNIT_IDENT = "QU";
        private const string REFERENCE_NUMBER_PART_IDENT = "RNoPart";
        private const string REFERENCE_NUMBER_INDEX_IDENT = "RNoIndex";
        private const string DESCRIPTION_IDENT = "Description";
        private const string COMPLETETEXT_IDENT = "CompleteText";
        private const string DETAILTXT_IDENT = "DetailTxt";
        private const string OUTLINETEXT_IDENT = "OutlineText";
        private const string SPAN_IDENT = "span";
        private const string AWARD_IDENT = "Award";
        private const string DP_IDENT = "DP";
        private const string ID_IDENT = "ID";

        List<string> errors = new List<string>();

        /// <summary>
        /// Find out DP modus
        /// </summary>
        /// <param name="element">root element of GAEB import</param>
        /// <returns>GAEB version as TgDp</returns>
        public solvino.GAEB.TgDp GetGaebType(XElement element)
        {
            solvino.GAEB.TgDp rueckgabe = new solvino.GAEB.TgDp();

            if (element == null)
            {
                return rueckgabe;
            }

            XElement gaebDP = null;

            XElement gaebInfo = element.GetElement("GAEBInfo");
            if (gaebInfo != null)
            {
                gaebDP = gaebInfo.GetElement(DP_IDENT);
            }

            if (gaebDP != null)
            {
                // Only these DP codes are mapped; any other code, or a missing GAEBInfo or DP,
                // gives the default TgDp value.
                switch (gaebDP.Value)
                {
                    case "00":
                        return solvino.GAEB.TgDp.Item31;
                    case "51":
                        return solvino.GAEB.TgDp.Item51;
                    case "52":
                        return solvino.GAEB.TgDp.Item52;
                    case "81":
                        return solvino.GAEB.TgDp.Item81;
                    case "82":
                        return solvino.GAEB.TgDp.Item82;
                    case "83":
                        return solvino.GAEB.TgDp.Item83;
                }
            }

            return rueckgabe;
        }

        /// <summary>
        /// Extract OZMask from document.
        /// </summary>
        /// <param name="element">element to search in</param>
        /// <returns></returns>
        public Leistungsverzeichnis.GAEBOZMask GetOZMaskFromDocument(XElement element)
        {
            Leistungsverzeichnis.GAEBOZMask exportOzMask = new Leistungsverzeichnis.GAEBOZMask();
            List<XElement> structureElements = element.GetElementsRecursive("OutlSpec");

            int anz = 0;
            string maskType = "";
            foreach (XElement item in structureElements)
            {
                // LblLen is read as Int16 after dots become commas; a missing LblLen or Subtype
                // tag throws.
                anz = Convert.ToInt16(item.GetElement("LblLen").Value.Replace(".", ","));
                maskType = item.GetElement("Subtype").Value;

                // Steps are added in document order, so the order of OutlSpec elements sets the
                // order of mask levels; unknown subtypes are skipped.
                if (maskType == "BoQCtgy")
                {
                    exportOzMask.AddStep(anz, Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Gruppenstufe);
                }
                else if (maskType == GARVOTOR_Resources.IGAEBText.Item)
                {
                    //Ist die Position
                    exportOzMask.AddStep(anz, Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position);
                }
                else if (maskType == "index")
                {
                    exportOzMask.AddStep(anz, Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index);
                }
            }

            return exportOzMask;

        }

        /// <summary>
        /// extract all items from gaeb element.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parentStufe"></param>
        /// <param name="lvImport"></param>
        /// <returns></returns>
        public List<PositionStufe> GetAllPositionsFromGaebXML(XElement element, PositionStufe parentStufe, Leistungsverzeichnis lvImport, out List<string> errorMessages)
        {
            // The caller gets this same list, so messages added later by this instance show up in
            // it as well.
            errorMessages = this.errors;
            List<PositionStufe> positionenListe = new List<PositionStufe>();

            // Only the first match is used; if there is none, indexing [0] throws before any group
            // is read.
            XElement elementBoQBody = element.GetElementsRecursive(GARVOTOR_Resources.IGAEBText.BoQBody)[0].GetElement("BoQBody");
            List<XElement> elementBoQCtgys = null;
            // The assignment inside the condition only runs when BoQBody exists; otherwise the
            // items are read straight from the body.
            if (elementBoQBody != null && (elementBoQCtgys = elementBoQBody.GetElements("BoQCtgy")).Count > 0)
            {
                foreach (XElement elementBoQCtgy in elementBoQCtgys)
                {
                    List<string> errors = new List<string>();
                    {
                        positionenListe.Add(this.GetPositionStepFromGroup(elementBoQCtgy, parentStufe, lvImport));
                    }

                    if (errors.Count > 0)
                    {
                        this.errors.AddRange(errors);
                    }
                }

            }
            //es gibt noch die Möglichkeit nur einen BoQBody ohne weitere BoQCtgy. Alle Positionen sind direkt im BoQBody.
            else
            {
                List<string> errors = new List<string>();
                positionenListe.AddRange(this.GetPositionsFromGroup(elementBoQBody, parentStufe, lvImport));

                if (errors.Count > 0)
                {
                    this.errors.AddRange(errors);
                }
            }

            //POSITIONEN listen erstellungs abgeschlossen.
            //jetzt die hirarchie ebenen anlegen.

            positionenListe.ForEach(s =>
            {
                s.SetParentRelationship();
            });

            return positionenListe;
        }

        /// <summary>
        /// creates a PositionStufe model or else.
        /// </summary>
        /// <param name="elementBoQCtgy">parent element to get child elements from.</param>
        /// <param name="parentStufe">parent level, that will be the parent of the new created level element.</param>
        /// <param name="lvImport">lvImport class, to normalize the values and get the OZ mask</param>
        /// <returns></returns>
        private PositionStufe GetPositionStepFromGroup(XElement elementBoQCtgy, PositionStufe parentStufe, Leistungsverzeichnis lvImport)
        {
            if (elementBoQCtgy == null || elementBoQCtgy.HasAttributes == false)
            {
                return null;
            }
            string rnoPart; 
            // A group without RNoPart gives null, which the caller still adds to its list.
            if(!this.TryGetAttribute("RNoPart", elementBoQCtgy.Attributes(), out rnoPart))
            {
                return null;
            }

            string id;
            bool isId= TryGetAttribute("ID", elementBoQCtgy.Attributes(), out id);

            PositionStufe newNode = new PositionStufe()
            {
                //most important attributes you have to provide
                OZMask = lvImport.OZMask,
                GaebId = id                
            };
            if (parentStufe != null)
            {
                //it will add node to parentStufe.Childs automatically, because of the Generator class
                bool success = parentStufe.Add(newNode);
            }

            //but also have to set these:
            newNode.ValueStufe = rnoPart.PadLeft(newNode.Length, newNode.OZMask.FillChar);
            List<XElement> descriptions = elementBoQCtgy.GetElement("LblTx").GetElementsRecursive("span");
            // The short text is the first span below LblTx; with no span FirstOrDefault gives null
            // and reading Value throws.
            newNode.Kurztext = descriptions.FirstOrDefault().Value;

             List<string> errors = new List<string>();

            //if we dont have detail tags or the detail tags have no positions we must get the positions from the next level.
            if (elementBoQCtgy.GetElement("BoQBody") == null || elementBoQCtgy.GetElement("BoQBody").GetElements("BoQCtgy").Count == 0)
            //if the cto change / sprung is to large. the gab import does not remove the empty gaps. thats why we need to do it.
            {
                int posListIndex = lvImport.OZMask.GetStepListIndexFromMeaning(Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position);
                //get the current level index.
                int currentLevel = (newNode.GetIndexInHierarchy() + 1); //+ 1 because we need the next level not the current level.


                PositionStufe firstSprungLevel = null;
                PositionStufe lastSprungLevel = null;
                // When the position level lies deeper than the level below this group, empty
                // levels fill the gap. Example: group at level 0, position step at mask index 3,
                // so levels 1 and 2 are made and chained, and the positions hang below level 2.
                if (currentLevel < posListIndex)
                {
                    int counter = posListIndex - currentLevel;
                    for (int i = 0; i < counter; i++)
                    {
                        // Gap levels are only made for indices the mask holds; if none can be
                        // made, the exception below stops the import.
                        if (lvImport.OZMask.GAEBSteps.Count > currentLevel + i)
                        {
                            lastSprungLevel = PositionStufe.Empty(lvImport.OZMask, currentLevel + i);
                            if (firstSprungLevel == null)
                            {
                                firstSprungLevel = lastSprungLevel;
                            }
                            else
                            {
                                //the departion or the hirarchy is not neccesary. all children of specific levels are accessible very simple. we only need the interface method.
                                bool success = firstSprungLevel.Add(lastSprungLevel);
                            }
                        }                        
                    }
                    if (lastSprungLevel == null || firstSprungLevel == null)
                    {
                        throw new Exception("Inkorrenter Sprung im Leistungsverzeichnis. Fehler in Position: " + newNode.ValueOZ);
                    }
                    // The first gap level hangs below the group node, and the positions go to the
                    // last one, the deepest in the chain.
                    bool success2 = newNode.Add(firstSprungLevel);
                    int addSuccess = lastSprungLevel.AddRange(GetPositionsFromGroup(elementBoQCtgy, lastSprungLevel, lvImport));
                }
                else
                {
                    //get all positions in this element. we have already found. add them to the current (sprungLevel)
                    //to have the child in the sprung something wrong, but this is only a sump level element.
                    int addSuccess = newNode.AddRange(GetPositionsFromGroup(elementBoQCtgy, newNode, lvImport));
                }
            }
            //if we have detail tags with positions.
            else if (elementBoQCtgy.GetElement("BoQBody") != null)
            {
                //loop through all detail tags.
                foreach (XElement element in elementBoQCtgy.GetElement("BoQBody").GetElements("BoQCtgy"))
                {
                    //call this method recursive and add to level element 
                    //notice that BoQCtgy is a return value from this method. so it is not a error.
                    bool success = newNode.Add(GetPositionStepFromGroup(element, newNode, lvImport));

                    //logging
                    if (errors.Count > 0)
                    {
                        this.errors.AddRange(errors);
                    }
                }
            }

            //we return level element instead of BoQCtgy element.
            //but in gaeb file(GAEB86, GAEB97) there is only the BoQCtgy tag. we use this level tags to create our own structure.
            return newNode;
        }

        /// <summary>
        /// reads value attribute from item element.
        /// </summary>
        /// <param name="ParentItem">parent element/item in gaeb file in witch you want to read items</param>
        /// <param name="childName">tag / key name. for example Qty, UP oder IT</param>
        /// <returns>value from tag to read.</returns>
        double GetValueFromItem(XElement ParentItem, string childName)
        {
            XElement interestetItem = ParentItem.GetElement(childName);
            if (interestetItem != null)
            {
                // The number is read with a dot as decimal separator, whatever the current
                // culture; text that does not parse is read as 0, the same as a missing
                // tag.
                if (double.TryParse(interestetItem.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    return value;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads all item tags from specific parent XElement group.
        /// </summary>
        /// <param name="gruppe">parent tag where you want to get all child items from.</param>
        /// <param name="parentStufe">parent level, that will be the parent of the new item elements.</param>
        /// <param name="lvImport">lvImport class, to normalize the values and get the OZ mask</param>
        /// <returns>a list of item elements, that be returnend as PositionStufe elements.</returns>
        List<PositionStufe> GetPositionsFromGroup(XElement gruppe, PositionStufe parentStufe, Leistungsverzeichnis lvImport)
        {
            Dictionary<string, PositionStufe> positionenListe = new Dictionary<string, PositionStufe>();

            PositionStufe elem = null;

            // The search is recursive, so Item elements nested below this group are collected into
            // the same flat list.
            List<XElement> elements = gruppe.GetElementsRecursive(GARVOTOR_Resources.IGAEBText.Item);

            solvino.Einheiten.Einheit_Zuweisung einheit = null;


            foreach (XElement item in elements)
            {
                try
                {
                    double qto = GetValueFromItem(item, QTO_IDENT);
                    double price = GetValueFromItem(item, PRICE_IDENT);
                    double tprice = GetValueFromItem(item, TOTAL_PRICE_IDENT);
                    XElement interestetItem = item.GetElement("QU");

                    if (interestetItem != null)
                    {
                        einheit = lvImport.EinheitenZuweisung.AddEinheit(interestetItem.Value);
                    }
                    else
                    {
                        // When QU is missing the unit falls back to mm and a message is collected,
                        // so the import does not stop on that item.
                        einheit = new solvino.Einheiten.Einheit_Zuweisung();
                        einheit._GARVOTOR_Einheit = solvino.Einheiten.Einheit.mm;
                        TryGetAttribute("RNoPart", item.Attributes(), out string rnoPart);
                        this.errors.Add("Keine Mengeneinheit am Element " + parentStufe.ValueOZ + "." + rnoPart + " gefunden. Es wurde 'mm' als Standart gesetzt.");
                    }

                    //get short and long text.
                    GetShortAndLongText(item, out string langtext, out string kurztext);
                    //get the postion number / oz.
                    string oz;
                    // Items without RNoPart are skipped, but the unit and text work above has
                    // already run for them, so a missing unit on such an item still adds a
                    // message.
                    if (!this.TryGetAttribute("RNoPart", item.Attributes(), out oz))
                    {
                        //not break an do for every item / position element in the element.
                        continue;
                    }

                    // An item counts as a split position only when RNoIndex is present and
                    // non-empty; an empty RNoIndex attribute is read like a plain position.
                    bool isSplitt= TryGetAttribute("RNoIndex", item.Attributes(), out string remark)
                                   && !string.IsNullOrEmpty(remark);
                    TryGetAttribute("ID", item.Attributes(), out string id);
                    // Positions are keyed by their RNoPart text, so several Item elements sharing
                    // one number merge into one entry; with an RNoIndex they only add a split
                    // child, without one they overwrite the stored values.
                    if (positionenListe.TryGetValue(oz, out elem))
                    {
                        //elements exists
                        if (!isSplitt)
                        {
                            //so this element is not a index (Splitposition)
                            //overwrite data in case of index element was creatoed.
                            elem.ValueStufe = oz.PadLeft(elem.Length, elem.OZMask.FillChar);
                            elem.Menge = qto;
                            elem.Einzelpreis = price;
                            elem.Gesamtpreis = tprice;
                            elem.Einheit = einheit;
                            elem.Kurztext = kurztext;
                            elem.Langtext = langtext;
                            elem.GaebId = id;
                        }
                        else
                        {
                            //all good. we found a index element
                        }
                    }
                    else
                    {
                        //write data like menge, text in new element (its a new position)
                        //set index easy without formating with negative values as from gaeb86 and gaeb97 provided
                        elem = new PositionStufe(parentStufe, lvImport.OZMask)
                        {
                            OZMask = lvImport.OZMask,
                            Menge = qto,
                            Einzelpreis = price,
                            Gesamtpreis = tprice,
                            Einheit = einheit,
                            Kurztext = kurztext,
                            Langtext = langtext,
                            GaebId = id
                        };

                        elem.ValueStufe = oz.PadLeft(elem.Length, elem.OZMask.FillChar);
                        positionenListe.Add(oz, elem);
                    }

                    string ozSplit = "";
                    //formatting the split elements.  it would be better to "re"-format it after the import, but we need the remark and thats not possible.
                    List<string> errors = new List<string>();
                    // Formatting only collects messages; elem keeps its ValueOZ whether or not
                    // formatting works.
                    if (!Leistungsverzeichnis.TryFormatPositionNr(elem.ValueOZ, lvImport.OZMask, out ozSplit, out errors))
                    {
                        this.errors.AddRange(errors);
                    }

                    if (isSplitt)
                    {
                        //we create a new position stufe object, but do not create pricing info at this level!
                        PositionStufe elemSplitt = new PositionStufe(elem, lvImport.OZMask) { ValueStufe = remark };
                        // Only a one-character index receives quantity, prices, unit and texts; a
                        // longer index still gets a child node, but it carries no data and only a
                        // message is logged.
                        if (remark.Length == 1)
                        {
                            //====and write data here into this index element.
                            elemSplitt.Menge = qto;
                            elemSplitt.Einzelpreis = price;
                            elemSplitt.Gesamtpreis = tprice;
                            elemSplitt.Einheit = einheit;
                            elemSplitt.Kurztext = kurztext;
                            elemSplitt.Langtext = langtext;
                            elemSplitt.GaebId = id;
                        }
                        else
                        {
                            //logging line.
                            this.errors.Add("Falsche Kennziffer beim Index: ");
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends only the current item; the other items are still read and
                    // the message goes into the list of this object.
                    errors.Add("Keine Mengeneinheit am Element " + elem?.ValueOZ + " - " + e.Message);
                }
            }

            // The returned order is the order of the dictionary values, one entry per distinct
            // RNoPart.
            return positionenListe.Values.ToList();
        }

        /// <summary>
        /// Reads the short and long text of an item.
        /// </summary>
        /// <param name="item">XElement that contains 'CompleteText' tag</param>
        /// <param name="langtext"></param>
        /// <param name="kurztext"></param>
        private static void GetShortAndLongText(XElement item, out string langtext, out string kurztext)
        {
            XElement completeText = item.GetElement(COMPLETETEXT_IDENT);
            langtext = "";
            kurztext = "";

            List<string> value;
            XElement detailTXT = null;
            XElement outlineText = null;
            if (completeText != null)
            {
                detailTXT = completeText.GetElement(DETAILTXT_IDENT);
                if (detailTXT != null)
                {
                    outlineText = detailTXT.GetElement(OUTLINETEXT_IDENT);
                }
            }

            if (outlineText != null)
            {
                // All span texts are joined with single spaces, whatever their nesting depth.
                value = outlineText.GetElementsRecursive(SPAN_IDENT).Select(t => t.Value).ToList();
                langtext = string.Join(" ", value);
            }

            // detailTXT is null when CompleteText or DetailTxt is missing; such items keep an
            // empty short text.
            XElement detail = detailTXT?.GetElement(GARVOTOR_Resources.IGAEBText.Description);
            if (detail != null)
            {
                value = detail.GetElementsRecursive(SPAN_IDENT).Select(t => t.Value).ToList();
                kurztext = string.Join(" ", value);
            }
        }

        /// <summary>
        /// The value is null exactly when the attribute is missing; a present but empty attribute
        /// still gives true.
        /// </summary>
        private bool TryGetAttribute(string name, IEnumerable<XAttribute> attributes, out string value) => (value = attributes.FirstOrDefault(a => a.Name == name)?.Value) != null;
    }
}
