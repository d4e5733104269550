using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen.SymbolFunctions;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Places 2D symbols: the symbol chosen in the selection is set on the plan, on the layer
    /// named here. When a caller waits for a symbol (CallSelectionDelegateFunction), each chosen
    /// symbol is handed to it instead.
    /// </summary>
    public class xctrlKonstruktionSymbole : XtraUserControl
    {
        public delegate void SelectionDelegate(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol);

        /// <summary>Set by a caller that waits for a symbol; every selection is reported to it.</summary>
        public static SelectionDelegate CallSelectionDelegateFunction;

        /// <summary>Layer of the placed symbols; kept for the next panel.</summary>
        private static string layerName = "Symbole";

        private readonly xctrlKonstruktionSymboleSelektion selektion = new xctrlKonstruktionSymboleSelektion { Dock = DockStyle.Fill };
        private readonly TextEdit textEditLayer = new TextEdit { Dock = DockStyle.Bottom };
        private readonly SimpleButton simpleButtonSetzen = new SimpleButton { Text = "Symbol setzen", Dock = DockStyle.Bottom };
        private readonly bool addToLayer;
        private readonly bool repeatCreation;

        public xctrlKonstruktionSymbole() : this(true, false)
        {
        }

        public xctrlKonstruktionSymbole(bool addToLayer, bool repeatCreation)
        {
            this.addToLayer = addToLayer;
            this.repeatCreation = repeatCreation;
            Size = new System.Drawing.Size(300, 520);
            textEditLayer.Text = layerName;
            textEditLayer.Visible = addToLayer;
            Controls.Add(selektion);
            Controls.Add(textEditLayer);
            Controls.Add(simpleButtonSetzen);
            textEditLayer.EditValueChanged += (s, e) => layerName = textEditLayer.Text;
            xctrlKonstruktionSymboleSelektion.SelectionChanged += Selektion_SelectionChanged;
            Disposed += (s, e) => xctrlKonstruktionSymboleSelektion.SelectionChanged -= Selektion_SelectionChanged;
            simpleButtonSetzen.Click += simpleButtonSetzen_Click;
        }

        private void Selektion_SelectionChanged(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol, System.IO.FileInfo symbol3D, solvino.zalroRia.garvotor_ComponentType componentType)
        {
            CallSelectionDelegateFunction?.Invoke(catalog, symbol);
        }

        private void simpleButtonSetzen_Click(object sender, EventArgs e)
        {
            if (selektion.Catalog == null || selektion.Symbol2D == null)
            {
                garvotorMessageBox.ShowMessage("Bitte zuerst ein Symbol auswählen.", "Symbole");
                return;
            }
            if (CallSelectionDelegateFunction != null)
            {
                CallSelectionDelegateFunction(selektion.Catalog, selektion.Symbol2D);
                return;
            }
            baseModuleSymboleTool._Instance.PerformCreateSymbol(selektion.Catalog, selektion.Symbol2D, addToLayer, repeatCreation);
        }

        /// <summary>
        /// The base module's symbol tool with the layer of this panel.
        /// </summary>
        public class localSymboleTool : baseModuleSymboleTool
        {
            public override string GetLayerName()
            {
                return layerName;
            }

            public override void RefreshSymbolLayer()
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }
    }
}
