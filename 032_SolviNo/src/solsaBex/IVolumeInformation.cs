/*
 * Cuttable volume body that also tells whether it has volume. It gives its node display name,
 * color, section type, LVPos object, calculation link and property container.
 */
using System.Drawing;

namespace solsaBex
{
    public interface IVolumeInformation : ICuttableBody, ICuttable, fennoNor.garvotor_common.IConstructionTaggable
    {
        bool HasVolume();
        string GetNodeDisplayName();
        Color GetVolumeColor();
        Bauabschnitt_OriginalTyp GetBauabschnittTyp();
        garvotor_interfaceClass_VolumeInformationLVPos GetLVPos();
        garvotor_interface_DA11_clsCalculationLink GetCLink();
        selneVo.PropertyContainer GetPropertyContainer();
    }
}
