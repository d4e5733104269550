/*
 * Quantity object of type km that only stores its given name.
 */
namespace callator
{
    public class sewerObject : mengenObj
    {
        public sewerObject(string name)
        {
            this.objectName = name;
            this.objektType = da11Typ.km;
        }
    }
}
