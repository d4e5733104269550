using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xFrmNewVolume : DevExpress.XtraEditors.XtraForm
    {
        public xFrmNewVolume()
        {
            Name = "xFrmNewVolume";
        }

        public solvino.zalroRia.garvotor_ComponentType ComponentType { get; set; }

        public bool isCanceled { get; set; }

        public ObreDex.GARVOTORMaterial volMaterial { get; set; }

        public string volName { get; set; }
    }
}
