using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_ConstructionLandmarksMasterController;
using solsaBex;
using garvotor_giaEbeneVarianten;
using fennoNor.garvotor_common;

namespace zendeRa
{
    /// <summary>
    /// Kind of profile macro. Empty is 0 and is the default.
    /// </summary>
    internal enum garvotorProfileMacroType
    {
        Empty,

        Normal,

        BorsteinMakro
    }
}
