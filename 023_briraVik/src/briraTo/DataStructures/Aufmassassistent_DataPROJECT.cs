/*
 * Holds the project data for the Aufmass module in three parts: a flat list of data objects, a
 * dictionary of option links keyed by full page name, and a node tree under RootNode.
 * AddAufmassObjectRootNode turns one Aufmass object into a subtree of point, line and DGM head
 * nodes with one child per element. It then builds three more trees that group the same elements
 * by code, date and layer, and stores them in the sort-node fields. Serialization handles the
 * object list, the option links (flattened to a list and rebuilt into the dictionary on read) and
 * the root node. GetListData reads the matching root child and turns its points, lines or DGMs
 * into a DataTable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using veltaNia;
using caldero;
using fennoNor;
using fennoNor.garvotor_system.Attributes;

namespace briraTo.DataStructures {
    /// <summary>
    /// Interface object for the modul
    /// </summary>
    [Orphaned(OrphanedAttribute.TypeStatus.NoReferences)]
public class Aufmassassistent_DataPROJECT : SerializationInterface {
    /// <summary>
    /// Labels for the point, line and DGM head nodes, looked up once per instance from
    /// garvotor_xmlStrings. The same three labels are reused in the element tree and in every sort
    /// tree.
    /// </summary>
    private readonly string nodeDescriptionPoint = garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("nodeDescriptionPoint");
    private readonly string nodeDescriptionLine = garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("nodeDescriptionLine");
    private readonly string nodeDescriptionDGM = garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("nodeDescriptionDGM");
    // lokale Varriablen

    private Aufmassassistent_DataNode RootNode = new Aufmassassistent_DataNode{ InternalObject = new Aufmassassistent_DataObjectBase() };
    /// <summary>
    /// Option links keyed by the page's NameComplete. AddDataOptionLink uses Add, so a second link
    /// for the same page name throws, while SaveDataOptionLink replaces the existing entry through
    /// the indexer.
    /// </summary>
    private Dictionary<string,Aufmassassistent_DataOptionLink> DataOptionsDictionary = new Dictionary<string, Aufmassassistent_DataOptionLink>();
    /// <summary>
    /// Flat list that is serialized as-is and walked by StartUpRoutine. It is separate from the
    /// node tree: adding a node does not add an entry here, and clearing this list leaves the tree
    /// unchanged.
    /// </summary>
    private List<Aufmassassistent_DataObjectBase> aufmassassistent_DataObjects = new List<Aufmassassistent_DataObjectBase>();

    /// <summary>
    /// These four fields are reassigned by prepareSortPointsAndLinesNodes on each
    /// AddAufmassObjectRootNode call, so they always describe the most recently added Aufmass
    /// object. Until the first call they hold the empty nodes created here.
    /// </summary>
    private Aufmassassistent_DataNode sortNodeForPointsAndLinesByCriterionCode = new Aufmassassistent_DataNode();    
    private Aufmassassistent_DataNode sortNodeForPointsAndLinesByCriterionDate = new Aufmassassistent_DataNode();
    private Aufmassassistent_DataNode sortNodeForPointsAndLinesByCriterionLayer = new Aufmassassistent_DataNode();    
    private Aufmassassistent_DataNode sortNodeForPointsAndLinesByCriterionElement = new Aufmassassistent_DataNode();

    /// <summary>
    /// RootNode already wraps an empty Aufmassassistent_DataObjectBase from its field initializer;
    /// the constructor only sets its label from the string table.
    /// </summary>
    public Aufmassassistent_DataPROJECT() {
        RootNode.DisplayName =
            garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("RootNode.DisplayName");
    }

    /* START OF IMPLEMENTATION OF SERIALIZATION */
    public virtual void DefineSerializationData(SerializationCallback cb) {
        // Declares version 1. The block below only runs when the callback reports version 1, so
        // any other version reads or writes nothing from this class.
        cb.HandleVersion(1);

        if (cb.SerializationVersion == 1) {
            // Reading and writing go through the same sequence of callback calls: object list,
            // then option links, then root node. Only the dictionary conversion around the option
            // list depends on the tool's mode.
            cb.AddGenericObjectList(aufmassassistent_DataObjects);

            //special list object for serialization
            List<Aufmassassistent_DataOptionLink> optionLinkList = new List<Aufmassassistent_DataOptionLink>();
            //if writing to xml use this
            if (cb.CurrentTool.CurrentMode ==
                SerializationTool.SerializationModeDef.SerializationModeWrite) {
                // The callback receives a list, so on write the dictionary values are copied into
                // the temporary list. Keys are not written because they can be rebuilt from each
                // link's Page.NameComplete.
                writeDictionaryToList(DataOptionsDictionary,
                    optionLinkList);
            }
            //for reading and writing:
            cb.AddGenericObjectList(optionLinkList);
            //if reading from xml use this
            if (cb.CurrentTool.CurrentMode ==
                SerializationTool.SerializationModeDef.SerializationModeRead) {
                // On read, the option list has just been filled by the call above and is merged
                // into the dictionary. Entries already in the dictionary are kept.
                writeListToDictionary(optionLinkList,
                    DataOptionsDictionary);
            }

            // The root node is handed to the callback last, after the list data it belongs with.
            var writedRootNode = cb.AddObject(RootNode);
        }
    }
    /* END OF IMPLEMENTATION OF SERIALIZATION */


    /*
     * Function to manage the Serialization of DataOptionLink
     */
    protected void writeListToDictionary(
        List<Aufmassassistent_DataOptionLink> list,
        Dictionary<string, Aufmassassistent_DataOptionLink> dictionary) {
        // Each key is the link's Page.NameComplete. If the list holds two links with the same page
        // name, only the first is kept, and an entry already in the dictionary is never
        // overwritten.
        foreach (var item in list) {
            if (!dictionary.ContainsKey(item.Page.NameComplete)) {
                dictionary.Add(item.Page.NameComplete, item);
            }
        }
    }

    /*
     * Function to manage the Serialization of DataOptionLink
     */
    protected void writeDictionaryToList
    (Dictionary<string, Aufmassassistent_DataOptionLink> dictionary,
     List<Aufmassassistent_DataOptionLink> list) {
        // Values are appended in the dictionary's enumeration order. The target list is not
        // cleared first, so any items already in it stay in front.
        foreach (var item in dictionary) {
            list.Add(item.Value);
        }
    }

    /*
     * Return the Root Node from Project Data
     */
    public Aufmassassistent_DataNode GetRootNode() {
        // Returns the live node rather than a copy, so callers that change its SubObjectList
        // change the project tree itself.
        return RootNode;
    }

    /*
     * This Routine is use at startup
     */
    public void StartUpRoutine() {
        // Calls SetInternalData on each object in list order. An empty list does nothing.
        foreach (var aufmassassistent_dataObject in aufmassassistent_DataObjects) {
            aufmassassistent_dataObject.SetInternalData();
        }
    }

    /*
     * Check Project Data if there are some Nodes in RootNode
     */
    public bool ProjectDataHasRootNodeAndData() {
        // Returns true only when the root exists and has at least one direct child. A freshly
        // constructed project returns false.
        if (RootNode != null) {
            return RootNode.SubObjectList.Count != 0;
        }
        return false;
    }

    /*
     * ############################################################
     * Getter,Setter, Add, Remove, Helper
     * ############################################################
     */

    public Aufmassassistent_DataNode SortNodeForPointsAndLinesByCriterionCode {
        // Each sort property returns the node last stored by prepareSortPointsAndLinesNodes, or
        // the empty node from the field initializer if nothing has been added yet.
        get { return sortNodeForPointsAndLinesByCriterionCode; }
    }

    public Aufmassassistent_DataNode SortNodeForPointsAndLinesByCriterionDate {
        get { return sortNodeForPointsAndLinesByCriterionDate; }
    }

    public Aufmassassistent_DataNode SortNodeForPointsAndLinesByCriterionLayer {
        get { return sortNodeForPointsAndLinesByCriterionLayer; }
    }

    /// <summary>
    /// Only appends to the flat list. Duplicates are accepted and the node tree is not touched.
    /// </summary>
    internal void AddAufmassassistent_DataObject(
        Aufmassassistent_DataObjectBase obj) {
        aufmassassistent_DataObjects.Add(obj);
    }

    /// <summary>
    /// Used by ResetProjectData together with clearing the option dictionary.
    /// </summary>
    private void ClearAufmassassistent_DataObjects() {
        aufmassassistent_DataObjects.Clear();
    }

    public Aufmassassistent_DataNode SortNodeForPointsAndLinesByCriterionElement {
        get { return sortNodeForPointsAndLinesByCriterionElement; }
    }


	// latemporäre Datenhaltungen für das Xmlschreiben

	public List<Aufmassassistent_DataObjectBase> Aufmassassistent_DataObjects {
        // The setter replaces the list reference, so later serialization and StartUpRoutine work
        // on whatever list was assigned.
        get { return aufmassassistent_DataObjects; }
        set { aufmassassistent_DataObjects = value; }
    }

    /// <summary>
    /// Compares the exact DisplayName of direct root children only, so nodes deeper in the tree are
    /// never found. An empty root gives false.
    /// </summary>
    public bool DataNodeExits(string name) {
        Aufmassassistent_DataNode tmpNode = null;
        // The loop breaks at the first match, so the result only says whether at least one such
        // child exists.
        foreach (Aufmassassistent_DataNode subNode in GetRootNode().SubObjectList) {
            if (subNode.DisplayName == name) {
                tmpNode = subNode;
                break;
            }
        }
        if (tmpNode != null) return true;
        return false;
    }

    /*
     * Save the Graphic Option into the Dictionary
     */

    internal void saveGraphicOptionOnOptionLinkItem(
        List<internalGraphicOptionObject> graphicOptions, string name) {
        //suche nach dem EIntrag
        var tmpLinkItem = searchForLinkItem(name);
        // An unknown page name yields null from searchForLinkItem, and the call is then skipped
        // without any error.
        if (tmpLinkItem != null)
            saveGraphicOptionOnOptionLinkItem(graphicOptions, tmpLinkItem);
    }

    /// <summary>
    /// Overload for a link that is already at hand. It creates the graphic option holder on first
    /// use, then clears the holder's list and refills it, so afterwards it holds exactly the passed
    /// options in their order. An empty list leaves it empty.
    /// </summary>
    internal void saveGraphicOptionOnOptionLinkItem(
        List<internalGraphicOptionObject> graphicOptions,
        Aufmassassistent_DataOptionLink linkObj) {
        if (linkObj.GraphicOption == null) {
			linkObj.GraphicOption = new Aufmassassistent_graphicOptionBySheet();
        }

        linkObj.GraphicOption?.InternalGraphicOptions.Clear();
        linkObj.GraphicOption?.InternalGraphicOptions.AddRange(graphicOptions);
    }

    /*
     * #############################################
     * Function to manage RootNode of the Projekt-Tree
     * #############################################
     */

    /**
     * Add a new Object with Name to RootNode
     */
    public void AddObjectRootNode(Aufmassassistent_DataObjectBase obj, string name) {
        // The name is not checked, so two calls with the same name give two children. Name lookups
        // such as DataNodeExits and deleteAufmassNode then act on the first of them.
        Aufmassassistent_DataNode node = new Aufmassassistent_DataNode(obj) { DisplayName = name};
        RootNode.SubObjectList.Add(node);
    }

    /// <summary>
    /// Builds one node for the Aufmass object and one head node per element kind that has elements,
    /// each head holding one child per element. For example, 3 points, 0 lines and 2 DGMs give an
    /// Aufmass node with a point head of 3 children and a DGM head of 2 children.
    /// </summary>
    internal void AddAufmassObjectRootNode(Aufmassassistent_DataAUFMASS aufMassObj, string name) {
        Aufmassassistent_DataNode aufMassNode = createNewDataNode(aufMassObj, name);

        // The kind is skipped entirely when its list is empty, so no empty head node is created
        // for it.
        if (aufMassObj.InternalPointAndLine.pointAndLinePoints.Count != 0) {
            Aufmassassistent_DataNode pointHeadNode = 
                createNewDataNode(new Aufmassassistent_DataObjectElementPoint(),
                                        nodeDescriptionPoint);
            addAllPoints(aufMassObj, pointHeadNode);
            // A head node is attached only if it received children. Since addAllPoints adds one
            // child per element, this matches the count check above.
            if (pointHeadNode.SubObjectList.Count != 0) {
                aufMassNode.SubObjectList.Add(pointHeadNode);
            }
        }

        // Same pattern as for points, using the line list and the line label.
        if (aufMassObj.InternalPointAndLine.pointAndLineLines.Count != 0) {
            Aufmassassistent_DataNode lineHeadNode =
                createNewDataNode(new Aufmassassistent_DataObjectElementLine(),
                                        nodeDescriptionLine);
            addAllLines(aufMassObj, lineHeadNode);
            if (lineHeadNode.SubObjectList.Count != 0) {
                aufMassNode.SubObjectList.Add(lineHeadNode);
            }
        }

        // Same pattern for DGMs.
        if (aufMassObj.InternalPointAndLine.pointAndLineDGMs.Count != 0) {
            Aufmassassistent_DataNode dgmHeadNode =
                createNewDataNode(new Aufmassassistent_DataObjectElementDGM(),
                                         nodeDescriptionDGM);
            addAllDGMe(aufMassObj, dgmHeadNode);
            if (dgmHeadNode.SubObjectList.Count != 0) {
                aufMassNode.SubObjectList.Add(dgmHeadNode);
            }
        }

        // The Aufmass node joins the root only if at least one head node was attached. The sort
        // trees below are built in either case.
        if (aufMassNode.SubObjectList.Count != 0) {
            RootNode.SubObjectList.Add(aufMassNode);
        }
        // The element node is passed on so the element-criterion property returns it even when it
        // was not added to the root.
        prepareSortPointsAndLinesNodes(aufMassObj, name, aufMassNode);
    }

    /*
     * Creates three nodes to sort by Codes, Layers or Dates
     */
    private void prepareSortPointsAndLinesNodes(Aufmassassistent_DataAUFMASS aufMassObj, 
                                                string name, 
                                                Aufmassassistent_DataNode elementNode) {
        //create new root nodes
        Aufmassassistent_DataNode sortNodeCode = createNewDataNode(aufMassObj, name);
        // Three separate nodes wrap the same Aufmass object under the same name, one per sort
        // tree, so each tree gets its own child list.
        Aufmassassistent_DataNode sortNodeDate = createNewDataNode(aufMassObj, name);
        Aufmassassistent_DataNode sortNodeLayer = createNewDataNode(aufMassObj, name);
        //start creation
        sortNodeForPointsAndLinesByCriterionCode = prepareNodeCriterionCode(aufMassObj, sortNodeCode);

        // Each prepare method appends its group nodes to the node it was given and returns that
        // node, so the fields end up pointing to the new top nodes.
        sortNodeForPointsAndLinesByCriterionDate = prepareNodeCriterionDate(aufMassObj, sortNodeDate);
        sortNodeForPointsAndLinesByCriterionLayer = prepareNodeCriterionLayer(aufMassObj, sortNodeLayer);

        // The element tree is the one AddAufmassObjectRootNode just built, not a new copy.
        sortNodeForPointsAndLinesByCriterionElement = elementNode;
    }

    /// <summary>
    /// Appends one group node per entry of obj.Codes. With no codes the parent stays childless.
    /// </summary>
    private Aufmassassistent_DataNode prepareNodeCriterionCode(Aufmassassistent_DataAUFMASS aufMassObj, 
                                                               Aufmassassistent_DataNode parentNode) {
        List<Aufmassassistent_DataNode> listSortNodesCode = sortSubNodeCodes(aufMassObj);
        parentNode.SubObjectList.AddRange(listSortNodesCode);
        return parentNode;
    }

    /// <summary>
    /// Appends one group node per entry of obj.Dates.
    /// </summary>
    private Aufmassassistent_DataNode prepareNodeCriterionDate(Aufmassassistent_DataAUFMASS aufMassObj, 
                                                               Aufmassassistent_DataNode parentNode) {
        List<Aufmassassistent_DataNode> listSortNodesDate = sortSubNodeDates(aufMassObj);
        parentNode.SubObjectList.AddRange(listSortNodesDate);
        return parentNode;
    }

    /// <summary>
    /// Appends one group node per entry of obj.Layers.
    /// </summary>
    private Aufmassassistent_DataNode prepareNodeCriterionLayer(Aufmassassistent_DataAUFMASS aufMassObj, 
                                                                Aufmassassistent_DataNode parentNode) {
        List<Aufmassassistent_DataNode> listSortNodesLayer = sortSubNodeLayers(aufMassObj);
        parentNode.SubObjectList.AddRange(listSortNodesLayer);
        return parentNode;
    }

    /*
     * ############################################################
     * Method for the creation of points, lines and dgm's in the project tree
     * ############################################################
     */
    private void addAllPoints(Aufmassassistent_DataAUFMASS aufMassObj, Aufmassassistent_DataNode newPointHeadNode) {
        // Copies the typed list into a base-type list, keeping its order, so the shared naming
        // helpers can work on points, lines and DGMs alike.
        List<PointAndLineBase> list = new List<PointAndLineBase>();
        foreach (PointAndLineBase item in aufMassObj.InternalPointAndLine.pointAndLinePoints) {
            list.Add(item);
        }
        // The head node's counter is set from the list before the children are created. Both end
        // up equal to the list count.
        setAmmountOfElementBaseItemsProperty(newPointHeadNode, list);
        // The full element count is passed in only to fix how many digits the names use.
        addAllElementsToNode(aufMassObj.InternalPointAndLine.pointAndLinePoints.Count, 
                             newPointHeadNode, list);
    }
    
    /// <summary>
    /// Same steps as addAllPoints, applied to the line list.
    /// </summary>
    private void addAllLines(Aufmassassistent_DataAUFMASS aufMassObj, Aufmassassistent_DataNode newLineHeadNode) {
        List<PointAndLineBase> list = new List<PointAndLineBase>();
        foreach (PointAndLineBase item in aufMassObj.InternalPointAndLine.pointAndLineLines) {
            list.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newLineHeadNode, list);
        addAllElementsToNode(aufMassObj.InternalPointAndLine.pointAndLineLines.Count, 
                             newLineHeadNode, list);
    }
    
    /// <summary>
    /// Same steps as addAllPoints, applied to the DGM list.
    /// </summary>
    private void addAllDGMe(Aufmassassistent_DataAUFMASS aufMassObj, Aufmassassistent_DataNode newDGMHeadNode) {
        List<PointAndLineBase> list = new List<PointAndLineBase>();
        foreach (PointAndLineBase item in aufMassObj.InternalPointAndLine.pointAndLineDGMs) {
            list.Add(item);
        }

        setAmmountOfElementBaseItemsProperty(newDGMHeadNode, list);
        addAllElementsToNode(aufMassObj.InternalPointAndLine.pointAndLineDGMs.Count,  
                             newDGMHeadNode, list);
    }

    /// <summary>
    /// Creates one child per element, in list order. Each name is keyInt formatted with the format
    /// found under key "X" followed by the digit count of internalElementsCounter. For example,
    /// with 250 elements the digit count is 3, so "3" is appended to the looked-up format string.
    /// </summary>
    private void addAllElementsToNode(int internalElementsCounter,
                                      Aufmassassistent_DataNode headNode, 
                                      List<PointAndLineBase> listOfElements) {
        int minimaleDigitsforNameing = lengthOfListNumers(internalElementsCounter);
        foreach (var item in listOfElements) {
            Aufmassassistent_DataNode tmpNode = new Aufmassassistent_DataNode(item);
            string nodeName = string.Empty;

            // Only a description equal to string.Empty takes the short branch. A null description
            // also takes this branch, and string concatenation treats the null as empty text.
            if (item.description != string.Empty) {
                nodeName = item.keyInt.ToString(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("X")+ minimaleDigitsforNameing) 
                           + garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("hyphen")
                           +item.description;
            } else {
                nodeName = item.keyInt.ToString(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("X") + minimaleDigitsforNameing); 
            }
            // The display name is set after construction because the node constructor takes only
            // the wrapped element.
            tmpNode.DisplayName = nodeName;
            headNode.SubObjectList.Add(tmpNode);
        }
    }

    /// <summary>
    /// Shared helper that wraps tagObj in a new node with the given display name. It is used for
    /// Aufmass, head and group nodes alike.
    /// </summary>
    private Aufmassassistent_DataNode createNewDataNode(Aufmassassistent_DataObjectBase tagObj, string displayName) {
        return new Aufmassassistent_DataNode(tagObj){ DisplayName = displayName };
    }

    /// <summary>
    /// Removes only the first direct root child whose DisplayName matches. Nothing happens when
    /// there is no match.
    /// </summary>
    private void deleteAufmassNode(string name) {

        Aufmassassistent_DataNode node = null;
        foreach (Aufmassassistent_DataNode subNode in GetRootNode().SubObjectList) {
            if (subNode.DisplayName == name) {
                node = subNode;
                break;
            }
        }
        // Removal happens after the loop, so the list is not changed while it is being enumerated.
        if (node != null) GetRootNode().SubObjectList.Remove(node);
    }

    /*
     * Return the internal Object and Clear the Node from RootNode
     */
    public Aufmassassistent_DataAUFMASS getInternalObjectAndClearNodeFromRootNode(string name) {
        // The lookup runs before the deletion because the deletion removes the node it reads. When
        // the matching child wraps another type, its node is still removed, but the caller gets a
        // fresh empty object instead.
        var tmpObj = getAufmassTag(name);

        deleteAufmassNode(name);
        return tmpObj;
    }

    /// <summary>
    /// Starts with a new empty Aufmass object, so the method never returns null. A missing name, or
    /// a match that wraps another type, returns that empty object.
    /// </summary>
    private Aufmassassistent_DataAUFMASS getAufmassTag(string name) {
        var node = new Aufmassassistent_DataAUFMASS();

        foreach (Aufmassassistent_DataNode subNode in GetRootNode().SubObjectList) {
            if (subNode.DisplayName == name) {
                // The search stops at the first name match even if its object has the wrong type,
                // so a later child with the same name and the right type is never reached.
                if (!(subNode.InternalObject is 
                      Aufmassassistent_DataAUFMASS)) break;
                node = (Aufmassassistent_DataAUFMASS) subNode.InternalObject;
                break;
            }
        }
        return node;
    }

    /*     * ################################################################
     *       Methode to create DataTables for Xtra Grid                       
     * ################################################################
     */

    internal DataTable GetListData(InternalDataOptionObjekt obj) {
        // Only root children whose name equals the management singleton's Aufmass node string are
        // read. If none matches, or the enumeration type is none of the three handled here, an
        // empty table without columns is returned.
        var returnTable = new DataTable();
        foreach (var subNode in RootNode.SubObjectList) {
            // The string is read again for each child, and each matching child wraps the Aufmass
            // object whose data is tabulated.
            if (subNode.DisplayName == Aufmassassistent_DataPROJECTManagement._Instance.GetAufmassNodeString()) {
                if (!(subNode.InternalObject is Aufmassassistent_DataAUFMASS))
                    continue;

                var auf = (Aufmassassistent_DataAUFMASS) subNode.InternalObject;
                List<PointAndLinePoint> punkte;
                // The enumeration type chooses between points, lines and DGMs. The enumeration
                // value is then parsed back from its string form to choose the table layout.
                if (obj.typeOfEnumeration == 
                    typeof(Aufmassassistent_DataAttributeBase.Punkt)) {
                    punkte = auf.InternalPointAndLine.pointAndLinePoints;
                    // For points only Punktliste fills the table. Any other value leaves the table
                    // without columns or rows.
                    if ((Aufmassassistent_DataAttributeBase.Punkt) 
                        Enum.Parse(obj.typeOfEnumeration, obj.enumObject.EnumerationValue.ToString()) == 
                        Aufmassassistent_DataAttributeBase.Punkt.Punktliste) {
                        returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Label"),
                                                               typeof(string)));
                        returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("X"),
                                                               typeof(double)));
                        returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Y"), 
                                                               typeof(double)));
                        returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z"), 
                                                               typeof(double)));
                        foreach (PointAndLinePoint punkt in punkte) {
                            var row = returnTable.NewRow();
                            // Row indexes follow the order in which the columns were added: label,
                            // then the three coordinates.
                            row[0] = punkt.PointNo;
                            row[1] = punkt.X;
                            row[2] = punkt.Y;
                            row[3] = punkt.Z;
                            returnTable.Rows.Add(row);
                        }
                    }
                }
                else if (obj.typeOfEnumeration == 
                         typeof(Aufmassassistent_DataAttributeBase.Linie)) {
                    // Lines offer two layouts. An unknown enumeration value falls to the default
                    // case and leaves the table empty.
                    List<PointAndLineLine> linien = auf.InternalPointAndLine.pointAndLineLines;
                    Aufmassassistent_DataAttributeBase.Linie lstate = (Aufmassassistent_DataAttributeBase.Linie) 
                                                                     Enum.Parse(obj.typeOfEnumeration, obj.enumObject.EnumerationValue.ToString());
                    switch (lstate) {
                        case Aufmassassistent_DataAttributeBase.Linie.Punktliste:
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Label"), 
                                                                   typeof(string)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("X"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Y"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z"), 
                                                                   typeof(double)));
                            // Each line first adds a header row that holds only its description,
                            // then one row per point. Header rows therefore have empty coordinate
                            // cells.
                            foreach (PointAndLineLine linie in linien) { // für jede linie im datensatz
                                var row = returnTable.NewRow();
                                row[0] = linie.description;
                                returnTable.Rows.Add(row);
                                foreach (PointAndLinePoint punkt in linie.point3DList) { // für jeden punkt im Linien Datensatz
                                    var row2 = returnTable.NewRow();
                                    row2[0] = punkt.PointNo;
                                    row2[1] = punkt.X;
                                    row2[2] = punkt.Y;
                                    row2[3] = punkt.Z;
                                    returnTable.Rows.Add(row2);
                                }
                            }
                            break;
                        // Length layout: one header row per line, one row per segment with two
                        // length values, and a sum row closing each line.
                        case Aufmassassistent_DataAttributeBase.Linie.Laengenliste:
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Label1"),
                                                                   typeof(string)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Åj"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Åj-k"), 
                                                                   typeof(double)));

                            foreach (PointAndLineLine linie in linien) { // für jede linie im datensatz
                                // Rebuilds the named line from the current point list before any
                                // length is read, so the lengths match the points that are shown.
                                linie.updateNamedLineFromPointList();
                                var row = returnTable.NewRow();
                                row[0] = linie.description;
                                returnTable.Rows.Add(row);
                                // The sums are reset for each line, so each sum row covers only
                                // its own line.
                                double laengeSUM = 0.0;
                                double laengeSUM3d = 0.0;
                                double laenge2d = 0.0;
                                // Segment j runs from vertex j to vertex j+1, so the loop relies
                                // on the vertex list having one more entry than GetSegmentCount
                                // reports.
                                for (int j = 0;
                                     j < linie.internalNamedLine.GetSegmentCount();
                                     j++) {
                                    // Column 1 gets the value from
                                    // CalculateLengthBetweenVertices2D for the two vertices.
                                    // Column 2 gets GetSegmentLength for the same index.
                                    double laenge = linie.internalNamedLine.CalculateLengthBetweenVertices2D(linie.internalNamedLine.VertexList[j],
                                                                                                            linie.internalNamedLine.VertexList[j + 1]);
                                    double laenge3d = linie.internalNamedLine.GetSegmentLength(j);
                                    laengeSUM += laenge;
                                    laengeSUM3d += laenge3d;

                                    var row2 = returnTable.NewRow();
                                    // Labels are 1-based. For example, j = 0 gives "1", then the
                                    // looked-up text, then "2".
                                    row2[0] = (j + 1) + garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("TXT_to") + (j + 2);
                                    row2[1] = laenge;
                                    row2[2] = laenge3d;

                                    returnTable.Rows.Add(row2);
                                }

                                double oneImLayout = linie.internalNamedLine.CalculateLength();
                                laenge2d = linie.internalNamedLine.CalculateLength2D();
                                string resultSum2d = string.Format(solvino.solvino._encr._CT("typeD2"), laenge2d);
                                string resultSum = string.Format(solvino.solvino._encr._CT("typeD2"), laengeSUM);
                                var row3 = returnTable.NewRow();
                                // The sum row holds the running totals of both columns. For
                                // example, segment values of 3.0 and 4.0 in column 1 give 7.0.
                                row3[0] = garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("TXT_SummeStrecke_Meter");
                                row3[1] = laengeSUM;
                                row3[2] = laengeSUM3d;
                                returnTable.Rows.Add(row3);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (obj.typeOfEnumeration == 
                         typeof(Aufmassassistent_DataAttributeBase.DGM)) {
                    List<PointAndLineDGM> dgms = auf.InternalPointAndLine.pointAndLineDGMs;
                    Aufmassassistent_DataAttributeBase.DGM lstate = 
                        (Aufmassassistent_DataAttributeBase.DGM) Enum.Parse(obj.typeOfEnumeration, 
                                                                            obj.enumObject.EnumerationValue.ToString());
                    switch (lstate) {
                        // DGM point layout: one description row per DGM, followed by one row per
                        // vertex named by IF_GetName.
                        case Aufmassassistent_DataAttributeBase.DGM.Punktliste:
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Label"), 
                                                                   typeof(string)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("X"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Y"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z"), 
                                                                   typeof(double)));
                            // The same table holds all DGMs one after another, so only the
                            // description rows separate them.
                            foreach (var dgm in dgms) { // für jede dgm im datensatz
                                var row = returnTable.NewRow();
                                row[0] = dgm.description;
                                returnTable.Rows.Add(row);
                                foreach (var punkt in dgm.internaldgm.IF_GetVertexList()) { // für jeden punkt im DGM Datensatz
                                    var row2 = returnTable.NewRow();
                                    row2[0] = punkt.IF_GetName();
                                    row2[1] = punkt.X;
                                    row2[2] = punkt.Y;
                                    row2[3] = punkt.Z;
                                    returnTable.Rows.Add(row2);
                                }
                            }
                            break;
                        // Area layout with eight columns. Each DGM gets a description row and then
                        // one row per triangle.
                        case Aufmassassistent_DataAttributeBase.DGM.Flaechenliste:
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Label3"), 
                                                                   typeof(string)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z1"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z2"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Z3"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("ZMi"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Zund"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Zge"), 
                                                                   typeof(double)));
                            returnTable.Columns.Add(new DataColumn(garvotor_xmlStrings.briraTo.DataStructures.Aufmassassistent_DataPROJECT._encr._CT("Fl"), 
                                                                   typeof(double)));
                            // Each triangle from IF_GetTriangleList is cast to the concrete
                            // Triangle type to read its vertex Z values and area.
                            foreach (var dgm in dgms) { // für jede dgm im datensatz
                                var row = returnTable.NewRow();
                                row[0] = dgm.description;
                                returnTable.Rows.Add(row);
                                foreach (solsaBex.garvotor_interface_triangle trig in dgm.internaldgm.IF_GetTriangleList()) {
                                    // für jedes dreieck im DGM Datensatz
                                    valtenia.VectorGeometry.Triangle trigger = (valtenia.VectorGeometry.Triangle) trig;
                                    var row2 = returnTable.NewRow();
                                    // Triangle rows fill columns 1 to 3 with the three vertex Z
                                    // values and column 7 with the area.
                                    row2[1] = trigger.Vertex1.Z;
                                    row2[2] = trigger.Vertex2.Z;
                                    row2[3] = trigger.Vertex3.Z;
                                    row2[7] = trigger.Area;
                                    returnTable.Rows.Add(row2);
                                }
                            }
                            break;
                        default :
                            break;
                    }
                }
            }
        }
        return returnTable;
    }

    /*
     * ################################################
     * New Project
     * ################################################
     */
    public void ResetProjectData(string nodeName) {
        // Removes the named Aufmass node from the root, then empties the flat object list and the
        // option links. Other root children and the four sort-node fields stay as they are.
        Aufmassassistent_DataAUFMASS tagObj = getInternalObjectAndClearNodeFromRootNode(nodeName);
        ClearAufmassassistent_DataObjects();
        DataOptionsDictionary.Clear();
    }
    /*
     * ################################################
     * Methode for sortSubViewCriterionCode
     * ################################################
     */

    internal void  AddAufmassObjectRootNodeSortCriterionCode(
        Aufmassassistent_DataAUFMASS obj, string name) {
        // Adds a root child wrapping obj, then appends one group per code. The node is already
        // attached when its children are added, so they appear in the tree right away.
        Aufmassassistent_DataNode node = createNewDataNode(obj, name);
        RootNode.SubObjectList.Add(node);
        var listArten = sortSubNodeCodes(obj);
        node.SubObjectList.AddRange(listArten);
    }

    /*
     * Methode für SortSubViewCriterionCode
     */
    private List<Aufmassassistent_DataNode> sortSubNodeCodes(Aufmassassistent_DataAUFMASS obj) {
        // For each code, builds a group with up to three head nodes. CodeCount is the sum of the
        // children of the attached heads. For example, a code with 2 points, 1 line and 0 DGMs
        // gets CodeCount 3 and two heads.
        List<Aufmassassistent_DataNode> listArten = new List<Aufmassassistent_DataNode>();
        foreach (string sortItem in obj.Codes) {
            int ammountOfElements = 0;
            // The group wraps a new SortCriterionCode object. The cast in the CodeCount assignment
            // below relies on this construction.
            Aufmassassistent_DataNode headNodeArt = createNewDataNode(new Aufmassassistent_DataObjectSortCriterionCode(), sortItem);
            Aufmassassistent_DataNode pointHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementPoint(), nodeDescriptionPoint);
            //adding all points from the passed node to pointList
            addAllPointsBySortCriterionCode(obj, sortItem, pointHeadNode);

            // Empty heads are dropped, but a code with no matching elements still gives a group
            // node, with count 0.
            if (pointHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += pointHeadNode.SubObjectList.Count;
                headNodeArt.SubObjectList.Add(pointHeadNode);
            }

            Aufmassassistent_DataNode lineHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementLine(), nodeDescriptionLine);
            //adding all lines from the passed node to lineList
            addAllLinesBySortCriterionCode(obj, sortItem, lineHeadNode);

            if (lineHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += lineHeadNode.SubObjectList.Count;
                headNodeArt.SubObjectList.Add(lineHeadNode);
            }

            Aufmassassistent_DataNode dgmHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementDGM(), nodeDescriptionDGM);

            addAllDGMeBySortCriterionCode(obj, sortItem, dgmHeadNode);

            if (dgmHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += dgmHeadNode.SubObjectList.Count;
                headNodeArt.SubObjectList.Add(dgmHeadNode);
            }
			//set count of items on Wrapper
			((Aufmassassistent_DataObjectSortCriterionCode)headNodeArt.InternalObject).CodeCount = ammountOfElements;

            listArten.Add(headNodeArt);
        }
        return listArten;
    }

    /*
     * ################################################
     * Methode for SortSubViewCriterionLayer
     * ################################################
     */

    internal void  AddAufmassObjectRootNodeSortCriterionLayer(Aufmassassistent_DataAUFMASS obj, string name) {
        // Same pattern as the code variant, with groups taken from obj.Layers.
        Aufmassassistent_DataNode node = createNewDataNode(obj, name);

        //add the node to RootNode
        RootNode.SubObjectList.Add(node);
        //get all sub nodes to pass them to the rootNode
        List<Aufmassassistent_DataNode> listSchichten = sortSubNodeLayers(obj);
        node.SubObjectList.AddRange(listSchichten);
    }

    /*
     * Methode für SortSubViewCriterionLayer
     */
    private List<Aufmassassistent_DataNode> sortSubNodeLayers(Aufmassassistent_DataAUFMASS obj) {
        // Same structure as sortSubNodeCodes, but elements are matched on layername and the total
        // goes to LayerCount. A layer listed twice in Layers gives two groups.
        List<Aufmassassistent_DataNode> listSchichten = new List<Aufmassassistent_DataNode>();
        foreach (string sortItem in obj.Layers) {
            int ammountOfElements = 0;
            Aufmassassistent_DataNode tmpNode = createNewDataNode(new Aufmassassistent_DataObjectSortCriterionLayer(), sortItem);
            Aufmassassistent_DataNode newPointHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementPoint(), nodeDescriptionPoint);

            //adding all points from the passed node to pointList
            addAllPointsBySortCriterionLayer(obj, sortItem, newPointHeadNode);

            if (newPointHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += newPointHeadNode.SubObjectList.Count;
                tmpNode.SubObjectList.Add(newPointHeadNode);
            }

            Aufmassassistent_DataNode newLineHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementLine(), nodeDescriptionLine);

            //adding all lines from the passed node to lineList
            addAllLinesBySortCriterionLayer(obj, sortItem, newLineHeadNode);

            if (newLineHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += newLineHeadNode.SubObjectList.Count;
                tmpNode.SubObjectList.Add(newLineHeadNode);
            }

            Aufmassassistent_DataNode newDGMHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementDGM(), nodeDescriptionDGM);

            addAllDGMeBySortCriterionLayer(obj, sortItem, newDGMHeadNode);

            if (newDGMHeadNode.SubObjectList.Count != 0) {
                // Adds the same child count as the += lines used for points and lines.
                ammountOfElements = addItemCountOfSubObjectList(ammountOfElements, newDGMHeadNode);
                tmpNode.SubObjectList.Add(newDGMHeadNode);
            }
			//set count of items on Wrapper
			((Aufmassassistent_DataObjectSortCriterionLayer)tmpNode.InternalObject).LayerCount = ammountOfElements;

            listSchichten.Add(tmpNode);
        }

        return listSchichten;
    }


	/// <summary>
	/// Returns the running total plus the node's child count. For example, 4 plus a node with 3
	/// children gives 7.
	/// </summary>
	private int addItemCountOfSubObjectList(int layerElementsCounter, Aufmassassistent_DataNode node) {
        layerElementsCounter += node.SubObjectList.Count;
        return layerElementsCounter;
    }

    /*
     * ################################################
     * Methode for SortSubViewCriterionDate
     * ################################################
     */
    internal void AddAufmassObjectRootNodeSortCriterionDate(Aufmassassistent_DataAUFMASS obj, string name) {
        // Same pattern as the code variant, with groups taken from obj.Dates.
        Aufmassassistent_DataNode aufmassNode = createNewDataNode(obj, name);

        //add the node to RootNode
        RootNode.SubObjectList.Add(aufmassNode);
        //get all sub nodes to pass them to the rootNode
        List<Aufmassassistent_DataNode> listDaten = sortSubNodeDates(obj);
        aufmassNode.SubObjectList.AddRange(listDaten);
    }

    /// <summary>
    /// Searches only the RootNode tree. It returns the first DGM whose keyInt equals dgmId, or null
    /// if none is found.
    /// </summary>
    internal PointAndLineDGM getDGMById(int dgmId) {
        PointAndLineDGM returnDGM;
        if (searchDGMByID(RootNode, dgmId, out returnDGM)) return returnDGM;
        return null;
    }

    /// <summary>
    /// Depth-first: each child's object is checked before descending into that child and before
    /// moving on to the next sibling. A child that is not an Aufmassassistent_DataNode turns into
    /// null through the as cast and ends that branch at the null check.
    /// </summary>
    private bool searchDGMByID(Aufmassassistent_DataNode node, int dgmId, out PointAndLineDGM foundDGM) {
        foundDGM = null;
        if (node == null) return false;

        foreach (CommonDataObjectNode subNode in node.SubObjectList) {
            if (subNode.InternalObject is PointAndLineDGM) {
                if (((PointAndLineDGM) subNode.InternalObject).keyInt == dgmId) {
                    foundDGM = subNode.InternalObject as PointAndLineDGM;
                    return true;
                }
            }
            // Each recursive call resets foundDGM to null on entry, so a failed branch never
            // leaves a stale value behind.
            if (searchDGMByID(subNode as Aufmassassistent_DataNode, dgmId, out foundDGM)) return true;
        }
        return false;
    }

    /*
     * Methode für SortSubViewCriterionDate
     */
    private List<Aufmassassistent_DataNode> sortSubNodeDates(Aufmassassistent_DataAUFMASS obj) {
        // Groups by the dates in obj.Dates. Each group is labelled with ToShortDateString, which
        // depends on the current culture.
        List<Aufmassassistent_DataNode> listDaten = new List<Aufmassassistent_DataNode>();
        foreach (DateTime sortItem in obj.Dates) {
            int ammountOfElements = 0;
            // The group wraps a new SortCriterionDate object, which the DateCount cast further
            // down relies on.
            Aufmassassistent_DataNode newNode = createNewDataNode(new Aufmassassistent_DataObjectSortCriterionDate(), sortItem.ToShortDateString());
            Aufmassassistent_DataNode newPointHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementPoint(), nodeDescriptionPoint);

            //adding all points from the passed node to pointList
            addAllPointsBySortCriterionDate(obj, sortItem, newPointHeadNode);

            // The count sums only the heads that received children, the same as in the code and
            // layer variants.
            if (newPointHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += newPointHeadNode.SubObjectList.Count;
                newNode.SubObjectList.Add(newPointHeadNode);
            }

            Aufmassassistent_DataNode newLineHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementLine(), nodeDescriptionLine);

            //adding all lines from the passed node to lineList
            addAllLinesBySortCriterionDate(obj, sortItem, newLineHeadNode);

            if (newLineHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += newLineHeadNode.SubObjectList.Count;
                newNode.SubObjectList.Add(newLineHeadNode);
            }

            Aufmassassistent_DataNode newDGMHeadNode = createNewDataNode(new Aufmassassistent_DataObjectElementDGM(), nodeDescriptionDGM);

            addAllDGMeBySortCriterionDate(obj, sortItem, newDGMHeadNode);

            if (newDGMHeadNode.SubObjectList.Count != 0) {
                ammountOfElements += newDGMHeadNode.SubObjectList.Count;
                newNode.SubObjectList.Add(newDGMHeadNode);
            }
            ((Aufmassassistent_DataObjectSortCriterionDate)newNode.InternalObject).DateCount =ammountOfElements;
            listDaten.Add(newNode);
        }

        return listDaten;
    }

    /// <summary>
    /// Returns null for a null selection. Otherwise it first asks the root's own
    /// FindSubNodeByObject, and only if that finds nothing searches the child subtrees.
    /// </summary>
    internal torvaRel.CommonDataObjectNode FindNodeSelectedTagObject(PointAndLineBase selectedObj) {
        if (selectedObj == null) return null;
        CommonDataObjectNode searchedNode = null;

        //check if it is a part of RootNode:
        searchedNode = RootNode.FindSubNodeByObject(selectedObj);
        if (searchedNode == null) {
            //if it is not a part of RootNode, check if it is a part of one of its SubNodes:
            searchedNode = searchChildsForSubNodeByObject(RootNode, selectedObj, searchedNode);
        }
        return searchedNode;
    }

    /// <summary>
    /// For each parent, all direct children are asked first, then each child's subtree is searched
    /// in order. The incoming searchedNode value is overwritten and only carries the result back
    /// up.
    /// </summary>
    private CommonDataObjectNode searchChildsForSubNodeByObject(torvaRel.CommonDataObjectNode parentNode, PointAndLineBase selectedObj, CommonDataObjectNode searchedNode) {
        foreach (torvaRel.CommonDataObjectNode item in parentNode.SubObjectList) {
            searchedNode = item.FindSubNodeByObject(selectedObj);
            if (searchedNode != null) break;
        }
        // Recursion into the children happens only when none of them found the object directly.
        if (searchedNode == null) {
            foreach (var node in parentNode.SubObjectList) {
                searchedNode = searchChildsForSubNodeByObject(node, selectedObj, searchedNode);
                if (searchedNode != null) break;
            }
        }
        return searchedNode;
    }
    /*
     * Methode für SortSubViewCriterionCode
     */
    private void addAllPointsBySortCriterionCode(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newPointHeadNode) {
        // Collects the points whose code equals sortItem, using exact string equality, so codes
        // that differ in case do not match.
        List<PointAndLineBase> listPoints = new List<PointAndLineBase>();
        List<PointAndLinePoint> points = obj.InternalPointAndLine.pointAndLinePoints;
        foreach (PointAndLinePoint item in points) {
            if (sortItem == item.code) listPoints.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newPointHeadNode, listPoints);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(points.Count, newPointHeadNode, listPoints);
    }

    /// <summary>
    /// Same filtering for lines by code.
    /// </summary>
    private void addAllLinesBySortCriterionCode(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newLineHeadNode) {
        List<PointAndLineBase> listLines = new List<PointAndLineBase>();
        List<PointAndLineLine> lines = obj.InternalPointAndLine.pointAndLineLines;
        foreach (PointAndLineLine item in lines) {
            if (sortItem == item.code) listLines.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newLineHeadNode, listLines);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(lines.Count, newLineHeadNode, listLines);
    }

    /// <summary>
    /// Same filtering for DGMs by code.
    /// </summary>
    private void addAllDGMeBySortCriterionCode(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newDGMHeadNode) {
        List<PointAndLineBase> listDGMs = new List<PointAndLineBase>();
        List<PointAndLineDGM> dgms = obj.InternalPointAndLine.pointAndLineDGMs;
        foreach (var item in dgms) {
            if (sortItem == item.code) listDGMs.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newDGMHeadNode, listDGMs);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(dgms.Count, newDGMHeadNode, listDGMs);
    }

    /*
     * Methode für SortSubViewCriterionLayer
     */
    private void addAllPointsBySortCriterionLayer(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newPointHeadNode) {
        // Collects the points whose layername equals sortItem exactly.
        List<PointAndLineBase> listPoints = new List<PointAndLineBase>();
        List<PointAndLinePoint> points = obj.InternalPointAndLine.pointAndLinePoints;
        foreach (PointAndLinePoint item in points) {
            if (sortItem == item.layername)
                listPoints.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newPointHeadNode, listPoints);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(points.Count, newPointHeadNode, listPoints);
    }

    /// <summary>
    /// Same filtering for lines by layer.
    /// </summary>
    private void addAllLinesBySortCriterionLayer(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newLineHeadNode) {
        List<PointAndLineBase> listLines = new List<PointAndLineBase>();
        List<PointAndLineLine> lines = obj.InternalPointAndLine.pointAndLineLines;
        foreach (PointAndLineLine item in lines) {
            if (sortItem == item.layername)
                listLines.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newLineHeadNode, listLines);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(lines.Count, newLineHeadNode, listLines);
    }

    /// <summary>
    /// Sets CounterBase only when the head wraps an object derived from
    /// Aufmassassistent_DataObjectElementBase; other nodes are left unchanged. Despite the
    /// parameter name, it is used for point, line and DGM heads.
    /// </summary>
    private static void setAmmountOfElementBaseItemsProperty(
        Aufmassassistent_DataNode newLineHeadNode, List<PointAndLineBase> listOfSortedElements) {
        if (newLineHeadNode.InternalObject is Aufmassassistent_DataObjectElementBase)
            ((Aufmassassistent_DataObjectElementBase) newLineHeadNode.InternalObject).CounterBase = listOfSortedElements.Count;
    }

    /// <summary>
    /// Same filtering for DGMs by layer.
    /// </summary>
    private void addAllDGMeBySortCriterionLayer(Aufmassassistent_DataAUFMASS obj, string sortItem, Aufmassassistent_DataNode newDGMHeadNode) {
        List<PointAndLineBase> listDGMs = new List<PointAndLineBase>();
        List<PointAndLineDGM> dgms = obj.InternalPointAndLine.pointAndLineDGMs;

        foreach (var item in dgms) {
            if (sortItem == item.layername)
                listDGMs.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newDGMHeadNode, listDGMs);
        addAllElementsBySortCriterionToNode(dgms.Count, newDGMHeadNode, listDGMs);
    }

    /// <summary>
    /// Turns createdAt into its short date string and parses it back, which drops the time of day.
    /// For example, an item created at 14:30 matches a sortItem at midnight of the same day, but
    /// never a sortItem that carries a time.
    /// </summary>
    private bool isEqualShortDate(DateTime sortItem, PointAndLineBase baseItem) {
        return sortItem == DateTime.Parse(baseItem.createdAt.ToShortDateString());
    }

    /*
     * Methode für SortSubViewCriterionDate
     */
    private void addAllPointsBySortCriterionDate(Aufmassassistent_DataAUFMASS obj, DateTime sortItem, Aufmassassistent_DataNode newPointHeadNode) {
        // Collects the points created on the sortItem day.
        List<PointAndLineBase> listPoints = new List<PointAndLineBase>();
        List<PointAndLinePoint> points = obj.InternalPointAndLine.pointAndLinePoints;
        foreach (PointAndLinePoint item in points) {
            if (isEqualShortDate(sortItem, item))
                listPoints.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newPointHeadNode, listPoints);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(points.Count, newPointHeadNode, listPoints);
    }

    /// <summary>
    /// Same filtering for lines by date.
    /// </summary>
    private void addAllLinesBySortCriterionDate(Aufmassassistent_DataAUFMASS obj, DateTime sortItem, Aufmassassistent_DataNode newLineHeadNode) {
        List<PointAndLineBase> listLines = new List<PointAndLineBase>();
        List<PointAndLineLine> lines = obj.InternalPointAndLine.pointAndLineLines;
        foreach (PointAndLineLine item in lines) {
            if (isEqualShortDate(sortItem, item))
                listLines.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newLineHeadNode, listLines);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(lines.Count, newLineHeadNode, listLines);
    }

    /// <summary>
    /// Same filtering for DGMs by date.
    /// </summary>
    private void addAllDGMeBySortCriterionDate(Aufmassassistent_DataAUFMASS obj, DateTime sortItem, Aufmassassistent_DataNode newDGMHeadNode) {
        List<PointAndLineBase> listDGMs = new List<PointAndLineBase>();
        List<PointAndLineDGM> dgms = obj.InternalPointAndLine.pointAndLineDGMs;

        foreach (var item in dgms) {
            if (isEqualShortDate(sortItem, item)) listDGMs.Add(item);
        }
        setAmmountOfElementBaseItemsProperty(newDGMHeadNode, listDGMs);
        //add all sorted elements of same type of Criterion to nodeObject
        addAllElementsBySortCriterionToNode(dgms.Count, newDGMHeadNode, listDGMs);
    }

    /// <summary>
    /// Forwards to addAllElementsToNode. The digit count comes from the full element list, not from
    /// the filtered one. For example, 120 points with 5 in the group still use a digit count of 3.
    /// </summary>
    private void addAllElementsBySortCriterionToNode(int internalElementsCounter,Aufmassassistent_DataNode headNode, List<PointAndLineBase> listOfElements) {
        addAllElementsToNode(internalElementsCounter, headNode, listOfElements);
    }

    /// <summary>
    /// Returns the number of characters in the decimal form of the count. For example, 7 gives 1,
    /// 120 gives 3 and 0 gives 1.
    /// </summary>
    private int lengthOfListNumers(int listenCount) {
        var count = listenCount;
        return count.ToString().Length;
    }

    /*
     * #############################################
     * Save the Dictionary for OptionsObjekt
     * #############################################
     */

    public Aufmassassistent_DataOptionLink AddDataOptionLink(Aufmassassistent_DataOptionBySheet pageOptionObj, Aufmassassistent_Blatt blattObj, Aufmassassistent_graphicOptionBySheet graphicOptionObj) {
        // Builds the link and stores it under the page's NameComplete. Dictionary.Add throws
        // ArgumentException if that name is already present.
        Aufmassassistent_DataOptionLink newOptionLink
            = new Aufmassassistent_DataOptionLink() { Option = pageOptionObj, Page = blattObj, GraphicOption = graphicOptionObj };
        DataOptionsDictionary.Add(newOptionLink.Page.NameComplete, newOptionLink);
        return newOptionLink;
    }

    /// <summary>
    /// Returns false when no link is stored under that page name.
    /// </summary>
    public bool RemoveDataOptionLink(string fullPagename) {
        return DataOptionsDictionary.Remove(fullPagename);
    }

    /// <summary>
    /// Looks up the link under the old name, removes it, sets the new page number, and stores it
    /// again under the NameComplete recomputed from the page. Returns false with an empty out name
    /// when the old name is not found.
    /// </summary>
    public bool ReNamePage(int newNumber, string oldFullPageName, out string newFullPageName) {
        newFullPageName = string.Empty;
        Aufmassassistent_DataOptionLink optionLink;
        // TryGetValue leaves optionLink null on a miss, and the null check below relies on that.
        DataOptionsDictionary.TryGetValue(oldFullPageName, out optionLink);
        if (optionLink != null) {
            bool removeret = DataOptionsDictionary.Remove(oldFullPageName);
            // The page number is changed only after the removal, because NameComplete is read
            // again for the new key.
            optionLink.Page.PageNumber = newNumber;
            DataOptionsDictionary.Add(optionLink.Page.NameComplete, optionLink);
            newFullPageName = optionLink.Page.NameComplete;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null when the page name is not stored.
    /// </summary>
    private Aufmassassistent_DataOptionLink searchForLinkItem(string fullPageName) {
        Aufmassassistent_DataOptionLink linkItem;
        DataOptionsDictionary.TryGetValue(fullPageName, out linkItem);
        return linkItem;
    }

    /*
     * #############################################################
     * #############################################################
     * Area for connecting Data with Model with GraphicInterface
     * #############################################################
     * #############################################################
     */

    public void DrawComplete(graphicDataSourceModule GI) {
        // if graphic interface is null, abort the drawing
        if (GI != null) {
            // now clear all existing objects
            GI.GL.Clear();
            // now call drawing method of every object, used in the project
            RootNode.DrawNodeObject(GI);
        }
    }

    /*
     * #############################################################
     * Methodes
     * #############################################################
     */

    /*
     * List of Page Number activ int DataOptionsDictionary
     */
    internal List<int> GetListActivNumbers() {
        // Collects the page numbers other than 0 from every link, in dictionary order. Duplicate
        // numbers are kept.
        var listen = new List<int>();
        foreach (var item in DataOptionsDictionary) {
            if (item.Value.Page.PageNumber != 0) {
                listen.Add(item.Value.Page.PageNumber);
            }
        }
        return listen;
    }

    /// <summary>
    /// The indexer setter adds a new entry or replaces an existing one, so this never throws on an
    /// existing name.
    /// </summary>
    internal void SaveDataOptionLink(string nameComplete, Aufmassassistent_DataOptionLink checkInObject) {
        DataOptionsDictionary[nameComplete] = checkInObject;
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for an unknown name, so callers can check
    /// DataOptionContains first.
    /// </summary>
    internal Aufmassassistent_DataOptionLink LoadDataOptionLink(string pageName) {
        return DataOptionsDictionary[pageName];
    }

    internal bool DataOptionContains(string pageName) {
        return DataOptionsDictionary.ContainsKey(pageName);
    }

    /// <summary>
    /// Calls lockDataSet on the stored link. An unknown page name throws KeyNotFoundException
    /// before the call is made.
    /// </summary>
    internal void LockDataOptionLink(string pageName) {
        bool islock = DataOptionsDictionary[pageName].lockDataSet();
    }

}
}
