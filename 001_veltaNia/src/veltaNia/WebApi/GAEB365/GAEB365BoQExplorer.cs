/*
 * A WinForms control for browsing GAEB365 data: the Load Projects button fills a tree with
 * projects, and clicking nodes fetches their details from the API. Fetched data is added as child
 * nodes, so each level is fetched when first needed. Every node's Tag holds the API object it
 * shows, and ActivateNode picks what to fetch from the Tag's runtime type. The selected node's Tag
 * is shown in the property grid. Every async handler wraps its work in one
 * StartOverlay/StopOverlay pair, because only one overlay handle can exist at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using zendaZa.RestAPIs.OAuth2.Anouri;
using sytaTec;
using fennoNor.garvotor_Extensions.Generic;

namespace veltaNia.WebApi.GAEB365;

/// <summary>
/// Tree nodes carry two columns, Header and Value, and their Tag objects drive all fetching and
/// display.
/// </summary>
[SuppressMessage("ReSharper", "LocalizableElement")]
public class GAEB365BoQExplorer : XtraUserControl
{
    /// <summary>
    /// The API client is created per control and disposed through the Disposed event set in the
    /// constructor.
    /// </summary>
    private readonly Gaeb365Api _api;
    /// <summary>
    /// Non-null only while an overlay is shown; StartOverlay and StopOverlay use it to enforce
    /// strict pairing.
    /// </summary>
    private IOverlaySplashScreenHandle? _currentOverlayHandle;

    public GAEB365BoQExplorer()
    {
        InitializeComponent();

        _api                 = new Gaeb365Api();
        _currentOverlayHandle = null;

        // The designer Dispose override only disposes components, so the API client is released
        // here instead.
        Disposed += (_, _) => _api.Dispose();
    }


    /// <summary>
    /// Adds the Header and Value columns, both read-only, in the order that the value arrays passed
    /// to AppendNode use.
    /// </summary>
    private void GAEB365BoQExplorer_Load(object sender, EventArgs e)
    {
        treeListProjectHierarchy.BeginUpdate();

        var headerText = new TreeListColumn { Caption = "Header", FieldName = "Header", VisibleIndex = 0 };
        var valueText  = new TreeListColumn { Caption = "Value", FieldName = "Value", VisibleIndex = 1 };

        headerText.OptionsColumn.ReadOnly  = true;
        headerText.OptionsColumn.AllowEdit = false;

        valueText.OptionsColumn.ReadOnly  = true;
        valueText.OptionsColumn.AllowEdit = false;

        treeListProjectHierarchy.Columns.Add(headerText);
        treeListProjectHierarchy.Columns.Add(valueText);

        treeListProjectHierarchy.EndUpdate();

        // Every BoQStatus property in the grid then gets a drop-down of enum values instead of a
        // free-text editor.
        propertyGridControl1.DefaultEditors.Add(typeof(Gaeb365Api.BoQStatus), CreateEnumRepoItem<Gaeb365Api.BoQStatus>());
    }

    /// <summary>
    /// Throws if an overlay is already shown, so a caller must call StopOverlay on each exit path
    /// before another StartOverlay can run.
    /// </summary>
    private void StartOverlay()
    {
        if (_currentOverlayHandle is not null) throw new InvalidOperationException();

        _currentOverlayHandle = SplashScreenManager.ShowOverlayForm(layoutControl);
    }

    private void StopOverlay()
    {
        if (_currentOverlayHandle is null) throw new InvalidOperationException();

        SplashScreenManager.CloseOverlayForm(_currentOverlayHandle);
        _currentOverlayHandle = null;
    }

    /// <summary>
    /// Builds a combo whose items are all values of TEnum, shown by their DescriptionAttribute
    /// text, or as an empty string when a value has none; the hidden text editor allows picking
    /// from the list only.
    /// </summary>
    private static DevExpress.XtraEditors.Repository.RepositoryItemComboBox CreateEnumRepoItem<TEnum>() where TEnum : Enum
    {
        var repo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox
        {
            TextEditStyle  = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor,
            AllowNullInput = DevExpress.Utils.DefaultBoolean.False
        };

        repo.Items.AddRange(Enum.GetValues(typeof(TEnum)));

        repo.CustomDisplayText += (_, e) => e.DisplayText = e.Value is Enum enumVal && enumVal.TryGetAttribute<DescriptionAttribute>(out var desc) ? desc.Description : "";
        repo.CustomItemDisplayText += (_, e) => e.DisplayText = e.Value is Enum enumVal && enumVal.TryGetAttribute<DescriptionAttribute>(out var desc) ? desc.Description : "";

        return repo;
    }

    /// <summary>
    /// Returns true only when the call succeeds and yields at least one project; the caller uses
    /// this result to enable the tree. Each project becomes a root node whose Tag is the project
    /// object.
    /// </summary>
    private async Task<bool> LoadProjects()
    {
        StartOverlay();

        var projectsResponse = await _api.GetProjects();

        if (!projectsResponse.Successful)
        {
            garvotorMessageBox.ShowMessage("Error", "Error", ParentForm);
            StopOverlay();
            return false;
        }

        if (projectsResponse.Value.Count == 0)
        {
            StopOverlay();
            return false;
        }

        treeListProjectHierarchy.BeginUnboundLoad();

        foreach (var project in projectsResponse.Value)
        {
            var node = treeListProjectHierarchy.AppendNode([project.Name, "Project"], null, project);
        }

        treeListProjectHierarchy.EndUnboundLoad();

        StopOverlay();

        return true;
    }

    /// <summary>
    /// Yields non-null Tags from the node up to the root, nearest first; for a BoQ under a BoQ list
    /// under a project it yields the BoQ, the list, then the project.
    /// </summary>
    private static IEnumerable<object> GetPathTags(TreeListNode node)
    {
        var n = node;

        if (n.Tag is not null)
            yield return n.Tag;

        while (n.ParentNode is not null)
            do
            {
                n = n.ParentNode;

                if (n.Tag is not null)
                    yield return n.Tag;
            } while (n.ParentNode is not null);

    }

    /// <summary>
    /// Groups the path's Tags by runtime type, so ancestors of a given type can be looked up from
    /// any node.
    /// </summary>
    private static ILookup<Type, object> GetPathTagsLookup(TreeListNode node)
    {
        return GetPathTags(node).ToLookup(o => o.GetType());
    }

    /// <summary>
    /// Walks the subtree depth first, one await at a time. A childless node is activated with
    /// expandOnly true, so LV nodes are not applied, and any children that activation adds are then
    /// visited too. Starting from a project this fetches its BoQ lists and BoQs, then each BoQ's
    /// details.
    /// </summary>
    private Task PopulateNode( TreeListNode node )
    {
        return PopulateNodeTask();
        async Task PopulateNodeTask()
        {
            if( !node.HasChildren ) await ActivateNode( node, true );

            if( node.HasChildren ) 
                foreach( var childNode in node.Nodes.Cast<TreeListNode>() ) 
                    await PopulateNode( childNode );
        }
    }

    /// <summary>
    /// Click event args give no position, so the hit test uses the current mouse position converted
    /// to tree coordinates.
    /// </summary>
    private async void treeList1_Click(object sender, EventArgs e)
    {
        StartOverlay();

        var mousePos         = treeListProjectHierarchy.PointToClient(Control.MousePosition);
        TreeListHitInfo? hit = treeListProjectHierarchy.CalcHitInfo(mousePos);

        if (hit?.Node is null)
        {
            StopOverlay();
            return;
        }

        // Passing false means a clicked LV node is applied, unlike during Populate All.
        await ActivateNode(hit.Node, false);

        // The grid is emptied before the new Tag is assigned so that no rows of the previous
        // object remain.
        propertyGridControl1.SelectedObject = null;
        propertyGridControl1.Rows.Clear();

        propertyGridControl1.SelectedObject = hit.Node.Tag;

        StopOverlay();
    }


    /// <summary>
    /// Only nodes with a Tag get the Populate All item, which runs LoadComplete on the node under
    /// the cursor.
    /// </summary>
    private void treeListProjectHierarchy_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (e.HitInfo?.Node?.Tag is null) return;
        e.Menu.Items.Add(new DXMenuItem("Populate All", (x, y) => LoadComplete(e.HitInfo.Node)));
    }

    /// <summary>
    /// The overlay covers the whole recursive population, and the root node's Tag is shown in the
    /// grid afterwards.
    /// </summary>
    private async void LoadComplete(TreeListNode rootNode)
    {
        StartOverlay();
        await PopulateNode(rootNode);

        StopOverlay();

        propertyGridControl1.SelectedObject = null;
        propertyGridControl1.Rows.Clear();

        propertyGridControl1.SelectedObject = rootNode.Tag;
    }

    /// <summary>
    /// Project and BoQ tags fetch child data, and an LV tag is applied unless expandOnly is set.
    /// Other tags, such as BoQ lists or award parts, do nothing.
    /// </summary>
    private async Task ActivateNode(TreeListNode node, bool expandOnly)
    {
        switch (node.Tag)
        {
            case Gaeb365Api.Project project:
                await FetchProjectInfo(node, project);
                break;
            case Gaeb365Api.BoQ boq:
                await FetchBoQInfo(node, boq.UId);
                break;
            case sytaTec.Leistungsverzeichnis lv:
                if (!expandOnly) 
                    SetLV(lv);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hands the LV to the shared Leistungsverzeichnis instance through ApplyLV, passing this
    /// control.
    /// </summary>
    private void SetLV(Leistungsverzeichnis lv) => Leistungsverzeichnis.Instance.ApplyLV(lv, true, this);

    /// <summary>
    /// Returns at once if the node already has children, so repeated clicks neither fetch again nor
    /// add duplicate nodes. Otherwise it adds a BoQ List node per list and a BoQ node per BoQ under
    /// it.
    /// </summary>
    private async Task FetchProjectInfo(TreeListNode node, Gaeb365Api.Project project)
    {
        if (node.HasChildren) return;

        // select project details
        var project_det_response = await _api.GetProjectDetail(project.UId );

        // On failure the node stays childless, so the next activation tries the request again.
        if (!project_det_response.Successful)
        {
            garvotorMessageBox.ShowMessage($@"Response for project details was not successful:{Environment.NewLine}" + project_det_response.ErrorText + $@". Please try again!{Environment.NewLine}", @"Error", this.ParentForm);
            return;
        }

        var pdetails = project_det_response.Value;

        treeListProjectHierarchy.BeginUnboundLoad();

        foreach (var blists in pdetails.BoQLists)
        {
            var blist = treeListProjectHierarchy.AppendNode([blists.Name, "BoQ List"], node, blists);

            foreach (var boqs in blists.BoQs)
                treeListProjectHierarchy.AppendNode([boqs.VersionString, "BoQ"], blist, boqs);
        }

        node.ExpandAll();

        treeListProjectHierarchy.EndUnboundLoad();
    }

    /// <summary>
    /// Needs both the details request and the elements request to succeed before adding any node. A
    /// failure leaves the node childless, so it can be retried.
    /// </summary>
    private async Task FetchBoQInfo( TreeListNode node, Guid boqId )
    {
        if (!node.HasChildren)
        {
            // select project details
            var boqresponse = await _api.GetBoQDetails(boqId);

            if (!boqresponse.Successful)
            {
                garvotorMessageBox.ShowMessage($@"Response for project details was not successful:{Environment.NewLine}" + boqresponse.ErrorText + $@". Please try again!{Environment.NewLine}", @"Error", this.ParentForm);
                return;
            }

            var elementResponse = await _api.GetBoqElements(boqId);

            if (!elementResponse.Successful)
            {
                garvotorMessageBox.ShowMessage($@"Response for BoQ elements was not successful. Please try again!{Environment.NewLine}", @"Error", this.ParentForm);
                return;
            }

            // Only a successful element request reaches this point.
            var elementModels = elementResponse.Successful ? elementResponse.Value : new List<Gaeb365Api.ElementModel>();

            var boqdetails = boqresponse.Value;

            treeListProjectHierarchy.BeginUnboundLoad();

            // The details node sits under the clicked BoQ node; award parts and totals hang below
            // it.
            var boq = treeListProjectHierarchy.AppendNode([boqdetails.VersionString, "BoQ"], node, boqdetails);


            var awardNode = treeListProjectHierarchy.AppendNode([ "Award",       "BoQ" ], boq,      boqdetails.Award);
            var contrNode = treeListProjectHierarchy.AppendNode([ "Contractor",  "BoQ" ], awardNode, boqdetails.Award.Contractor );
            var adr_node  = treeListProjectHierarchy.AppendNode([ "Address",     "BoQ" ], contrNode, boqdetails.Award.Contractor.Address);

            var ownerNode = treeListProjectHierarchy.AppendNode([ "Owner",       "BoQ" ], awardNode, boqdetails.Award.Owner );

            var owner_dr = treeListProjectHierarchy.AppendNode([ "Address",     "BoQ" ], ownerNode, boqdetails.Award.Owner.Address );

            var ai = treeListProjectHierarchy.AppendNode([ "Award Info",    "BoQ" ], awardNode, boqdetails.Award.AwardInfo);

            var bi = treeListProjectHierarchy.AppendNode([ "BoQ Info",    "BoQ" ], awardNode, boqdetails.Award.BoQInfo);

            var totals = treeListProjectHierarchy.AppendNode([ "Totals", "BoQ" ], boq, boqdetails.Total);
            
            // The LV is built from the details and the elements and becomes a sibling of the
            // details node. NodeCellStyle colours it, and clicking it applies it.
            var lv = Gaeb365Api.CreateLv(boqdetails, elementModels);
            treeListProjectHierarchy.AppendNode([boqdetails.VersionString, "LV"], node, lv);

            node.ExpandAll();

            treeListProjectHierarchy.EndUnboundLoad();
        }
    }

    /// <summary>
    /// Clears the tree first, then enables it only if at least one project was loaded; columns are
    /// fitted to the new content.
    /// </summary>
    private async void simpleButtonInitializeProjects_Click(object sender, EventArgs e)
    {
        treeListProjectHierarchy.ClearNodes();
        var tl = treeListProjectHierarchy;
        tl.Enabled = await LoadProjects();
        treeListProjectHierarchy.BestFitColumns(true);
    }

    private void simpleButtonLogOut_Click(object sender, EventArgs e)
    {
        // Only the authenticator is logged out; the tree keeps its nodes.
        _api.Authenticator.LogOut();
    }

    private void treeListProjectHierarchy_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
        // Colours LV nodes so the applicable item stands out among the data nodes.
        if (e.Node.Tag is Leistungsverzeichnis) 
            e.Appearance.BackColor = System.Drawing.Color.PaleGreen;
    }

    #region Designer

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraTreeList.TreeList treeListProjectHierarchy;
    private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraEditors.SimpleButton simpleButtonInitializeProjects;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.SimpleButton simpleButtonLogOut;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

    /// <summary>
    /// Disposes designer components; the API client is handled by the Disposed event.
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
    /// Places the two buttons in a top row, the tree below them and the property grid at the
    /// bottom. The tree starts disabled until projects load.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GAEB365BoQExplorer));
        this.treeListProjectHierarchy = new DevExpress.XtraTreeList.TreeList();
        this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
        this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
        this.simpleButtonLogOut = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonInitializeProjects = new DevExpress.XtraEditors.SimpleButton();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.treeListProjectHierarchy)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
        this.layoutControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
        this.SuspendLayout();
        // 
        // treeListProjectHierarchy
        // 
        this.treeListProjectHierarchy.Enabled = false;
        this.treeListProjectHierarchy.Location = new System.Drawing.Point(2, 42);
        this.treeListProjectHierarchy.Name = "treeListProjectHierarchy";
        this.treeListProjectHierarchy.OptionsFilter.FilterMode = (DevExpress.XtraTreeList.FilterMode)8;
        this.treeListProjectHierarchy.Size = new System.Drawing.Size(614, 355);
        this.treeListProjectHierarchy.TabIndex = 0;
        this.treeListProjectHierarchy.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListProjectHierarchy_NodeCellStyle);
        this.treeListProjectHierarchy.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeListProjectHierarchy_PopupMenuShowing);
        this.treeListProjectHierarchy.Click += new System.EventHandler(this.treeList1_Click);
        // 
        // propertyGridControl1
        // 
        this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
        this.propertyGridControl1.Location = new System.Drawing.Point(2, 401);
        this.propertyGridControl1.Name = "propertyGridControl1";
        this.propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
        this.propertyGridControl1.Size = new System.Drawing.Size(614, 164);
        this.propertyGridControl1.TabIndex = 1;
        // 
        // layoutControl
        // 
        this.layoutControl.Controls.Add(this.simpleButtonLogOut);
        this.layoutControl.Controls.Add(this.simpleButtonInitializeProjects);
        this.layoutControl.Controls.Add(this.propertyGridControl1);
        this.layoutControl.Controls.Add(this.treeListProjectHierarchy);
        this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl.Location = new System.Drawing.Point(0, 0);
        this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
        this.layoutControl.Name = "layoutControl";
        this.layoutControl.Root = this.Root;
        this.layoutControl.Size = new System.Drawing.Size(618, 567);
        this.layoutControl.TabIndex = 2;
        this.layoutControl.Text = "layoutControl";
        // 
        // simpleButtonLogOut
        // 
        this.simpleButtonLogOut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonLogOut.ImageOptions.SvgImage")));
        this.simpleButtonLogOut.Location = new System.Drawing.Point(300, 2);
        this.simpleButtonLogOut.Name = "simpleButtonLogOut";
        this.simpleButtonLogOut.Size = new System.Drawing.Size(316, 36);
        this.simpleButtonLogOut.StyleController = this.layoutControl;
        this.simpleButtonLogOut.TabIndex = 4;
        this.simpleButtonLogOut.Text = "Log Out";
        this.simpleButtonLogOut.Click += new System.EventHandler(this.simpleButtonLogOut_Click);
        // 
        // simpleButtonInitializeProjects
        // 
        this.simpleButtonInitializeProjects.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        this.simpleButtonInitializeProjects.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonInitializeProjects.ImageOptions.SvgImage")));
        this.simpleButtonInitializeProjects.Location = new System.Drawing.Point(2, 2);
        this.simpleButtonInitializeProjects.Name = "simpleButtonInitializeProjects";
        this.simpleButtonInitializeProjects.Size = new System.Drawing.Size(294, 36);
        this.simpleButtonInitializeProjects.StyleController = this.layoutControl;
        this.simpleButtonInitializeProjects.TabIndex = 3;
        this.simpleButtonInitializeProjects.Text = "Load Projects";
        this.simpleButtonInitializeProjects.Click += new System.EventHandler(this.simpleButtonInitializeProjects_Click);
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.Root.Size = new System.Drawing.Size(618, 567);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.treeListProjectHierarchy;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Size = new System.Drawing.Size(618, 359);
        this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.propertyGridControl1;
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 399);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Size = new System.Drawing.Size(618, 168);
        this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.simpleButtonInitializeProjects;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Size = new System.Drawing.Size(298, 40);
        this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        this.layoutControlItem4.Control = this.simpleButtonLogOut;
        this.layoutControlItem4.Location = new System.Drawing.Point(298, 0);
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.layoutControlItem4.Size = new System.Drawing.Size(320, 40);
        this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        this.layoutControlItem4.TextVisible = false;
        // 
        // GAEB365BoQExplorer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl);
        this.Name = "GAEB365BoQExplorer";
        this.Size = new System.Drawing.Size(618, 567);
        this.Load += new System.EventHandler(this.GAEB365BoQExplorer_Load);
        ((System.ComponentModel.ISupportInitialize)(this.treeListProjectHierarchy)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
        this.layoutControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
