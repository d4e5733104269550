using System;
using System.Windows.Forms;
using brisaVia;
using DevExpress.XtraTab;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// The supply-pipe module's object definition: its pipe types and its installation part types,
    /// one tab each. Part types belong to a pipe type, so their tab is open only while pipe types
    /// exist; the pipe type definition sets the tabs again after each save or cancel.
    /// </summary>
    public class xctrlObjectDefinition : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly XtraTabControl xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill, Name = "xtraTabControl1" };
        private readonly XtraTabPage xtraTabPageLeitungstypen = new XtraTabPage { Name = "xtraTabPageLeitungstypen", Text = "Leitungstypen" };
        private readonly XtraTabPage xtraTabPageAusstattungstypen = new XtraTabPage { Name = "xtraTabPageAusstattungstypen", Text = "Leitungsausstattungstypen" };
        private xctrlSupplyPipeTypeDefinition xctrlSupplyPipeTypeDefinition1;
        private xctrlInstallationPartTypeDefinition xctrlInstallationPartTypeDefinition1;

        public xctrlObjectDefinition()
        {
            Name = "xctrlObjectDefinition";
            Size = new System.Drawing.Size(900, 600);
            xtraTabControl1.TabPages.AddRange(new[] { xtraTabPageLeitungstypen, xtraTabPageAusstattungstypen });
            Controls.Add(xtraTabControl1);
            // The definition panels reach the dialog's instance through _Instance.
            _instance = this;
        }

        private static xctrlObjectDefinition _instance;
        public static xctrlObjectDefinition _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlObjectDefinition(); return _instance; } }

        /// <summary>
        /// Fills the tables that the definition panels bind to from the module's types (a new
        /// project first gets the basic data, as the new pipe panel checks it) and puts the panels
        /// on their tabs.
        /// </summary>
        public void loadTables()
        {
            SupplyPipes._Instance.TestBasicData();
            Fachkonzept fk = Fachkonzept._Instance;
            if (fk._dvMaterials == null) fk.LoadMaterials(); else fk.LoadMaterialRows(fk._dvMaterials.Table);
            if (fk._dvSupplyPipeTypes == null) fk.LoadSupplyPipeTypes(); else fk.LoadSupplyPipeTypeRows(fk._dvSupplyPipeTypes.Table);
            if (fk._dvInstallationPartTypes == null) fk.LoadInstallationPartTypes(); else fk.LoadInstallationPartTypeRows(fk._dvInstallationPartTypes.Table);
            xctrlSupplyPipeTypeDefinition1 = new xctrlSupplyPipeTypeDefinition { Dock = DockStyle.Fill };
            xtraTabPageLeitungstypen.Controls.Add(xctrlSupplyPipeTypeDefinition1);
            if (xtraTabPageAusstattungstypen.PageEnabled)
                LoadInstallationPartTypes();
        }

        /// <summary>
        /// The part type tab is open while pipe types exist; its pipe list is read again when
        /// it is open.
        /// </summary>
        public void setTabControl()
        {
            xtraTabPageAusstattungstypen.PageEnabled = Fachkonzept._Instance._SPT.SupplyPipeTypeList.Count > 0;
            if (!xtraTabPageAusstattungstypen.PageEnabled || xctrlSupplyPipeTypeDefinition1 == null)
                return;
            if (xctrlInstallationPartTypeDefinition1 == null)
                LoadInstallationPartTypes();
            else
                xctrlInstallationPartTypeDefinition1.LoadData();
        }

        private void LoadInstallationPartTypes()
        {
            xctrlInstallationPartTypeDefinition1 = new xctrlInstallationPartTypeDefinition { Dock = DockStyle.Fill };
            xtraTabPageAusstattungstypen.Controls.Add(xctrlInstallationPartTypeDefinition1);
        }
    }
}
