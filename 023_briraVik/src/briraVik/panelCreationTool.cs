using System.Collections.Generic;
using ObreDex;
using solsaBex;
using torvaRel;
using zalroRia;
using zendaZa;

namespace briraVik
{
    /// <summary>
    /// Builds the volumes of ceiling panels: the panel's top and base horizons are closed to a
    /// volume that carries the base outline and the bulges as hulls.
    /// </summary>
    public static class panelCreationTool
    {
        /// <summary>
        /// Returns null when no volume can be closed from the panel's horizons.
        /// </summary>
        public static ExtendedVolumeObject3D createVolByPanel(CeilingPanel panel, string name)
        {
            if (panel == null)
                return null;

            List<isl_interface_dgmHorizon> horizons = panel.createHorizons();
            // the base horizon is turned to face downwards, as the bottom of the volume
            VolumeObject3D vol = TC_VolumeCreation.createVolumeByHorizons(horizons[0], horizons[1], name, true);
            if (vol == null)
                return null;

            ExtendedVolumeObject3D extVol = new ExtendedVolumeObject3D(vol);
            extVol._Material = panel.myMaterial;
            panel.setBaseBreaklinesToVolume(extVol);
            return extVol;
        }

        /// <summary>
        /// One panel a closed line. With absoluteZ the top lies level at upperZ and the base
        /// thickness below it; otherwise the top keeps the line's heights moved by deltaZ.
        /// Lines whose volume can't be closed are left out.
        /// </summary>
        public static List<ExtendedVolumeObject3D> create(List<CommonDataNamedLine> lines, double thickness, double upperZ, double deltaZ, GARVOTORMaterial material, bool absoluteZ)
        {
            List<ExtendedVolumeObject3D> volumes = new List<ExtendedVolumeObject3D>();
            foreach (CommonDataNamedLine line in lines)
            {
                CeilingPanel panel = new CeilingPanel();
                panel.ObjectName = line.Name;
                panel.myMaterial = material;
                if (absoluteZ)
                {
                    Parameter_Polygon param = (Parameter_Polygon)panel.getParamBaseDef();
                    param.NormalZ_Top = upperZ;
                    param.NormalZ_Base = upperZ - thickness;
                    panel.CreateBorders(line, thickness, upperZ);
                }
                else
                {
                    panel.createBordersDeltaZ(line, thickness, deltaZ);
                }

                ExtendedVolumeObject3D vol = createVolByPanel(panel, line.Name);
                if (vol != null)
                    volumes.Add(vol);
            }
            return volumes;
        }
    }
}
