using System;
using System.Collections.Generic;
using System.Linq;

namespace callator
{
    /* need the following kind of structure
   * - if item is a body, it will be written directly from here.
   *   it may have children. childorder may be important for RBDatenart 95
   *   CAUTION: body is created in the main loop without any OZ 
   * -if item is a module or an article it will only get the filled lines added
   *   CAUTION: article is created within body
   *   
   */

    /// <summary>
    /// Each OZ part is one step. OZ parts may be article, modules or body without a numeric value
    /// Therefore the usual parts '.', '.', '.' will be created without a QTline but will be possibly
    /// used to refer a child or grandchildren
    /// </summary>
    public class OZStep : IComparable<OZStep>
    {
        /// <summary>
        /// Starts with no quantity lines and no children; both lists are created on first use by
        /// addQT_line and FindChild.
        /// </summary>
        public OZStep(string partOfOZ, string index, int oZlevel)
        {
            OZpart = partOfOZ;
            OZlevel = oZlevel; OZIndex = index;
        }

        public string OZpart = "";
        public int OZlevel { get; }
        public OzType typ = OzType.step;
        public string OZIndex = "";

        public List<QT_Line> QtLineList;
        public Dictionary<string, OZStep> childList;

        /// <summary>
        /// Orders siblings by ordinal string comparison of OZpart, so "10" sorts before "9" unless
        /// parts are padded to equal width.
        /// </summary>
        public int CompareTo(OZStep other)
        {
            return OZpart.CompareTo(other.OZpart);
        }

        /// <summary>
        /// Drops the first two characters of the line, so a line shorter than two characters
        /// throws. Lines keep insertion order, which WriteMe relies on when comparing neighbouring
        /// REB numbers.
        /// </summary>
        public void addQT_line(Guid objID, string REB_Number, string line, GAEBCatalogItem cI)
        {
            if (QtLineList == null)
            {
                QtLineList = new List<QT_Line>();
            }
            QtLineList.Add(new QT_Line() { objID = objID, REB_NumberStr = REB_Number, formulaStr = line.Substring(2), CatalogItemObject = cI });
        }

        /// <summary>
        /// A step with children writes an ItemNumber group and recurses; a step without children
        /// writes one Item with its quantities. Element placement depends on the shared
        /// CurrentParent, CurrentItemList and bodyContainer state, so calls must run in tree order.
        /// </summary>
        public void WriteMe(xmlGroup lastParentBody, int counter, string GAEB_CtlgID_AZ, string GAEB_CtlgID_KT, string GAEB_CtlgID_Locality) {
            //lastParentBody can be the last DA11 element (body, material-array or labor-array). We use it to go back from subselements with the same OZ-string

            xmlGroup body = null;
            xmlGroup itemList = null;

            // body is always an extra body and the "root" of all of these 'top level objects'
            // the first OZ (body) receives a new body order. The other body gets added to the body owning the maximum OZ Str
            if (typ == OzType.body)
            {
                // Every body-type step shares one root Body, created once and reused on later
                // calls.
                if (clsX31._Instance.singleRoot == null)
                {
                    clsX31._Instance.singleRoot = xmlOut._Instance.addGroup("DA11", "Body");
                }
                body = clsX31._Instance.singleRoot;
                lastParentBody = body;
                // Alle bisher angelegten LV-Bodies beenden
                clsX31._Instance.bodyContainer.Clear();
            }
            else if (typ == OzType.step) // only the first article starts a new body
            {
                // Revisiting a level reuses its body and forgets all deeper levels, so the next
                // deeper step opens a fresh body under this one.
                if (clsX31._Instance.bodyContainer.ContainsKey(OZlevel))
                {
                    body = clsX31._Instance.bodyContainer[OZlevel];
                    lastParentBody = body;
                    var keys = clsX31._Instance.bodyContainer.Keys.ToList();
                    foreach (var key in keys)
                    {
                        if (key > OZlevel)
                        {
                            clsX31._Instance.bodyContainer.Remove(key);
                        }
                    }
                }
                else
                {
                    // Parts that fail IsValidStep open no body, and body stays null for this step.
                    if (clsX31.IsValidStep(OZpart))
                    {
                        //for body or subbody take parent as first (highest) level-body
                        body = xmlOut._Instance.addGroup(clsX31._Instance.CurrentParent, "Body");
                        lastParentBody = body;
                        clsX31._Instance.CurrentParent = body;
                        clsX31._Instance.bodyContainer.Add(OZlevel, body);
                    }
                }
            }

            if (childList != null)
            {
                // write Body into body (only if it is a body or has a parent body)
                if (lastParentBody != null)
                {
                    // The mask value for this level is the width the part is left-padded to in the
                    // Text attribute.
                    int OZ = exportD11._Instance.maskArray[OZlevel];

                    if (clsX31.IsValidStep(OZpart))
                    {
                        xmlGroup newgroup = xmlOut._Instance.addGroup(lastParentBody, "ItemNumber");
                        clsX31._Instance.CurrentParent = newgroup;

                        newgroup.addAttrib("ID", clsX31._Instance.getID());
                        newgroup.addAttrib("Text", OZpart.PadLeft(OZ,' '));
                    }
                }
                // write childs
                List<OZStep> hList = childList.Values.ToList();
                // Children are written in OZpart order, not in the order they were added.
                hList.Sort();
                int cC = 0;
                foreach (OZStep step in hList)
                {
                    // Each child gets its position among its siblings, and only position 0 opens a
                    // new article Body and ItemList.
                    step.WriteMe(lastParentBody, cC++,  GAEB_CtlgID_AZ, GAEB_CtlgID_KT, GAEB_CtlgID_Locality);
                }
                // A step with children writes no quantities of its own, even if lines were added
                // to it.
                return;
            }
            else //Body, Article,ArticleLine
            {
                // QT_Array enthält alle Zeilen (Menge+Artikel) zu dieser OzStep      
                if (counter == 0)
                {
                    xmlGroup articleBody;
                    articleBody = xmlOut._Instance.addGroup(clsX31._Instance.CurrentParent, "Body");
                    clsX31._Instance.CurrentParent = articleBody;
                    clsX31._Instance.CurrentItemList = xmlOut._Instance.addGroup(articleBody, "ItemList");
                }

                xmlGroup ArticleNumber = xmlOut._Instance.addGroup(clsX31._Instance.CurrentItemList, "Item");
                ArticleNumber.addAttrib("ID", clsX31._Instance.getID());
                ArticleNumber.addAttrib("Text", OZpart);
                if (OZIndex != "")
                {
                    ArticleNumber.addAttrib("Index", OZIndex.Trim());
                }

                xmlGroup quantityGroup = xmlOut._Instance.addGroup(ArticleNumber, "Quantities");

                // Assumes QtLineList is not null; a leaf step without lines throws here, and Last
                // below throws on an empty list.
                for (int i = 0; i < QtLineList.Count; i++)
                {
                    body = xmlOut._Instance.addGroup(quantityGroup, "Quantity");
                    // The formula is written onto the Quantity group just added under quantityGroup.
                    xmlGroup qtGroup = body;
                    qtGroup.addAttrib("Formula", getQTLine(QtLineList[i].formulaStr));

                    // Zeilenzaehler eins hochsetzen
                    exportD11._Instance.d11RowCounter++;

                    // neue TreeList Zeile einfuegen, wenn
                    if (i < QtLineList.Count - 1)
                    { // nicht die letzte Zeile ist                              
                        // Catalog items are written only at the end of a run of lines; the last
                        // line always writes its item after the loop.
                        if (isNewRow(QtLineList[i].REB_NumberStr, QtLineList[i + 1].REB_NumberStr))
                        { // oder sich die REBNummer aendert

                            QtLineList[i].CatalogItemObject?.WriteObjectItems(body, GAEB_CtlgID_AZ, GAEB_CtlgID_KT, GAEB_CtlgID_Locality);

                        }
                    }
                }

                // The last line's catalog item goes into the body of the final Quantity.
                QtLineList.Last().CatalogItemObject?.WriteObjectItems(body, GAEB_CtlgID_AZ, GAEB_CtlgID_KT, GAEB_CtlgID_Locality);

            }
        }

