/*
 * Groups LV position lists for a volume, its upper, lower and lateral areas, and a line. All five
 * start empty and are replaced through two setters or the public fields.
 */
using System.Collections.Generic;


namespace solsaBex
{
    public class garvotor_interfaceClass_VolumeInformationLVPos
    {
        public List<garvotor_interface_DA11_lvPosition> LvPosListVolume = new List<garvotor_interface_DA11_lvPosition>();
        public List<garvotor_interface_DA11_lvPosition> LvPosListUpperArea = new List<garvotor_interface_DA11_lvPosition>();
        public List<garvotor_interface_DA11_lvPosition> LvPosListLowerArea = new List<garvotor_interface_DA11_lvPosition>();
        public List<garvotor_interface_DA11_lvPosition> LvPosListLateralArea = new List<garvotor_interface_DA11_lvPosition>();
        public List<garvotor_interface_DA11_lvPosition> LvPosListLine = new List<garvotor_interface_DA11_lvPosition>();

        public garvotor_interfaceClass_VolumeInformationLVPos()
        {

        }

        public bool SetLVPos_DividedLine(List<garvotor_interface_DA11_lvPosition> LvPosListLine)
        {
            // Stores the caller's list itself rather than a copy, so later changes by the caller
            // show up here, and a null is stored as given. Both setters return true in every case.
            this.LvPosListLine = LvPosListLine;
            return true;
        }

        public bool SetLVPos_DividedArea(List<garvotor_interface_DA11_lvPosition> LvPosListVolume, List<garvotor_interface_DA11_lvPosition> LvPosListUpperArea, List<garvotor_interface_DA11_lvPosition> LvPosListLowerArea, List<garvotor_interface_DA11_lvPosition> LvPosListLateralArea)
        {
            // Replaces only the volume and three area lists and leaves LvPosListLine untouched, so
            // the two setters never overwrite each other's lists.
            this.LvPosListVolume = LvPosListVolume;
            this.LvPosListUpperArea = LvPosListUpperArea;
            this.LvPosListLowerArea = LvPosListLowerArea;
            this.LvPosListLateralArea = LvPosListLateralArea;
            return true;
        }
    }
}
