/*
 * Holds display data for one area position: its OZ key, a meaning text, a fill brush and a
 * single-color flag. Only the OZ is set by the constructor.
 */
using System.Drawing;

namespace renriRel
{
    public class QP_AreaPosition
    {
        bool einfarbig = false;
        string oz = "";
        string bedeutung = "";
        /// <summary>
        /// Each instance creates its own black SolidBrush until _Farbe is replaced.
        /// </summary>
        Brush farbe = new SolidBrush(Color.Black);

        public QP_AreaPosition(string positionOZ)
        {
            oz = positionOZ;
        }

        #region "Properties"

            public string _OZ
            {
                get { return oz; }
                set { oz = value; }
            }


            public string _Bedeutung
            {
                get { return bedeutung; }
                set { bedeutung = value; }
            }


            public Brush _Farbe
            {
                get { return farbe; }
                set { farbe = value; }
            }


            public bool _Einfarbig
            {
                get { return einfarbig; }
                set { einfarbig = value; }
            }

        #endregion

    } // End of class QP_AreaPosition
}
