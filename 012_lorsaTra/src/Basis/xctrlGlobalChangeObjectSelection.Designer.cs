namespace lorsaTra.Basis
{
    public class xctrlGlobalChangeObjectSelection : xctrlSkalierungEinpassenVerschiebenObjektWahl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xctrlGlobalChangeObjectSelection()
        {
            InitializeComponent();
        }

        protected override void AddTreeListNodes(torvaRel.CommonDataObjectNode node, DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            var internalObject = node.InternalObject as solsaBex.INodeCheckVisibility;
            bool showNode = internalObject != null ? internalObject.CheckNodeVisibility(node) : true;

            if ((node.InternalObject == null && node.SubObjectList.Count > 0 || node.InternalObject is solsaBex.IGlobalChangeable) && showNode)
            {
                var addedNode = nodes.Add(node);

                if (node.SubObjectList.Count > 0)
                {
                    foreach (torvaRel.CommonDataObjectNode childNode in node.SubObjectList)
                    {
                        AddTreeListNodes(childNode, addedNode.Nodes);
                    }
                }
            }
        }

        protected override TreeListRemoveUnnecessaryNodesOperation CreateTreeListOperation()
        {
            return new TreeListRemoveExtraUnnecessaryNodesOperation(_columnID);
        }

        protected class TreeListRemoveExtraUnnecessaryNodesOperation : TreeListRemoveUnnecessaryNodesOperation
        {
            public TreeListRemoveExtraUnnecessaryNodesOperation(object columnID) : base(columnID)
            {
            }

            public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
            {
                var childNode = node.GetValue(_columnID) as torvaRel.CommonDataObjectNode;
                if (childNode != null)
                {
                    if (((childNode.InternalObject == null && node.ParentNode != null && node.Nodes.Count == 0)) ||
                        ((childNode.InternalObject is caltaBex.projectCadLayerEntry && !caltaBex.projectCadLayerTool.HasNodeTextlayer(childNode))) ||
                        (childNode.InternalObject is solsaBex.ITextChangeable))
                    {
                        _unnecessaryNodes.Add(node);
                    }
                }
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.lcg_KnotenWahl)).BeginInit();
            this.SuspendLayout();
            // 
            // lcg_KnotenWahl
            // 
            this.lcg_KnotenWahl.Size = new System.Drawing.Size(368, 414);
            this.lcg_KnotenWahl.Text = "Objektebene";
            // 
            // xctrlGlobalChangeObjectSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlGlobalChangeObjectSelection";
            this.Size = new System.Drawing.Size(372, 554);
            ((System.ComponentModel.ISupportInitialize)(this.lcg_KnotenWahl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
