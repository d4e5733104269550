using System;
using System.Windows.Forms;

namespace talneRa
{
    public class xctrlStationOperations : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlStationOperations()
        {
            Name = "xctrlStationOperations";
        }

        public void ChangeTabControlHeight()
        {
        }

        public bool CheckInput()
        {
            return default;
        }

        public System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetSelectedStations(bool bool1)
        {
            return default;
        }

        public void RefreshByAxisObject(calvaTec.DataStructures.gmStationedArea gmStationedArea1)
        {
        }

        public void SetData(calvaTec.DataStructures.gmStationedArea gmStationedArea1, talneRa.StationSelectionSettings stationSelectionSettings2)
        {
        }

        public void SetData(brisaVia.SupplyPipe supplyPipe1, talneRa.StationSelectionSettings stationSelectionSettings2)
        {
        }
    }
}
