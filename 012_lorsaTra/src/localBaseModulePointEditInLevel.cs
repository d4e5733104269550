/*
 * Adapts the point-edit base module to the single xctrlPunktkonstruktionPunktInEbene instance.
 * Each override forwards to _Instance, which creates the control on first use, so the current
 * point number, base-point display and message boxes all come from that one control.
 */
using lorsaTra;
using solsaBex;
namespace lorsaTra {
	public partial class xctrlPunktkonstruktionPunktInEbene {
		public class localBaseModulePointEditInLevel : ixderen.PointDataFunctions.baseModulePointEditInLevel {
			public override string GetCurrentPointNumber() {
				return xctrlPunktkonstruktionPunktInEbene._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
			}

			public override void DisplayBasePointData(string number, InterfacePointBase basePoint, double newValueZ) {
				xctrlPunktkonstruktionPunktInEbene._Instance.DisplayBasePointData(number, basePoint, newValueZ);
			}

			public override void DisplayMessageBox(string message) {
				xctrlPunktkonstruktionPunktInEbene._Instance.DisplayMessageBox(message);
			}
		}
	}
}
