using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrleasyDGMAuswahlHorizonteLinienzug : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrleasyDGMAuswahlHorizonteLinienzug()
        {
            Name = "xctrleasyDGMAuswahlHorizonteLinienzug";
        }

        public System.Collections.Generic.List<bridaVik.DataStructures.dgmHorizon> GetSelectedHorizons()
        {
            return default;
        }

        public int SelectHorizonteCount { get; set; }
    }
}
