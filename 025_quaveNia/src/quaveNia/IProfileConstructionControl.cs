/*
 * Contract for profile construction editors: they apply a construction's values, check input
 * against a DevExpress error provider, set visibility and data source, and expose the point
 * editor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace quaveNia
{
    internal interface IProfileConstructionControl
    {
        void changeConstructionValues(TallaZo.GARVOTOR_ProfileConstruction construction);

        void checkForValidInput(DXErrorProvider provider);


        void setConstructionVisibilityAndDatasource();


        XctrlEditPoint PointControl { get; set; }

        ComboBoxEdit getHorizontComboBox(object sender);

        void setBezugsText(object sender, string text);
    }
}
