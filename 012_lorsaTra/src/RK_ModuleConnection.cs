/*
 * Routes the abstract Fachkonzept operations to singleton UI controls. Button enabling and
 * disabling goes to the ribbon instance. Create and change requests open the shared
 * xctrlRK_Anlegen panel in the right dock panel. Data source, property grid and node expansion go
 * to the xctrlRK instance.
 */
using DevExpress.XtraEditors;
using caltaBex;
using welteRa;

namespace lorsaTra
{
	public class RK_ModuleConnection : Fachkonzept
	{
		public RK_ModuleConnection()
		{
		}

		private void ShowToolbox(XtraUserControl myControl, string Titel)
		{
			projectManagermentUI._Instance.AddControlToRightDockpanel(myControl, Titel);
		}

		public override void setButtonsEnabled()
		{
			xRibbonBasisRK._Instance.SetButtonsEnabled();
		}

		public override void setButtonsDisabled()
		{
			xRibbonBasisRK._Instance.SetButtonsDisabled();
		}

		public override void ShowCreateRK()
		{
			// The panel is docked first, then configured. All four create and change methods reuse
			// this one instance and differ only in title and flag: false for the RK methods, true
			// for the polygon methods.
			ShowToolbox(xctrlRK_Anlegen._Instance, "Anlegen");
			xctrlRK_Anlegen._Instance.SetValue(false);
		}

		public override void ShowChangeRK()
		{
			ShowToolbox(xctrlRK_Anlegen._Instance, "Ändern");
			xctrlRK_Anlegen._Instance.SetValueToChange(false);
		}

		public override void ShowCreatePolygon()
		{
			ShowToolbox(xctrlRK_Anlegen._Instance, "Anlegen");
			xctrlRK_Anlegen._Instance.SetValue(true);
		}

		public override void ShowChangePolygon()
		{
			ShowToolbox(xctrlRK_Anlegen._Instance, "Ändern");
			xctrlRK_Anlegen._Instance.SetValueToChange(true);
		}

		public override void setDataSource()
		{
			xctrlRK._Instance.setDataSource();
		}

		public override void setPropertyGrid(object actObject)
		{
			xctrlRK._Instance.setPropertyGrid(actObject);
		}

		public override void expandRKNode(GARVOTOR_RK rk)
		{
			xctrlRK._Instance.expandRKNode(rk);
		}
	}
}
