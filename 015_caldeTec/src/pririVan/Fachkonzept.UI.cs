/*
 * Declares the user-interface entry points of Fachkonzept as virtual methods with empty bodies, so
 * on the base class each call does nothing and returns at once. A subclass overrides the ones it
 * supports; ribbon forms and controls are typed object, so no particular form type is required
 * here.
 */
using bridaVo;

namespace pririVan
{
    public partial class Fachkonzept
    {
        // Hooks of the point code window, filled by the program's user interface (the main
        // program installs its connection as _Instance).

        public virtual void ShowCodeHinzufuegen(object ribbonForm) { }

        public virtual void ShowPositionAndern(object ribbonForm) { }

        public virtual void ShowMakroAndern(object ribbonForm) { }

        public virtual void ShowLayerDefinitionAndern(object ribbonForm) { }

        public virtual void ShowSupplyPipeTypeAndern(object ribbonForm) { }

        /// <summary>
        /// T must be a class implementing IAllocationData with a public parameterless constructor.
        /// </summary>
        public virtual void ShowMyTypeAndern<T>(object ribbonForm, GARVOTOR_PointcodeLVPosAllocation allocation, IAllocationDataProvider allocationDataProvider, string header) where T : class, IAllocationData, new() { }

        public virtual void ImportPointCodes(PointCodeImportTypes importType) { }

        public virtual void RefreshAll(object myControl) { }

        public virtual void CloseRightPanel(bool refresh) { }

        public virtual void DeleteFocusedNodeElement(object myControl) { }

        public virtual void ShowVorlageSpeichern() { }
    }
}
