/*
 * Shows the structure under GARVOTOR_Oberbauten._Instance.Data.MainDirectory as a tree of folders,
 * Oberbau objects, their Schichten, one "Leistungsverzeichnis" group per Schicht, position lists
 * and positions, with a property grid below for the focused item. SetDataSource rebuilds the tree
 * from the model and keeps the scroll offsets, the expanded nodes and the focus remembered by
 * Fachkonzept._Instance; the _isLoadingDataSource flag holds back focus events during that
 * rebuild. When the user moves the focus, the node's ancestors up to the nearest folder are
 * collected and handed to Fachkonzept._Instance.setCurrentObjects, and the layer move buttons
 * follow that state. Toolbar and context menu items mostly forward to Fachkonzept methods after a
 * check or a confirmation prompt. Property grid edits pass through a validate/change handler pair
 * that rejects a non-positive thickness before Fachkonzept._Instance.refreshAll runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using solsaBex;
using torvaRel;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using fennoNor.Extensions.Generic;
using torviVik;

using HB_ObjectType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType;
using Sparte = solsaBex.garvotor_interface_oberbauten3D_Definition.Sparte;
using SchichtConstruction = solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtConstruction;


namespace norsaNo
{
    /// <summary>
    /// Single shared control: the constructor is private, so code outside the class reaches it only
    /// through _Instance. Tree, property grid, toolbar and popup menu are built in
    /// InitializeComponent, and all state that is shared between handlers lives in the private
    /// fields below.
    /// </summary>
    public sealed class xctrlObjektdaten : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the one instance. Both the constructor and the _Instance getter assign it, so it
        /// already points at the new control while SetIcons runs inside the constructor.
        /// </summary>
        private static xctrlObjektdaten instance = null;
        /// <summary>
        /// True only between the start and end of SetDataSource. treeList_FocusedNodeChanged
        /// returns at once while it is set, so the many SetFocusedNode calls made by selectNode
        /// during the rebuild do not send half-restored selections to Fachkonzept.
        /// </summary>
        private bool _isLoadingDataSource = false;

        /// <summary>
        /// Stores the Tag objects of expanded nodes, not the nodes themselves, because
        /// SetDataSource clears every node and creates new ones; ExpandSavedNodes later matches the
        /// new nodes against these tags with Equals.
        /// </summary>
        private List<object> _expandedTreeNodes = new List<object>();
        /// <summary>
        /// Filter handed to OberbautenByType when the tree is built; it starts empty and is
        /// replaced by reference in SetTypeList.
        /// </summary>
        private List<HB_ObjectType> _typeList = new List<HB_ObjectType>();

        /// <summary>
        /// InitializeComponent has to run before SetIcons, because SetIcons writes images into bar
        /// items that InitializeComponent creates.
        /// </summary>
        private xctrlObjektdaten()
        {
            InitializeComponent();
            instance = this;

            SetIcons();
        }

        #region Properties

        /// <summary>
        /// Creates the control on first access and returns the same object on every later call;
        /// being the only caller of the private constructor, it decides when the designer
        /// components are built.
        /// </summary>
        public static xctrlObjektdaten _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlObjektdaten();
                }

                return instance;
            }
        }

        #endregion

        #region GUI Manipulation

        /// <summary>
        /// Gives each bar item a 24 by 24 image looked up by key in the shared image management;
        /// each popup item uses the same key as its toolbar counterpart, for example
        /// "plus_directory" for both add layer items.
        /// </summary>
        private void SetIcons()
        {
            barButtonItemCreateFolder.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("create_folder", true, 24, 24);

            barButtonItemCreateMakro.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("create_macro", true, 24, 24);

            barButtonItemAddLayer.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("plus_directory", true, 24, 24);

            barButtonItemChangePosition.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("change_position", true, 24, 24);

            barButtonItemDeleteObject.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete_object", true, 24, 24);

            barButtonItemUserDefinedFormula.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("user_defined_formula", true, 24, 24);

            barButtonItemPopupAddLayer.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("plus_directory", true, 24, 24);

            barButtonItemPopupChangePosition.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("change_position", true, 24, 24);

            barButtonItemPopupDeleteObject.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete_object", true, 24, 24);

            barButtonItemPopupCopyLayer.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copy_structure", true, 24, 24);

            barButtonItemLayerDown.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_down", true, 24, 24);

            barButtonItemLayerUp.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_up", true, 24, 24);
        }

        /// <summary>
        /// Only stores the list reference; the tree shows the new filter after the next
        /// SetDataSource, which passes it to GetOberbautenByType for every folder.
        /// </summary>
        public void SetTypeList(List<HB_ObjectType> typeList)
        {
            _typeList = typeList;
        }

        #endregion

        #region TreeList

        // treeList control created

        private void xctrlObjektdaten_Load(object sender, EventArgs e)
        {
            // Runs once when the control is loaded; it leaves an empty tree that has its single
            // column, and SetDataSource fills it later.
            InitializeTreeList();
        }

        // initialize TreeList
        public void InitializeTreeList()
        {
            // The image list set here is the one whose indexes treeList_GetSelectImage returns.
            // Columns are cleared before exactly one is added, so a repeated call does not stack
            // columns, and every AppendNode call in this class passes a one-element value array
            // for this column.
            treeList.SelectImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
            treeList.Nodes.Clear();
            treeList.Columns.Clear();
            treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn() 
                { Caption = "Objektstruktur", 
                    VisibleIndex = 0 });
        }

        // set back color when node is focused
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Only the focused node gets the green back colour; the same colour is set for
            // SelectedRow in InitializeComponent.
            if (!e.Node.Focused) return;
            e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
        }

        // set image index to display the correct image for the node
        private void treeList_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // Nodes whose Tag does not implement garvotor_interface_node_iconname keep the tree's
            // default image, because the handler returns without setting NodeImageIndex.
            garvotor_interface_node_iconname dataSourceTag = (e.Node.Tag as garvotor_interface_node_iconname);
            if (dataSourceTag == null)
            {
                return;
            }
            // The icon name from the tag is turned into an index into _ImageCollectionTree, which
            // InitializeTreeList sets as the select image list.
            e.NodeImageIndex = solsaBex.InterfaceToolTreeListUpdate._Instance.GetImageIndex(dataSourceTag.GetNodeIconName());
        }

        // set datasource
        public void SetDataSource()
        {
            // Set first so that clearing and refilling the nodes, and the focus changes made by
            // selectNode, do not reach treeList_FocusedNodeChanged and change Fachkonzept's
            // current objects.
            _isLoadingDataSource = true;
            // save scroll position
            int topNodeIndex = treeList.TopVisibleNodeIndex;

            // The horizontal offset is saved too, since rebuilding resets both scroll positions.
            var leftCoord = treeList.LeftCoord; // Pan - links/rechts

            // Must run before Nodes.Clear, because afterwards there are no nodes left to read the
            // expanded state from.
            SaveExpandedNodes();
            treeList.Nodes.Clear();

            // The main directory becomes the only top-level node, appended with a null parent;
            // AddDirectoryToTreeList then builds everything below it.
            OberbauDirectory startDirectory = GARVOTOR_Oberbauten._Instance.Data.MainDirectory;
            TreeListNode rootNode = treeList.AppendNode(new object[] { startDirectory.Name }, null, startDirectory);

            AddDirectoryToTreeList(startDirectory, rootNode);

            // selectNode focuses the node of the last selected object and expands its ancestors.
            // ExpandSavedNodes runs afterwards and sets every node's Expanded to whether its tag
            // was saved, so the saved set decides the final expansion.
            selectNode();
            ExpandSavedNodes();

            // Scroll positions are restored only after expansion, because expanding and collapsing
            // change which node sits at a given visible index.
            treeList.TopVisibleNodeIndex = topNodeIndex;

            treeList.LeftCoord = leftCoord; // Pan - links/rechts

            // The flag is cleared before the focus handler is called directly. With no current
            // folder in Fachkonzept, that call publishes whatever node is focused now; the handler
            // ignores its null arguments and returns if no node is focused.
            _isLoadingDataSource = false;
            if (Fachkonzept._Instance._ActOrdner == null)
            {
                treeList_FocusedNodeChanged(null, null);
            }
        }

        // add all directory and its subdirectories to the treelist
        private void AddDirectoryToTreeList(OberbauDirectory directory, TreeListNode rootNode)
        {
            // Subfolders are appended before the Oberbau objects, so within a folder the folders
            // come first. Recursion goes depth-first, so each subfolder is complete before its
            // next sibling is added.
            foreach (OberbauDirectory subDirectory in directory.SubDirectories)
            {
                TreeListNode subNode = treeList.AppendNode(new object[] { subDirectory.Name }, rootNode, subDirectory);
                AddDirectoryToTreeList(subDirectory, subNode);
            }

            // Only Oberbau objects returned for the current _typeList are shown, and null entries
            // are skipped.
            foreach (GARVOTOR_Oberbau oberbau in directory.GetOberbautenByType(_typeList))
            {
                if (oberbau != null)
                {
                    TreeListNode oberbauNode = treeList.AppendNode(new object[] { oberbau.Name }, rootNode, oberbau);

                    // Schichten whose _Construction is Flaeche get no node. Every other Schicht
                    // gets a node with a "Leistungsverzeichnis" child whose tag is the Schicht's
                    // _PositionListGroup, and the position lists hang below that child.
                    foreach (GARVOTOR_Schicht schicht in oberbau.SchichtenList.Where(s => s._Construction != SchichtConstruction.Flaeche))
                    {
                        TreeListNode schichtNode = treeList.AppendNode(new object[] { schicht._Name }, oberbauNode, schicht);

                        TreeListNode positionListGroupNode = treeList.AppendNode(new object[] { "Leistungsverzeichnis" }, schichtNode, schicht._PositionListGroup);
                        AddPositionsToTreeList("Volumen", schicht._PositionListGroup._PositionList_Volumen, positionListGroupNode);
                        // The surface list caption depends on the Sparte: "Grabenbreite" for
                        // Entwaesserung, "Fläche" otherwise.
                        string titel_flaeche = "Fläche";
                        if (oberbau.Sparte == Sparte.Entwaesserung)
                            titel_flaeche = "Grabenbreite";
                        AddPositionsToTreeList(titel_flaeche, schicht._PositionListGroup._PositionList_Oberflaeche, positionListGroupNode);
                        // Tunnel objects get two further lists, "Unterseite" and "Mittlere
                        // Fläche", after the volume and surface lists.
                        if (oberbau.Sparte == Sparte.Tunnel)
                        {
                            AddPositionsToTreeList("Unterseite", schicht._PositionListGroup._PositionList_Unterseite, positionListGroupNode);
                            AddPositionsToTreeList("Mittlere Fläche", schicht._PositionListGroup._PositionList_MittlereFlaeche, positionListGroupNode);
                        }
                        // Line types get two more lists. The length list is titled "Länge" for
                        // Sonderschicht_Linie and "Wegelänge" for Oberbau_Linie; the
                        // _PositionList_Stueck list follows it.
                        if (oberbau.InternalType == HB_ObjectType.Sonderschicht_Linie || oberbau.InternalType == HB_ObjectType.Oberbau_Linie)
                        {
                            string title = oberbau.InternalType == HB_ObjectType.Sonderschicht_Linie ? "Länge" : "Wegelänge";
                            AddPositionsToTreeList(title, schicht._PositionListGroup._PositionList_Laenge, positionListGroupNode);
                            AddPositionsToTreeList(titel_flaeche, schicht._PositionListGroup._PositionList_Stueck, positionListGroupNode);
                        }
                    }
                }
            }
        }

        private void AddPositionsToTreeList(String groupName, GARVOTOR_PositionList positionList, TreeListNode rootNode)
        {
            // Adds one node for the list, tagged with the list itself, and one child per position
            // in list order, labelled by getPositionsbezeichnung. An empty list still gets its
            // caption node, so it can be focused and deleted.
            TreeListNode positionListNode = treeList.AppendNode(new object[] { groupName }, rootNode, positionList);
            positionList._InternalPositionList.ForEach(p => treeList.AppendNode(new object[] { getPositionsbezeichnung(p) }, positionListNode, p));
        }

        public void ExpandDirectoryNodes()
        {
            // Expands every folder node and collapses every other node, because Expanded is set
            // for each node, not only for folders.
            treeList.NodesIterator.Do(n => n.Expanded = n.Tag is OberbauDirectory);
        }

        public void ExpandNode(object expandObject)
        {

            // Compares tags with Equals, so every node whose tag matches the object is expanded
            // together with its whole subtree.
            treeList.NodesIterator.All
                .Where(n => n.Tag.Equals(expandObject))
                .ForEach(n => n.ExpandAll());
        }

        private void SaveExpandedNodes()
        {
            // Reads the whole tree, including nodes inside collapsed parents, and keeps the tags
            // of nodes that are expanded.
            _expandedTreeNodes = treeList.NodesIterator.All.Where(n => n.Expanded).Select(n => n.Tag).ToList();
        }

        private void ExpandSavedNodes()
        {
            treeList.NodesIterator.Do
            (
                (n) =>
                {
                    // A node ends up expanded only if one of the saved tags equals its tag; nodes
                    // without a saved match are collapsed.
                    n.Expanded = _expandedTreeNodes.Any(en => en.Equals(n.Tag));
                }
            );
        }

        #endregion

        #region PropertyGrid

        /// <summary>
        /// Zeigt die Eigenschaften eines Objektes im Properitgrid an.
        /// </summary>
        /// <param name="actObject">Das Objekt, dessen Eigenschaften angezeigt werden sollen.</param>
        public void setPropertyGrid(Object actObject)
        {
            // Cleared first so that a null argument leaves the grid empty instead of showing the
            // previous object.
            propertyGridControlOberbauten.SelectedObject = null;
            if (actObject != null)
            {
                if (actObject is GARVOTOR_Oberbau)
                {
                    // The type is wrapped in a DynamicTypeDescriptor so rows can be removed per
                    // object: Tunnel hides "Breite" and "mittleres Gefälle", types declared before
                    // Oberbau_Linie in HB_ObjectType hide only "mittleres Gefälle", and all others
                    // hide only "Breite".
                    var dynamicType = new DynamicTypeDescriptor(typeof(GARVOTOR_Oberbau));
                    var oberbau = (GARVOTOR_Oberbau) actObject;
                    if(oberbau.Sparte == Sparte.Tunnel){
                        dynamicType.RemoveProperty("Breite");
                        dynamicType.RemoveProperty("mittleres Gefälle");}
                    else if(oberbau.InternalType < HB_ObjectType.Oberbau_Linie){
                        dynamicType.RemoveProperty("mittleres Gefälle");}
                    else{
                        dynamicType.RemoveProperty("Breite");}

                    propertyGridControlOberbauten.SelectedObject = dynamicType.FromComponent(oberbau);
                }
                else if (actObject is GARVOTOR_Schicht)
                {
                    // A Schicht keeps all its rows unless its parent Oberbau is an Entwaesserung
                    // object, which hides "Querschnitt". A Schicht without a parent keeps every
                    // row.
                    var dynamicType = new DynamicTypeDescriptor(typeof(GARVOTOR_Schicht));
                    var schicht = (GARVOTOR_Schicht)actObject;
                    var oberbau = schicht.GetParentOberbau();
                    if (oberbau != null)
                    {
                        if(oberbau.Sparte == Sparte.Entwaesserung){
                            dynamicType.RemoveProperty("Querschnitt");
                        }

                    }

                    propertyGridControlOberbauten.SelectedObject = dynamicType.FromComponent(schicht);
                }
                else
                {
                    // Objects of any other type, such as folders, lists and positions, are shown
                    // unwrapped with all their properties.
                    propertyGridControlOberbauten.SelectedObject = actObject;
                }
            }
            // NoSort keeps the rows in the order the object supplies them instead of sorting them
            // by name.
            propertyGridControlOberbauten.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGridControlOberbauten.Refresh();

            // The combo box editors are attached only for a Schicht, and only after SelectedObject
            // is set, because the "Material" and "Gewerk" rows they look up by caption exist only
            // then.
            var actSchicht = actObject as GARVOTOR_Schicht;
            if (actSchicht != null)
            {
                setPropertyGridDropDownValues();

                // When the Schicht already has a ComponentType, "Baustoff" is locked, matching the
                // state that propertyGridControlOberbauten_CellValueChanged sets when a component
                // type is chosen.
                if (actSchicht.ComponentType != null)
                {
                    propertyGridControlOberbauten.Rows["Baustoff"].Properties.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Einstellen einer Dropdownliste für Gewerk und Material für GARVOTOR_Schichten im Properitygrid
        /// </summary>
        public void setPropertyGridDropDownValues()
        {
            // Runs each time a Schicht is shown. Clearing the repositories first keeps repeated
            // calls from piling up combo boxes. If any step throws, the exception is swallowed and
            // the grid keeps whatever editors were attached before it.
            try
            {
                // Clear existing repositories
                propertyGridControlOberbauten.RepositoryItems.Clear();

                // Add repository for Material
                var row = propertyGridControlOberbauten.GetRowByCaption("Material");
                // GetRowByCaption gives null when no row has that caption, so the block is skipped
                // and nothing is attached.
                if (row != null)
                {
                    var repo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

                    // NoneMaterial goes in first, at index 0, so the user can choose no material;
                    // the material list sorted by Bezeichnung follows it.
                    int noneId = repo.Items.Add(ObreDex.StyleManagement.NoneMaterial);

                    repo.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung.ToList());
                    // HideTextEditor turns the combo into a pick list: values can only be chosen
                    // from the items, not typed.
                    repo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

                    int reposIndex = propertyGridControlOberbauten.RepositoryItems.Add(repo);

                    row.Properties.RowEdit = repo;

                    // Committing on EditValueChanged makes a pick take effect at once, raising
                    // CellValueChanged without the user leaving the cell.
                    repo.EditValueChanged += new EventHandler(RepositoryItemComboBox_MaterialChanged);
                }

                // Add repository for Gewerk
                row = propertyGridControlOberbauten.GetRowByCaption("Gewerk");
                if (row != null)
                {
                    var repo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The Gewerk list holds the component types, so a pick here reaches the
                    // ComponentType handling in propertyGridControlOberbauten_CellValueChanged
                    // through the same commit handler.
                    repo.Items.AddRange(solvino.garvotor_ComponentTypes._Instance.ComponentTypeList);
                    repo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    int reposIndex = propertyGridControlOberbauten.RepositoryItems.Add(repo);

                    row.Properties.RowEdit = repo;

                    repo.EditValueChanged += new EventHandler(RepositoryItemComboBox_MaterialChanged);
                }
            }
            catch
            {
            }
        }

        private void RepositoryItemComboBox_MaterialChanged(object sender, EventArgs e)
        {
            // PostEditor writes the combo value into the selected object and raises
            // CellValueChanged, which ends in Fachkonzept._Instance.refreshAll.
            propertyGridControlOberbauten.PostEditor();
        }

        /// <summary>
        /// Liefert das aktuelle Objekt, dessen Eigenschaften im Properitygrid angezeigt werden/wurden.
        /// </summary>
        /// <returns></returns>
        public Object GetSelectedObject()
        {
            // Unwraps a DynamicTypeDescriptor to its Component, so callers get the GARVOTOR object
            // whether or not setPropertyGrid wrapped it.
            Object retVal = null;
            if (propertyGridControlOberbauten.SelectedObject is DynamicTypeDescriptor)
            {
                retVal = ((DynamicTypeDescriptor)propertyGridControlOberbauten.SelectedObject).Component;
            }
            else
            {
                retVal = propertyGridControlOberbauten.SelectedObject;
            }

            return retVal;
        }

        #endregion

        #region Mauserereignisse

        /// <summary>
        /// Thickness before the edit, captured in ValidatingEditor and written back by
        /// CellValueChanged when the new value is not positive.
        /// </summary>
        private Double oldThicknessValue;

        /// <summary>
        /// Parsed new thickness, written by both grid handlers.
        /// </summary>
        private Double newThicknessValue;

        /// <summary>
        /// Set only while CellValueChanged writes a value back, so the validation caused by that
        /// write does not reset the change flags.
        /// </summary>
        private Boolean ThicknessIsChanging = false;

        /// <summary>
        /// Passes the outcome of ValidatingEditor to CellValueChanged: true only when old and new
        /// thickness both parse and differ.
        /// </summary>
        private Boolean ThicknessHasChanged = false;

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Ignored while SetDataSource rebuilds the tree, so only a focus change by the user,
            // or the direct call at the end of SetDataSource, updates the current objects.
            if (treeList.FocusedNode == null || _isLoadingDataSource) return;

            OberbauDirectory actDirectory = null;
            GARVOTOR_Oberbau actGarvotorOberbau = null;
            GARVOTOR_Schicht actGarvotorSchicht = null;
            GARVOTOR_PositionListGroup actGarvotorPositionListGroup = null;
            GARVOTOR_PositionList actGarvotorPositionList = null;
            GARVOTOR_Position actGarvotorPosition = null;

            // The list starts at the focused node and climbs through its parents until it reaches
            // a folder. Focusing a position yields position, list, group, Schicht, Oberbau and
            // folder, which sets all six; focusing a folder yields only that folder and leaves the
            // rest null.
            var parentNodes = loopThroughAllParentNodesAndGetAllObjects(treeList.FocusedNode);
            foreach (Object x in parentNodes)
            {
                if (x is GARVOTOR_Position)
                {
                    actGarvotorPosition = (GARVOTOR_Position)x;
                }
                else if (x is GARVOTOR_PositionList)
                {
                    actGarvotorPositionList = (GARVOTOR_PositionList)x;
                }
                else if (x is GARVOTOR_PositionListGroup)
                {
                    actGarvotorPositionListGroup = (GARVOTOR_PositionListGroup)x;
                }
                else if (x is GARVOTOR_Schicht)
                {
                    actGarvotorSchicht = (GARVOTOR_Schicht)x;
                }
                else if (x is GARVOTOR_Oberbau)
                {
                    actGarvotorOberbau = (GARVOTOR_Oberbau)x;
                }
                else if (x is OberbauDirectory)
                {
                    actDirectory = (OberbauDirectory)x;
                }
            }

            // Setzen der aktuell ausgewählten Objekte (Ordner, Oberbau, Schicht, Posität, ...)
            Fachkonzept._Instance.setCurrentObjects(actDirectory, actGarvotorOberbau, actGarvotorSchicht, actGarvotorPositionListGroup, actGarvotorPositionList, actGarvotorPosition);

            // Runs after setCurrentObjects, since it reads the new current Oberbau and Schicht
            // back from Fachkonzept.
            SetLayerMoveButtons();
        }


        /// <summary>
        /// Both buttons start disabled and are enabled only when an Oberbau and a Schicht are
        /// current. A Schicht that is both first and last, as in an Oberbau with one layer, keeps
        /// both disabled.
        /// </summary>
        public void SetLayerMoveButtons()
        {
            // alle zunächst deaktivieren
            barButtonItemLayerDown.Enabled = false;
            barButtonItemLayerUp.Enabled = false;

            if (Fachkonzept._Instance._CurrentOberbau != null)
            {
                var oSchicht = Fachkonzept._Instance._ActSchicht;
                if (oSchicht != null)
                {
                    // wenn nicht letzte schicht dann aktivieren
                    if (!Fachkonzept._Instance._CurrentOberbau.IsLastLayer(oSchicht))
                        barButtonItemLayerDown.Enabled = true;
                    if (!Fachkonzept._Instance._CurrentOberbau.IsFirstLayer(oSchicht))
                        barButtonItemLayerUp.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Recursion stops at the first folder it meets, so only the innermost folder holding the
        /// node is returned, not the outer folders. Each call puts its own tag before the tags of
        /// its ancestors.
        /// </summary>
        private List<Object> loopThroughAllParentNodesAndGetAllObjects(TreeListNode currentNode)
        {
            List<Object> retVal = new List<object>();

            retVal.Add(currentNode.Tag);

            if (!(currentNode.Tag is OberbauDirectory))
            {
                List<Object> objectsOfParentNode = new List<object>();
                if (currentNode.ParentNode != null)
                {
                    objectsOfParentNode = loopThroughAllParentNodesAndGetAllObjects(currentNode.ParentNode);
                }

                foreach (Object x in objectsOfParentNode)
                {
                    retVal.Add(x);
                }
            }

            return retVal;
        }

        /// <summary>
        /// The tree has one top-level node, the main directory, so the loop runs once; it focuses
        /// the root when the root is the remembered folder and then searches the descendants.
        /// </summary>
        public void selectNode()
        {
            foreach (TreeListNode startNode in treeList.Nodes)
            {
                // set nodefocused to last selected folder
                Object firstNode = (OberbauDirectory)startNode.Tag;              
                if ((OberbauDirectory)firstNode == Fachkonzept._Instance._ActOrdner)
                {
                    var i = treeList.SetFocusedNode(startNode);
                }

                if (startNode.HasChildren)
                {
                    // The descendants are searched even when the root was focused, so a deeper
                    // remembered object takes over the focus.
                    loopThroughAllNodesAndSelect(startNode);
                }
            }
        }

        /// <summary>
        /// Compares every child tag with each remembered object in Fachkonzept: folder, Oberbau,
        /// Schicht, group, list and position. A match focuses the node and expands its parent.
        /// Matches found later, deeper in the tree, replace earlier focus, so the most specific
        /// remembered object ends up focused.
        /// </summary>
        private void loopThroughAllNodesAndSelect(TreeListNode parentNode)
        {            
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object nodeTag = node.Tag;

                //set nodefocused to last selected folder
                if (Fachkonzept._Instance._ActOrdner != null)
                {
                    // The exact types are compared before the cast, so the cast runs only on a tag
                    // of the same type as the remembered folder.
                    if (Fachkonzept._Instance._ActOrdner.GetType() == nodeTag.GetType())
                    {
                        if (Fachkonzept._Instance._ActOrdner == (OberbauDirectory)nodeTag)
                        {
                            treeList.SetFocusedNode(node);
                            // Nodes im Baum expandieren
                            expandParentNodeRecursively(node);
                        }

                        // Every folder is searched whether or not it matched, since the remembered
                        // folder or Oberbau can lie anywhere below it.
                        if (node.HasChildren)
                        {
                            loopThroughAllNodesAndSelect(node);
                        }
                    }
                }

                //set nodefocused to last selected Fachkonzept._Instance._Oberbau
                if (Fachkonzept._Instance._CurrentOberbau != null)
                {
                    if (Fachkonzept._Instance._CurrentOberbau.GetType() == nodeTag.GetType())
                    {
                        // Children of an Oberbau are searched only when that Oberbau is the
                        // remembered one; the Schicht, group, list and position are looked for
                        // only along that path.
                        if (Fachkonzept._Instance._CurrentOberbau == (GARVOTOR_Oberbau)nodeTag)
                        {
                            treeList.SetFocusedNode(node);
                            treeList.FocusedNode.ParentNode.Expanded = true;
                            if (node.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                //set nodefocused to last selected Schicht               
                if (Fachkonzept._Instance._ActSchicht != null)
                {
                    if (Fachkonzept._Instance._ActSchicht.GetType() == nodeTag.GetType())
                    {
                        if (Fachkonzept._Instance._ActSchicht == (GARVOTOR_Schicht)nodeTag)
                        {
                            var i = treeList.SetFocusedNode(node);

                            treeList.FocusedNode.ParentNode.Expanded = true;

                            if (node.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                // set nodefoucsed to last selected Fachkonzept._Instance._ActPositionListGroup
                if (Fachkonzept._Instance._ActPositionListGroup != null)
                {
                    if (Fachkonzept._Instance._ActPositionListGroup.GetType() == nodeTag.GetType())
                    {
                        if (Fachkonzept._Instance._ActPositionListGroup == (GARVOTOR_PositionListGroup)nodeTag)
                        {
                            var i = treeList.SetFocusedNode(node);
                            treeList.FocusedNode.ParentNode.Expanded = true;

                            if (node.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                // set nodefoucsed to last selected Fachkonzept._Instance._ActPositionList
                if (Fachkonzept._Instance._ActPositionList != null)
                {
                    if (Fachkonzept._Instance._ActPositionList.GetType() == nodeTag.GetType())
                    {
                        if (Fachkonzept._Instance._ActPositionList == (GARVOTOR_PositionList)nodeTag)
                        {
                            treeList.SetFocusedNode(node);
                            treeList.FocusedNode.ParentNode.Expanded = true;

                            if (node.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                //set nodefocused to last selected Fachkonzept._Instance._ActPosition
                if (Fachkonzept._Instance._ActPosition != null)
                {
                    if (Fachkonzept._Instance._ActPosition.GetType() == nodeTag.GetType())
                    {
                        if (Fachkonzept._Instance._ActPosition == (GARVOTOR_Position)nodeTag)
                        {
                            var i = treeList.SetFocusedNode(node);
                            treeList.FocusedNode.ParentNode.Expanded = true;
                            if (node.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Climbs to the root and expands each ancestor, so the given node becomes visible; the
        /// node itself is not expanded.
        /// </summary>
        private void expandParentNodeRecursively(TreeListNode childNode)
        {
            if (childNode != null)
            {
                if (childNode.ParentNode != null)
                {
                    childNode.ParentNode.Expanded = true;
                    expandParentNodeRecursively(childNode.ParentNode);
                }
            }
        }

        /// <summary>
        /// Builds the tree label of a position. Without an internal position the label is _PosNr.
        /// With one, ValueOZ "1.10", Kurztext "Frostschutz" and link text "M1" give "1.10:
        /// Frostschutz|M1"; an empty Kurztext or link text drops its part.
        /// </summary>
        private String getPositionsbezeichnung(GARVOTOR_Position position)
        {
            var internalPosition = position.GetInternalPosition();

            String retVal = position._PosNr;
            String positionKurztext = "";
            String positionMaterialLink = "";
            if (internalPosition != null)
            {
                // Füge die Ordnungszahl der Position als Bezeichnung in den Tree ein
                retVal = internalPosition.ValueOZ;

                // Ermittle den Kurztext der OZ und zeige zusätzlich diese im Tree an, wenn vorhanden
                positionKurztext = internalPosition.Kurztext;

                // Ermittle den MaterialLink der OZ und zeige zusätzlich diese im Tree an, wenn vorhanden
                positionMaterialLink = internalPosition.StyleLink.ToString();
            }

            if (positionKurztext != "")
            {
                retVal = retVal + ": " + positionKurztext;
            }

            if (positionMaterialLink != "")
            {
                retVal = retVal + "|" + positionMaterialLink;
            }

            return retVal;
        }

        /// <summary>
        /// Button-Actions werden gemäß Auswahl in Struktur und Newss aktiviert bzw. deaktiviert
        /// </summary>
        public void SetButtonsEnabled()
        {
            // Each toolbar button is enabled according to the object it needs being present in
            // Fachkonzept; the delete and create folder buttons are not changed here.
            barButtonItemChangePosition.Enabled = Fachkonzept._Instance._ActPositionList != null;

            barButtonItemUserDefinedFormula.Enabled = Fachkonzept._Instance._ActSchicht != null;

            barButtonItemAddLayer.Enabled = Fachkonzept._Instance._CurrentOberbau != null;

            barButtonItemCreateMakro.Enabled = Fachkonzept._Instance._ActOrdner != null;
        }

        /// <summary>
        /// Im Hauptmenu wird Ordner anlegen Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemCreateFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Also reached from no popup item; the create folder toolbar button is hidden in
            // InitializeComponent.
            Fachkonzept._Instance.ShowOrdnerAnlegen();
        }

        /// <summary>
        /// Im Hauptmenu wird Deckenmakro anlegen Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemCreateMakro_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowDeckenmakroAnlegen();
        }

        /// <summary>
        /// Im Hauptmenu wird Schicht anlegen Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemAddLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both the toolbar and the popup add layer items end here, so the check covers both
            // entry points.
            if (Fachkonzept._Instance._CurrentOberbau == null)
            {
                garvotorMessageBox.ShowMessage("Bevor Sie eine neue Schicht hinzufügen können, müssen Sie ein neue Objektdefinition erstellen.", "Hinweis!");
            }
            else
            {
                Fachkonzept._Instance.ShowSchichtHinzufuegen();
            }
        }

        /// <summary>
        /// Im Hauptmenu wird Positionen ändern Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemChangePosition_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowSchichtPositionAendern();
        }

        /// <summary>
        /// Im Hauptmenu wird Objekt löschen Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemDeleteObject_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shared by the toolbar and the popup delete items; the action depends on the type of
            // the focused node's tag.
            if (treeList.FocusedNode == null)
            {
                MessageBox.Show("Bevor Sie auf das Löschen Symbol klicken, bitte den zu löschenden Eintrag auswählen.", "Hinweis!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            OberbauDirectory dir = null;
            GARVOTOR_Oberbau garvotor_oberbau = null;
            GARVOTOR_Schicht garvotor_schicht = null;
            GARVOTOR_PositionListGroup garvotor_posListGro = null;
            GARVOTOR_PositionList garvotor_posList = null;
            GARVOTOR_Position garvotor_pos = null;

            object actObjekt = treeList.FocusedNode.Tag;

            if (actObjekt is OberbauDirectory)
            {
                // Folders need a confirmation like every other type, and the main directory is
                // refused with a message before any prompt is shown.
                dir = (OberbauDirectory)actObjekt;

                // Verzeichnis-Objekt ist das der Wurzel, welches nicht gelöscht werden können soll
                if (dir == GARVOTOR_Oberbauten._Instance.Data.MainDirectory)
                {
                    MessageBox.Show("Der Hauptordner kann nicht gelöscht werden", "Hinweis!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if(MessageBox.Show("Wollen Sie wirklich den Ordner\n" + dir.Name + "\n\nmit allen Elementen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Fachkonzept._Instance.deleteOrdner(dir);
            }
            else if (actObjekt is GARVOTOR_Oberbau)
            {
                garvotor_oberbau = (GARVOTOR_Oberbau)actObjekt;
                if (MessageBox.Show("Wollen Sie wirklich die Objektdefinition\n" + garvotor_oberbau.Name + "\n\nmit allen Elementen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Fachkonzept._Instance.deleteOberbau(garvotor_oberbau);
            }
            else if (actObjekt is GARVOTOR_Schicht)
            {
                garvotor_schicht = (GARVOTOR_Schicht)actObjekt;
                if (MessageBox.Show("Wollen Sie wirklich die Schicht\n" + garvotor_schicht._Name + "\n\nmit allen Elementen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Fachkonzept._Instance.deleteSchicht(garvotor_schicht);
            }
            else if (actObjekt is GARVOTOR_PositionListGroup)
            {
                garvotor_posListGro = (GARVOTOR_PositionListGroup)actObjekt;
                if (MessageBox.Show("Wollen Sie wirklich die Leistungsverzeichnis-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Fachkonzept._Instance.deletePositionListGroup(garvotor_posListGro);
            }
            else if (actObjekt is GARVOTOR_PositionList)
            {
                garvotor_posList = (GARVOTOR_PositionList)actObjekt;

                // The prompt wording follows the list type; answering No returns before
                // deletePositionList is called.
                if (garvotor_posList._InternalTyp == GARVOTOR_PositionList.Typ.Volumen)
                {
                    if (MessageBox.Show("Wollen Sie wirklich die Volumen-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                else if (garvotor_posList._InternalTyp == GARVOTOR_PositionList.Typ.Oberflaeche)
                {
                    string m_s = "Fläche";
                    // The three ParentNode steps follow the shape built in AddDirectoryToTreeList:
                    // list node, "Leistungsverzeichnis" node, Schicht node, Oberbau node. This
                    // gives the same "Grabenbreite" caption the tree uses for Entwaesserung.
                    if (treeList.FocusedNode.ParentNode.ParentNode.ParentNode.Tag is GARVOTOR_Oberbau)
                        if (((GARVOTOR_Oberbau)treeList.FocusedNode.ParentNode.ParentNode.ParentNode.Tag).Sparte == Sparte.Entwaesserung)
                            m_s = "Grabenbreite";

                    if (MessageBox.Show("Wollen Sie wirklich die " + m_s + "-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                else if (garvotor_posList._InternalTyp == GARVOTOR_PositionList.Typ.Unterseite)
                {
                    if (MessageBox.Show("Wollen Sie wirklich die Unterseite-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                else if (garvotor_posList._InternalTyp == GARVOTOR_PositionList.Typ.Laenge)
                {
                    if (MessageBox.Show("Wollen Sie wirklich die Länge-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                else if (garvotor_posList._InternalTyp == GARVOTOR_PositionList.Typ.Stueck)
                {
                    if (MessageBox.Show("Wollen Sie wirklich die Stück-Liste mit allen Positionen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }

                Fachkonzept._Instance.deletePositionList(garvotor_posList);
            }
            else if (actObjekt is GARVOTOR_Position)
            {
                garvotor_pos = (GARVOTOR_Position)actObjekt;
                if (MessageBox.Show("Wollen Sie wirklich die Position löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                Fachkonzept._Instance.deletePosition(garvotor_pos);
            }
        }

        /// <summary>
        /// Im Hauptmenu wird Frei definierte Formel ändern Button klick ausgelöst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemUserDefinedFormula_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing when no Schicht is current.
            if (Fachkonzept._Instance._ActSchicht != null)
            {
                Fachkonzept._Instance._ActSchicht.ShowUserDefinedFormulaDialog();
            }
        }

        /// <summary>
        /// Liefert eine hellgrüne Farbe mit einer Transparenz in Abhängigkeit des Wertes "percent".
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        public System.Drawing.Color getGrayColorByPercentValue(int percent)
        {
            // Alpha is 20 plus the percent, clamped at 255, over the LightGreen RGB values:
            // percent 50 gives alpha 70, percent 300 gives 255. A percent below -20 gives a
            // negative alpha, FromArgb throws, and the catch returns opaque white.
            try
            {
                // Vordergrundfarbe halb transparent einfärben
                int alpha = 20 + percent;
                if (alpha > 255)
                {
                    alpha = 255;
                }
                System.Drawing.Color fixedFrontColor = Color.LightGreen;
                int red = fixedFrontColor.R;
                int green = fixedFrontColor.G;
                int blue = fixedFrontColor.B;

                return System.Drawing.Color.FromArgb(alpha, red, green, blue);
            }
            catch
            {
                return System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        private void propertyGridControlOberbauten_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // wenn Änderung gerade durch zweite Methode angestossen wird, dann die aktuelle Änderung zunächst nicht verarbeiten.
            if (ThicknessIsChanging) return;

            // Only the "Mächtigkeit (m)" row is checked. An old value of 0.2 and a typed 0.25 set
            // ThicknessHasChanged; typing 0.2 again, or text such as "abc" that does not parse,
            // clears it.
            var grid = sender as DevExpress.XtraVerticalGrid.PropertyGridControl;
            // Nur Änderungen der Mächtigkeit der Schicht prüfen
            if (grid.FocusedRow.Properties.Caption == "Mächtigkeit (m)")
            {
                // Ist der aktuelle Wert auch ein gültiger float-Wert?
                if (double.TryParse(e.Value.ToString(), out newThicknessValue))
                {
                    // Überschreibt der aktuelle Wert tatsächlich den bisherigen Wert?
                    if (double.TryParse(grid.FocusedRow.Properties.Value.ToString(), out oldThicknessValue))
                    {
                        if (newThicknessValue != oldThicknessValue)
                        {
                            ThicknessHasChanged = true;
                        }
                        else
                        {
                            ThicknessHasChanged = false;
                        }
                    }
                    else
                    {
                        ThicknessHasChanged = false;
                    }
                }
                else
                {
                    ThicknessHasChanged = false;
                }
            }
        }

        /// <summary>
        /// Runs after the value is stored. For a thickness edit flagged by ValidatingEditor, a new
        /// value of 0 or less is replaced with the old one: old 0.3 and typed 0 write 0.3 back.
        /// ThicknessIsChanging is set around the write so that the resulting validation is ignored.
        /// </summary>
        private void propertyGridControlOberbauten_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            var grid = (DevExpress.XtraVerticalGrid.PropertyGridControl)sender;
            // Kommt die Änderung von der Mächtigkeit der Schicht...
            if (e.Row.Properties.Caption == "Mächtigkeit (m)" && ThicknessHasChanged)
            {
                ThicknessIsChanging = true;

                // Wenn der neue Wert <= 0 dann den bisherigen Wert wieder zuweisen
                if (double.TryParse(e.Value.ToString(), out newThicknessValue))
                {
                    if (newThicknessValue <= 0)
                    {
                        grid.FocusedRow.Properties.Value = oldThicknessValue;
                    }                    
                }                

                ThicknessIsChanging = false;
                ThicknessHasChanged = false;
            }


            // Applies only to Schicht objects wrapped by setPropertyGrid. Clearing ComponentType
            // unlocks "Baustoff" and "Material". A chosen component type writes its Gewerk into
            // "Baustoff", fills "Material" only when it is empty or NoneMaterial, and then locks
            // "Baustoff".
            DynamicTypeDescriptor dtd = grid.SelectedObject as DynamicTypeDescriptor;
            if (dtd != null)
            {
                if (dtd.Type == typeof(GARVOTOR_Schicht))
                {
                    if (e.Row.Properties.FieldName == "ComponentType")
                    {
                        if (e.Value == null)
                        {
                            grid.Rows["Baustoff"].Properties.ReadOnly = false;
                            grid.Rows["Material"].Properties.ReadOnly = false;
                        }
                        else
                        {
                            solvino.zalroRia.garvotor_ComponentType ct = e.Value as solvino.zalroRia.garvotor_ComponentType;
                            if (ct != null)
                            {
                                grid.SetCellValue("Baustoff", e.RecordIndex, ct.Gewerk);
                                ObreDex.GARVOTORMaterial mat = grid.GetCellValue("Material", e.RecordIndex) as ObreDex.GARVOTORMaterial;
                                if (mat == null || mat.Equals(ObreDex.StyleManagement.NoneMaterial))
                                    grid.SetCellValue("Material", e.RecordIndex, ct.Material);

                                grid.Rows["Baustoff"].Properties.ReadOnly = true;
                            }
                        }
                    }
                }
            }

            // Every cell change, thickness or not, ends with a full refresh through Fachkonzept.
            Fachkonzept._Instance.refreshAll();
        }
        #endregion

        #region NodeLeftButton
        /// <summary>
        /// Reacts only to a right click with no modifier key while the tree is idle. The clicked
        /// cell's node is focused first, which runs the focus handler, so Fachkonzept's current
        /// objects match the node before any popup item acts on them.
        /// </summary>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            TreeList tl = sender as TreeList;

            if (e.Button == MouseButtons.Right)
            {
                if (Control.ModifierKeys == Keys.None &&
                    tl.State == DevExpress.XtraTreeList.TreeListState.Regular)
                {
                    Point pt = tl.PointToClient(Control.MousePosition);
                    TreeListHitInfo info = tl.CalcHitInfo(pt);

                    if (info.HitInfoType == HitInfoType.Cell)
                    {
                        tl.FocusedNode = info.Node;

                        var tag = tl.FocusedNode.Tag;

                        if (tag is OberbauDirectory)
                        {
                            barButtonItemPopupAddLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupCopyLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupChangePosition.Visibility = BarItemVisibility.Never;
                            // The main directory gets no delete entry, matching the refusal in
                            // barButtonItemDeleteObject_ItemClick.
                            if (tag != GARVOTOR_Oberbauten._Instance.Data.MainDirectory)
                            {
                                barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Always;
                            }
                            else
                            {
                                barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Never;
                            }
                           
                            popupMenuNodes.ShowPopup(Control.MousePosition);
                        }
                        else if (tag is GARVOTOR_Oberbau)
                        {
                            barButtonItemPopupAddLayer.Visibility = BarItemVisibility.Always;
                            barButtonItemPopupCopyLayer.Visibility = BarItemVisibility.Always;
                            barButtonItemPopupChangePosition.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Always;
                            popupMenuNodes.ShowPopup(Control.MousePosition);
                        }
                        else if (tag is GARVOTOR_Schicht)
                        {
                            barButtonItemPopupAddLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupCopyLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupChangePosition.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Always;
                            popupMenuNodes.ShowPopup(Control.MousePosition);
                        }
                        else if (tag is GARVOTOR_PositionListGroup)
                        {
                            // A "Leistungsverzeichnis" node gets the popup with all four items
                            // hidden.
                            barButtonItemPopupAddLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupCopyLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupChangePosition.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Never;
                            popupMenuNodes.ShowPopup(Control.MousePosition);
                        }
                        else if (tag is GARVOTOR_PositionList || tag is GARVOTOR_Position)
                        {
                            barButtonItemPopupAddLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupCopyLayer.Visibility = BarItemVisibility.Never;
                            barButtonItemPopupChangePosition.Visibility = BarItemVisibility.Always;
                            barButtonItemPopupDeleteObject.Visibility = BarItemVisibility.Never;
                            popupMenuNodes.ShowPopup(Control.MousePosition);
                        }
                    }
                }
            }
        }
        #endregion

        #region DragDrop

        /// <summary>
        /// Allows Move only when the dragged and target nodes differ, have different parents, and
        /// both parents are folders: for example, dragging an Oberbau onto a node in another
        /// folder. Everything else, including a drop within the same parent, gives None.
        /// </summary>
        private DragDropEffects GetDragDropEffect(TreeList tl, TreeListNode dragNode)
        {
            // get the node under the cursor
            TreeListNode dropNode;

            Point pt = tl.PointToClient(Control.MousePosition);
            TreeListHitInfo info = tl.CalcHitInfo(pt);
            dropNode = info.Node;

            if (dragNode != null)
                // if the node has different parent...
                if (dropNode != null && dragNode != dropNode)
                {
                    if(dragNode.ParentNode != dropNode.ParentNode)
                    {
                        if (dragNode.ParentNode.Tag is OberbauDirectory) 
                        {
                            if (dropNode.ParentNode.Tag is OberbauDirectory)
                            {
                                return DragDropEffects.Move;
                            }                            
                        }
                    }                    
                }

            return DragDropEffects.None;
        }

        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            // The dragged node comes from the drag data; DragOver repeats this check at each mouse
            // position.
            TreeListNode node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            e.Effect = GetDragDropEffect(sender as TreeList, node);
        }

        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            TreeListNode dragNode, dropNode;
            TreeList tl = sender as TreeList;
            Point pt = tl.PointToClient(new Point(e.X, e.Y));
            dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            dropNode = tl.CalcHitInfo(pt).Node;

            // Only the tree's order is changed here, by giving the dragged node the drop node's
            // index through SetNodeIndex; no method of the data model is called.
            tl.SetNodeIndex(dragNode, tl.GetNodeIndex(dropNode));
            e.Effect = DragDropEffects.None;
        }

        private void treeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            TreeList tl = sender as TreeList;
            // Index -1 shows no drag image while a drop is not allowed, and 0 shows the first
            // image otherwise.
            int imageIndex = (GetDragDropEffect(tl, tl.FocusedNode) == DragDropEffects.None) ? -1 : 0;
            e.ImageIndex = imageIndex;
        }

        #endregion

        /// <summary>
        /// Moves the current Schicht one place down; a false result from MoveLayerByIndexOffset
        /// leaves the tree and drawing untouched. SetDataSource runs before SetLayerMoveButtons, so
        /// the buttons are set from the new layer order.
        /// </summary>
        private void barButtonItemLayerDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Fachkonzept._Instance._CurrentOberbau == null || Fachkonzept._Instance._ActSchicht == null)
                return;

            if (Fachkonzept._Instance._CurrentOberbau.MoveLayerByIndexOffset(Fachkonzept._Instance._ActSchicht, 1))
            {
                SetDataSource();
                xfrmOberbauten3D._Instance.mainControl.drawAll();
                SetLayerMoveButtons();
            }
        }

        /// <summary>
        /// Same steps as moving down, with offset -1 to move the Schicht one place up.
        /// </summary>
        private void barButtonItemLayerUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Fachkonzept._Instance._CurrentOberbau == null || Fachkonzept._Instance._ActSchicht == null)
                return;

            if (Fachkonzept._Instance._CurrentOberbau.MoveLayerByIndexOffset(Fachkonzept._Instance._ActSchicht, -1))
            {
                SetDataSource();
                xfrmOberbauten3D._Instance.mainControl.drawAll();
                SetLayerMoveButtons();
            }
        }

        /// <summary>
        /// Asks for a name and refuses it when getOberbauByName already finds an Oberbau with that
        /// name. After the copy is made, the user may clear all its positions, and SetDataSource
        /// shows the new object.
        /// </summary>
        private void barButtonItemPopupCopyLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Fachkonzept._Instance._CurrentOberbau == null)
                return;

            // Objektdefinition festlegen
            string oname;
            if (fenreNo.InputInterface.Instance.InputName("Neue Objektdefinition wird kopiert. Benennen Sie die Bezeichnung der neuen Objektdefinition.", out oname))
            {            
                 var found = GARVOTOR_Oberbauten._Instance.getOberbauByName(oname);
                 if(found== null )
                 {
                     GARVOTOR_Oberbau newOberbau = GARVOTOR_Oberbauten._Instance.CreateAndAddMacroCopy(oname, Fachkonzept._Instance._CurrentOberbau);
                     if (fenreNo.Message.ShowMessageBoxYesNo("Eine Kopie der Objektdefinition wurde erstellt!\n\nSollen die Positionslisten der neuen Objektdefinition gelöscht werden?", "Hilfe!") == fenreNo.Message.DialogResult.Yes)
                     {
                         newOberbau.RemoveAllPositions();
                     }
                     SetDataSource();
                 }
                 else
                 {
                     garvotorMessageBox.ShowMessage("Die Objektdefinition " + oname + " existiert bereits!\nAbbruch...", "Hinweis!");
                 }
               
            }        

        }

        #region Designer

        /// <summary>
        /// Container for the components created with it in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Upper panel of the split container; nodes carry the model objects as tags, and the tree
        /// is not editable.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList;
        /// <summary>
        /// Lower panel; doubles use repositoryItemTextEdit1, and setPropertyGridDropDownValues
        /// replaces the repository items per Schicht.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlOberbauten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateMakro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteObject;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChangePosition;
        /// <summary>
        /// One shared context menu whose item visibility treeList_MouseUp sets per tag type before
        /// each showing.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuNodes;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPopupDeleteObject;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPopupChangePosition;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPopupAddLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUserDefinedFormula;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPopupCopyLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLayerDown;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLayerUp;
        /// <summary>
        /// Default editor for double values with format "0.###": 0.25 shows as "0.25" and 1.23456
        /// as "1.235".
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

        /// <summary>
        /// The components container is disposed only when disposing is true, before the base class
        /// releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with the tree above the property grid, and wires every event handler.
        /// Each popup item reuses the handler of its toolbar counterpart, and the create folder
        /// toolbar button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlObjektdaten));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.propertyGridControlOberbauten = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemCreateFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateMakro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemChangePosition = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUserDefinedFormula = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLayerDown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLayerUp = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemPopupDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPopupChangePosition = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPopupAddLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPopupCopyLayer = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuNodes = new DevExpress.XtraBars.PopupMenu(this.components);
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlOberbauten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 80);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(274, 427);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 12);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGridControlOberbauten);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(250, 403);
            this.splitContainerControl1.SplitterPosition = 200;
            this.splitContainerControl1.TabIndex = 4;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // treeList
            // 
            this.treeList.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.DarkOliveGreen;
            this.treeList.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.treeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeList.Appearance.HorzLine.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.HorzLine.ForeColor = System.Drawing.Color.Goldenrod;
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.HorzLine.Options.UseForeColor = true;
            this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.treeList.Appearance.TreeLine.ForeColor = System.Drawing.Color.Teal;
            this.treeList.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeList.Appearance.TreeLine.Options.UseForeColor = true;
            this.treeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.treeList.Appearance.VertLine.ForeColor = System.Drawing.Color.DimGray;
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.Appearance.VertLine.Options.UseForeColor = true;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.Display;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowPreview = true;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(250, 325);
            this.treeList.TabIndex = 0;
            this.treeList.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList_GetSelectImage);
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.treeList_CalcNodeDragImageIndex);
            this.treeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList_DragDrop);
            this.treeList.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList_DragOver);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // propertyGridControlOberbauten
            // 
            this.propertyGridControlOberbauten.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlOberbauten.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(double), this.repositoryItemTextEdit1)});
            this.propertyGridControlOberbauten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControlOberbauten.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControlOberbauten.Name = "propertyGridControlOberbauten";
            this.propertyGridControlOberbauten.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControlOberbauten.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.propertyGridControlOberbauten.Size = new System.Drawing.Size(250, 68);
            this.propertyGridControlOberbauten.TabIndex = 0;
            this.propertyGridControlOberbauten.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControlOberbauten_CellValueChanged);
            this.propertyGridControlOberbauten.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.propertyGridControlOberbauten_ValidatingEditor);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(274, 427);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(254, 407);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCreateMakro,
            this.barButtonItemAddLayer,
            this.barButtonItemDeleteObject,
            this.barButtonItemChangePosition,
            this.barButtonItemPopupDeleteObject,
            this.barButtonItemPopupChangePosition,
            this.barButtonItemPopupAddLayer,
            this.barButtonItemCreateFolder,
            this.barButtonItemUserDefinedFormula,
            this.barButtonItemPopupCopyLayer,
            this.barButtonItemLayerDown,
            this.barButtonItemLayerUp});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 11;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateMakro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemChangePosition),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUserDefinedFormula),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLayerDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLayerUp)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemCreateFolder
            // 
            this.barButtonItemCreateFolder.Caption = "Ordner anlegen";
            this.barButtonItemCreateFolder.Id = 7;
            this.barButtonItemCreateFolder.Name = "barButtonItemCreateFolder";
            this.barButtonItemCreateFolder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemCreateFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateFolder_ItemClick);
            // 
            // barButtonItemCreateMakro
            // 
            this.barButtonItemCreateMakro.Caption = "Deckenmakro anlegen";
            this.barButtonItemCreateMakro.Id = 0;
            this.barButtonItemCreateMakro.Name = "barButtonItemCreateMakro";
            this.barButtonItemCreateMakro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateMakro_ItemClick);
            // 
            // barButtonItemAddLayer
            // 
            this.barButtonItemAddLayer.Caption = "Schicht hinzufügen";
            this.barButtonItemAddLayer.Id = 1;
            this.barButtonItemAddLayer.Name = "barButtonItemAddLayer";
            this.barButtonItemAddLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddLayer_ItemClick);
            // 
            // barButtonItemChangePosition
            // 
            this.barButtonItemChangePosition.Caption = "Positionen ändern";
            this.barButtonItemChangePosition.Id = 3;
            this.barButtonItemChangePosition.Name = "barButtonItemChangePosition";
            this.barButtonItemChangePosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChangePosition_ItemClick);
            // 
            // barButtonItemDeleteObject
            // 
            this.barButtonItemDeleteObject.Caption = "Objekt löschen";
            this.barButtonItemDeleteObject.Id = 2;
            this.barButtonItemDeleteObject.Name = "barButtonItemDeleteObject";
            this.barButtonItemDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteObject_ItemClick);
            // 
            // barButtonItemUserDefinedFormula
            // 
            this.barButtonItemUserDefinedFormula.Caption = "Frei definierte Formel";
            this.barButtonItemUserDefinedFormula.Id = 8;
            this.barButtonItemUserDefinedFormula.Name = "barButtonItemUserDefinedFormula";
            this.barButtonItemUserDefinedFormula.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUserDefinedFormula_ItemClick);
            // 
            // barButtonItemLayerDown
            // 
            this.barButtonItemLayerDown.Caption = "Schicht nach unten";
            this.barButtonItemLayerDown.Id = 9;
            this.barButtonItemLayerDown.Name = "barButtonItemLayerDown";
            this.barButtonItemLayerDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLayerDown_ItemClick);
            // 
            // barButtonItemLayerUp
            // 
            this.barButtonItemLayerUp.Caption = "Schicht nach oben";
            this.barButtonItemLayerUp.Id = 10;
            this.barButtonItemLayerUp.Name = "barButtonItemLayerUp";
            this.barButtonItemLayerUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLayerUp_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(274, 80);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 507);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(274, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 80);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 427);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(274, 80);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 427);
            // 
            // barButtonItemPopupDeleteObject
            // 
            this.barButtonItemPopupDeleteObject.Caption = "Löschen";
            this.barButtonItemPopupDeleteObject.Id = 4;
            this.barButtonItemPopupDeleteObject.Name = "barButtonItemPopupDeleteObject";
            this.barButtonItemPopupDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteObject_ItemClick);
            // 
            // barButtonItemPopupChangePosition
            // 
            this.barButtonItemPopupChangePosition.Caption = "Positionen ändern";
            this.barButtonItemPopupChangePosition.Id = 5;
            this.barButtonItemPopupChangePosition.Name = "barButtonItemPopupChangePosition";
            this.barButtonItemPopupChangePosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChangePosition_ItemClick);
            // 
            // barButtonItemPopupAddLayer
            // 
            this.barButtonItemPopupAddLayer.Caption = "Schicht hinzufügen";
            this.barButtonItemPopupAddLayer.Id = 6;
            this.barButtonItemPopupAddLayer.Name = "barButtonItemPopupAddLayer";
            this.barButtonItemPopupAddLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddLayer_ItemClick);
            // 
            // barButtonItemPopupCopyLayer
            // 
            this.barButtonItemPopupCopyLayer.Caption = "Objektdefinition kopieren";
            this.barButtonItemPopupCopyLayer.Id = 9;
            this.barButtonItemPopupCopyLayer.Name = "barButtonItemPopupCopyLayer";
            this.barButtonItemPopupCopyLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPopupCopyLayer_ItemClick);
            // 
            // popupMenuNodes
            // 
            this.popupMenuNodes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPopupAddLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPopupChangePosition),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPopupDeleteObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPopupCopyLayer)});
            this.popupMenuNodes.Manager = this.barManager1;
            this.popupMenuNodes.Name = "popupMenuNodes";
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("svgImage1", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.svgImage1"))));
            this.svgImageCollection1.Add("svgImage2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.svgImage2"))));
            this.svgImageCollection1.Add("svgImage3", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.svgImage3"))));
            this.svgImageCollection1.Add("svgImage4", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.svgImage4"))));
            this.svgImageCollection1.Add("svgImage5", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.svgImage5"))));
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "0.###";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // xctrlObjektdaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlObjektdaten";
            this.Size = new System.Drawing.Size(274, 507);
            this.Load += new System.EventHandler(this.xctrlObjektdaten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlOberbauten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
