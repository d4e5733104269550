/*
 * A single profile point with an id, a name, a description text, a Y position along the profile
 * and a Z height. QP_Horizont.setLimit compares Y against the visible limits and interpolates Z,
 * and names the points it creates there "InterpolPunkt" with id 0.
 */
namespace renriRel
{
    public class QP_Punkt
    {
        int punkt_Id;
        string punktname = "";
        string punktbezeichnung = "";
        double y = 0;
        double z = 0;

        public QP_Punkt(int id, string name, string bezeichnung, double yVal, double zVal)
        {
            punkt_Id = id;
            punktname = name;
            punktbezeichnung = bezeichnung;
            y = yVal;
            z = zVal;
        }

        #region "Properties"

            public int _Punkt_Id
            {
                get { return punkt_Id; }
                set { punkt_Id = value; }
            }


            public string _Punktname
            {
                get { return punktname; }
                set { punktname = value; }
            }


            public string _Punktbezeichnung
            {
                get { return punktbezeichnung; }
                set { punktbezeichnung = value; }
            }


            public double Y
            {
                get { return y; }
                set { y = value; }
            }


            public double Z
            {
                get { return z; }
                set { z = value; }
            }


        #endregion


        //******************************************************
        /// <summary>
        /// Methode erstellt eine echte Kopie des Punktes.
        /// </summary>
        /// <returns></returns>
        public QP_Punkt createCopy()
        {
            // Builds a new instance with the same values, so later changes to the copy's
            // coordinates leave the source point unchanged.
            return new QP_Punkt(_Punkt_Id, _Punktname, _Punktbezeichnung, Y, Z);
        }

    }

}
