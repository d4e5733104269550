/*
 * Extends GARVOTOR_Error with a reference to the weldelinObjekt that the error concerns.
 */
using solvino;

namespace WeldeLin
{
    public class GARVOTOR_ErrorKanal : GARVOTOR_Error
    {

        public weldelinObjekt kanalObject;


        public GARVOTOR_ErrorKanal(weldelinObjekt kO, string text, ISL_ErrorTyp typ)
            : base(text, typ)
        {
            // Text and type go to the base class; only the object is stored here.
            this.kanalObject = kO;
        }

    }
}
