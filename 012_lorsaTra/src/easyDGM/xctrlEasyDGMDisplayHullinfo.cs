using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.XtraEditors;

using solsaBex;

namespace lorsaTra.easyDGM {
	public partial class xctrlEasyDGMDisplayHullinfo {
		
	}
}
