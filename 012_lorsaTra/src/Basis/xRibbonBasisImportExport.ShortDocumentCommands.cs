/*
 * Ribbon click handlers for importing: one picks an LV via GAEB365ProjectPicker and applies it to
 * Leistungsverzeichnis.Instance, and two pick a BRZ project and upload data for its chosen
 * stadium.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using gardeZo;
using static AssimpImport;
using DevExpress.XtraGrid.Views.Grid;
using sytaTec;
using zendaZa;
using System.Runtime.InteropServices;
using DevExpress.XtraTreeList.Nodes;
using veltaNia.WebApi.GAEB365;
using zendaZa.RestAPIs.OAuth2.B2C;
using static zendaZa.RestAPIs.OAuth2.B2C.BrzApi;
using SharpDX.Direct3D11;
using static zendaZa.RestAPIs.OAuth2.Anouri.Gaeb365Api;
namespace lorsaTra.Basis
{
	public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
	{
		private async void rItemLvFromOp_ItemClick(object sender, ItemClickEventArgs e) {

			(var ok, var lv, _, _) = await GAEB365ProjectPicker.PickLvAsync(owner: ParentForm);
			// If the picker reports failure, only a message is shown and lv is not applied.
			if(!ok)
				garvotorMessageBox.ShowMessage(StM.u. mi008, StM.u. mi020, this);
			else
			{
				bool _erg = Leistungsverzeichnis.Instance.ApplyLV(lv, true, this.ParentForm);
			}
		}

		private async void rItemD11ToKurzdokument_ItemClick(object sender, ItemClickEventArgs e) {
			// The upload runs only when TryPickBrzProject returns true; the first out value is
			// discarded and only the stadium is passed on.
			if (TryPickBrzProject(out _, out var stadiumForImport))
					await UploadD11Async(stadiumForImport); 
		}

		private async void rItemGmKmIfcToKurzdok_ItemClick(object sender, ItemClickEventArgs e) {
			// Same guard as the D11 handler, but the stadium goes to UploadIfcGmKmAsync.
			if (TryPickBrzProject(out _, out var stadiumForImport))
				await UploadIfcGmKmAsync(stadiumForImport);
		}
	}
}
