using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ixderen;
using ixderen.FileManagement;
using ixderen.Shapes;
using lorsaTra.easyGM;
using lorsaTra.easyKM;
using lorsaTra.easyKM.HouseConnection;
using lorsaTra.easyKM.mailmerge;
using solvino;
using solvino.garvotor_common;
using solvino.isl_TrassenmanagementHaupt;
using solvino.isl_TrassenmanagementHaupt.isl_FormVertikalschnitt;
using solvino.isl_Trassenmanagement_commonhauptFunctions;
using isl_module;
using braleMex;
using gardeZo;
using gardeZo.tunnel;
using welreVex;
using renreTra;
using fennoNor;
using isl_templateExtended;
using zalroRia;
using IslOdaNet;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using Viewer = lorsaTra.easyKM.xfrmMain;
using XUI = lorsaTra.easyGM.XUI;
namespace lorsaTra
{
	public sealed partial class xRibbonEasyGM : garvotorRibbonBase
	{
    }
}
