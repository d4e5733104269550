using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ixderen;
using lorsaTra.easyGM;
using lorsaTra.easyKM;
using solvino;
using solvino.garvotor_common;
using braleMex;
using gardeZo;
using welreVex;
using renreTra;
using fennoNor;
using zalroRia;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using Viewer = zalnoLor.xfrmMain;
namespace lorsaTra
{
	public sealed partial class xRibbonEasyGM : garvotorRibbonBase
	{
    }
}
