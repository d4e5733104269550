/*
 * Internal kinds of profile macro: Empty, Normal and BorsteinMakro; Empty is value 0 and so the
 * default.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solsaBex;
using fennoNor.garvotor_common;

namespace zendeRa
{
    internal enum garvotorProfileMacroType
    {
        Empty,

        Normal,

        BorsteinMakro
    }
}
