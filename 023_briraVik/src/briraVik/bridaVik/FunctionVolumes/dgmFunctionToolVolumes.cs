/*
 * Builds a closed volume between the triangulations of two horizons, checks it, and reports its
 * size in cubic metres. On success the volume is given a material and component type, added to the
 * default volume storage, the volume list is refreshed, and latestResultVolume is updated. Any
 * failure returns false and stores nothing.
 */
using System;
using bridaVik;
using bridaVik.DataStructures;
using zalroRia;
using lorlaZa;
using evmeTro;
using System.Windows.Forms;
using caltaBex;
using ObreDex;
using zendaZa;

namespace briraVik.bridaVik.FunctionVolumes
{
    public class dgmFunctionToolVolumes
    {
        public dgmFunctionToolVolumes()
        {
        }

        public VolumeObject3D latestResultVolume { get; set; }

        /// <summary>
        /// With showMessages false, every failure returns false silently, and a failed TestVolume
        /// is fatal. With messages shown, the user may answer anything but No to keep a volume that
        /// failed the test.
        /// </summary>
        public bool PerformCreateVolumeByHorizons(dgmHorizon dgmOne, dgmHorizon dgmTwo, string newName, GARVOTORMaterial newMaterial, solvino.zalroRia.garvotor_ComponentType ComponentType, bool showMessages = true)
        {
            VolumeCreationTool vct = new VolumeCreationTool();
            string outmessage = "";
            // Only the material's colour goes into construction; the full material is assigned
            // further down.
            if (vct.PerformWithTriangulations(dgmOne.InternalTriangulation, dgmTwo.InternalTriangulation, newName, newMaterial._Farbe, out outmessage) == false)
            {
                if (showMessages == true)
                {
                    System.Windows.Forms.DialogResult dr = global::garvotorMessageBox.ShowMessage(outmessage);
                }
                return false;
            }
            if (vct.ResultVolume.TestVolume(out outmessage) == false)
            {
                if (showMessages == true)
                {
                    if (global::garvotorMessageBox.ShowMessage(outmessage + System.Environment.NewLine +
                        "Continue ?", "Warning", new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.No)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // The volume is computed even when no message is shown. It is formatted with two
            // decimals, so 1234.567 shows as 1234.57.
            double d = vct.ResultVolume._Container.CalculateVolume();
            if (showMessages == true)
            {
                System.Windows.Forms.DialogResult dr = global::garvotorMessageBox.ShowMessage("Volume successfully created !" + System.Environment.NewLine +
                        "Volume = " + string.Format("{0:f2}", d) +
                        " cubic metres", "Message");
            }

            vct.ResultVolume.ComponentType = ComponentType;
            vct.ResultVolume._Material = newMaterial;

            VolumeObjectStorage.Default.AddVolumeObject(vct.ResultVolume);

            dgmModuleInterface._Instance.refreshVolumeList();

            // Set only on success; a failed call leaves the previous result in place.
            latestResultVolume = vct.ResultVolume;
            
            return true;
        }
    }
}
