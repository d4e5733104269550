/*
 * A plain data holder: the constructor sets only oz, counter starts at zero and brzOrtID starts
 * empty.
 */
using System;

namespace WeldeLin
{
   public class formstueckZaehler
    {
        public String oz;
        public String bezeichnung;
        public int counter;
        public String brzOrtID = "";
        public formstueckZaehler(String oz)
        {
            this.oz = oz;
        }
    }
}
