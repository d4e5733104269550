/*
 * Keeps one shared, ordered list of seven-parameter datum shifts (three translations dx/dy/dz,
 * three rotations ex/ey/ez, a scale m), each with a display name. GKtoUTM reads entries by
 * position through _Instance._ParamList, so an entry's index is its identity and must stay valid
 * between choosing it and transforming. iniParam appends the thirteen built-in entries. Add,
 * Remove, RemoveAt, clearParamList and removeBenutzerdefiniert edit the same list in place. As
 * GKtoUTM consumes them, dx/dy/dz are added to cartesian coordinates in metres, ex/ey/ez are in
 * arc seconds and m is in parts per million.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;

namespace mitavia
{
    public class AllParams
    {

        /// <summary>
        /// Created on the first read of _Instance and reused afterwards, so every caller of
        /// _Instance shares one list.
        /// </summary>
        private static AllParams instance = null;
        /// <summary>
        /// The constructor is public, so new AllParams() makes a separate, empty list that the
        /// transformations never see; they only read _Instance.
        /// </summary>
        public AllParams() { }

        /// <summary>
        /// Order matters: positions in this list are the paramIndex values passed to the
        /// transformation methods.
        /// </summary>
        List<transformParam> paramList = new List<transformParam>();
        public static AllParams _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AllParams();
                }
                return AllParams.instance;

            }
        }

        /// <summary>
        /// Hands out the live list rather than a copy, so changes made through it take effect in
        /// the next transformation.
        /// </summary>
        public List<transformParam> _ParamList{
        get { return paramList; }
        }
        

        /// <summary>
        /// Appends rather than replaces: on an empty list the defaults land at indices 0 to 12, but
        /// a second call adds thirteen more duplicates behind them.
        /// </summary>
        public void iniParam()
        {
            // Standardeinträge 
            transformParam newparam = new transformParam();
            newparam.name = "DE_DHDN_GK1-3_3D (Pseudo-GK)";
            newparam.dx = 598.1;
            newparam.dy = 73.7;
            newparam.dz = 418.2;
            newparam.ex = -0.202;
            newparam.ey = -0.045;
            newparam.ez = 2.455;
            newparam.m = 6.7;
            paramList.Add(newparam);
            
            // A fresh object is needed for each entry; reusing the previous one would put the same
            // reference in the list twice and overwrite the earlier values.
            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK2-3_3D (Pseudo-GK)";
            newparam.dx = 589.7067;
            newparam.dy = 70.2054;
            newparam.dz = 404.6157;
            newparam.ex = 0.542009;
            newparam.ey = 0.135397;
            newparam.ez = 3.334224;
            newparam.m = 9.155533;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK3-3_3D (Pseudo-GK)";
            newparam.dx =  575.7304 ;
            newparam.dy = 69.0021 ;
            newparam.dz = 387.6942 ;
            newparam.ex = 0.083874 ;
            newparam.ey = 0.052198 ;
            newparam.ez = 2.792223 ;
            newparam.m = 12.605334;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK3-4_3D (Pseudo-GK)";
            newparam.dx =  585.6702 ;
            newparam.dy = 69.4191 ;
            newparam.dz = 401.0904 ;
            newparam.ex = -0.370088;
            newparam.ey = -0.038112;
            newparam.ez = 2.166282;
            newparam.m = 9.99124;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK3-5_3D (Pseudo-GK)";
            newparam.dx = 623.3121 ;
            newparam.dy = 76.8883 ;
            newparam.dz = 449.1178 ;
            newparam.ex = -0.429067;
            newparam.ey = -0.065732;
            newparam.ez = 2.023246;
            newparam.m = 0.329639;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK4-3_3D (Pseudo-GK)";
            newparam.dx = 588.8502;
            newparam.dy = 70.0969 ;
            newparam.dz = 406.2394 ;
            newparam.ex = -1.206713;
            newparam.ey = -0.200377;
            newparam.ez = 1.183912;
            newparam.m = 9.044781;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK4-5_3D (Pseudo-GK)";
            newparam.dx = 604.6492;
            newparam.dy = 72.5238;
            newparam.dz = 424.2585;
            newparam.ex = -0.720221;
            newparam.ey = -0.109334;
            newparam.ez = 1.728634;
            newparam.m = 5.261084 ;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK5-4_3D (Pseudo-GK)";
            newparam.dx = 594.7216 ;
            newparam.dy = 70.8626;
            newparam.dz = 410.7783;
            newparam.ex = 0.655881;
            newparam.ey = 0.152117;
            newparam.ez = 3.476166;
            newparam.m = 7.905006;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK5-3_3D (Pseudo-GK)";
            newparam.dx = 574.1883 ;
            newparam.dy = 68.4329;
            newparam.dz = 388.0359;
            newparam.ex = -0.709167;
            newparam.ey = -0.099045;
            newparam.ez = 1.790291;
            newparam.m = 12.723792;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK5-5_3D (Pseudo-GK)";
            newparam.dx = 594.663 ;
            newparam.dy = 71.1165;
            newparam.dz = 410.5452;
            newparam.ex = 1.275922;
            newparam.ey = 0.270912;
            newparam.ez = 4.347359;
            newparam.m = 7.935549;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK6-3_3D (Pseudo-GK)";
            newparam.dx = 573.0746;
            newparam.dy = 68.5863 ;
            newparam.dz = 387.4933 ;
            newparam.ex = -0.67709;
            newparam.ey = -0.111058;
            newparam.ez = 1.841461;
            newparam.m = 12.899726;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK6-5_3D (Pseudo-GK)";
            newparam.dx = 611.2784 ;
            newparam.dy = 74.0714;
            newparam.dz = 432.7328;
            newparam.ex = 0.069124;
            newparam.ey = 0.059161;
            newparam.ez = 2.708614;
            newparam.m = 3.553635;
            paramList.Add(newparam);

            newparam = new transformParam();
            newparam.name = "DE_DHDN_GK7-4_3D (Pseudo-GK)";
            newparam.dx = 599.1357;
            newparam.dy = 71.4408;
            newparam.dz = 417.5287;
            newparam.ex = 0.060676;
            newparam.ey = 0.045899;
            newparam.ez = 2.680215;
            newparam.m = 6.638481 ;
            paramList.Add(newparam);


        }
        /// <summary>
        /// Stores a user entry, normalised on the sign of dx: if dx is positive all seven values
        /// are kept, otherwise all seven are negated. For example dx = -598.1, ez = 2.455, m = -6.7
        /// is stored as 598.1, -2.455, 6.7.
        /// </summary>
        public void Add(string name, double dx, double dy, double dz, double ex, double ey, double ez, double m) {
            transformParam newparam = new transformParam();
            newparam.name = name;
            if ((dx > 0))
            {
                newparam.dx = dx;
                newparam.dy = dy;
                newparam.dz = dz;
                newparam.ex = ex;
                newparam.ey = ey;
                newparam.ez = ez;
                newparam.m = m;
            }
            else
            {
                // dx equal to 0 also lands here, so the other six values flip sign while dx stays
                // 0.
                newparam.dx = dx * (-1);
                newparam.dy = dy * (-1);
                newparam.dz = dz * (-1);
                newparam.ex = ex * (-1);
                newparam.ey = ey * (-1);
                newparam.ez = ez * (-1);
                newparam.m = m * (-1);
            }
            

            // Always appended at the end, so the new entry's index is Count - 1 after the call.
            paramList.Add(newparam);


        }

        /// <summary>
        /// After clearing, every paramIndex is out of range until entries are added again.
        /// </summary>
        public void clearParamList(){
            paramList.Clear();
        }

        /// <summary>
        /// Trims the list back to its first 13 entries, which after a single iniParam on an empty
        /// list are the built-in ones.
        /// </summary>
        public void removeBenutzerdefiniert(){
            int i = 0;
            while(i< paramList.Count){
                // When an item is removed, i is deliberately not advanced, because the following
                // items shift down into position i. For example, with 15 entries index 13 is
                // removed twice, leaving 13 and ending the loop.
                if (i>12){
                    paramList.RemoveAt(i);
                }
                else
                {
                    i = i +1;
                }
            }
        }

        /// <summary>
        /// For a class without its own Equals, List.Remove matches the same instance, not equal
        /// field values; a missing item is ignored and the returned flag is discarded.
        /// </summary>
        public void Remove(transformParam item){
            bool ext = paramList.Remove(item);
        }

        /// <summary>
        /// Later entries shift down by one, so stored indices above ItemIndex then point to
        /// different parameters; an index outside 0..Count-1 makes List.RemoveAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveAt( int ItemIndex){
            paramList.RemoveAt(ItemIndex);


        }
    }
    
}
