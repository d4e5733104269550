using System.Collections.Generic;

namespace Okstra
{
    /// <summary>
    /// The alignment objects of the inventory's position model: the axes and their axis elements.
    /// </summary>
    public class Trassierungsobjekte
    {
        public List<Oklabi_NET.Fachobjekt> Achsen = new List<Oklabi_NET.Fachobjekt>();
        public List<Oklabi_NET.Fachobjekt> Achselemente = new List<Oklabi_NET.Fachobjekt>();
    }
}