        /// <summary>
        /// Prüft, ob sich die REBNummer geändert hat
        /// </summary>
        /// <param name="actREB_Number"></param>
        /// <param name="nextREB_Number"></param>
        /// <returns></returns>
        private bool isNewRow(string actREB_Number, string nextREB_Number)
        {
            // aktuelle Zeile ist unbezifferte Teilfläche
            if (actREB_Number == "#LST" || actREB_Number == "#ACQ" || actREB_Number == "#WID")
            {
                // aber folgende Zeile ist bezifferte Teilfläche
                if (nextREB_Number.Equals(actREB_Number))
                {
                    return false;
                }
            }
            // ansonsten nach jeder Zeile neue TreeListenekung
            return true;
        }

        /// <summary>
        /// Füllt eine Datenart 11 Zeile auf 80 Zeichen mit Leerzeichen auf
        /// </summary>
        /// <param name="d11line"></param>
        /// <returns></returns>
        public string getQTLine(string d11line)
        {
            // Appends five spaces, then left-pads to 80 characters; a 10-character formula becomes
            // 65 spaces, the formula, and 5 spaces. Longer inputs are not cut.
            return d11line.PadRight(d11line.Length + 5, ' ').PadLeft(80, ' ');
        }

        /// <summary>
        /// Jede OZ ist ein artikel. Modules sind mehrere artikel mit gleichem OZ-part
        /// Die Bodys haben die Reihenfolge gemäß slot, die Artikelreihenfolge ist ebenso
        /// zufällig, kann man also direkt dranhängen. Ähnliches gilt für die Module,
        /// die innerhalb eines Body generiert werden.
        /// 
        /// die OZ-Part-Gruppen werden "on the fly" bei der ersten Verwendung erzeugt.
        /// </summary>
        /// <param name="OZpart"></param>
        /// <param name="index">bezeichnet einen eventuell vorhandenen Index eines Moduls/Artikels</param>
        /// <param name="level"></param>
        /// <returns></returns>
        public OZStep FindChild(string OZpart, string index, int level) {
            // Children are keyed by part plus index, so the same part with different indexes gives
            // separate children, for example "01-A" and "01-B".
            if (childList == null)
                childList = new Dictionary<string, OZStep>();

            string childKey = OZpart;
            if (index != "") childKey += "-" + index;

            if (childList.ContainsKey(childKey))
            {
                return childList[childKey];
            }
            else
            {
                // New children always start as plain steps, whatever type the parent has.
                OZStep step = new OZStep(OZpart, index, level);
                step.typ = OzType.step;
                childList.Add(childKey, step);
                return step;
            }
        }
    }
}
