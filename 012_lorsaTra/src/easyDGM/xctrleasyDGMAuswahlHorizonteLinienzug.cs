using System;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Horizon choice before a polyline is picked: the module's horizon selection (up to
    /// SelectHorizonteCount horizons), handing on the chosen horizons themselves.
    /// </summary>
    public class xctrleasyDGMAuswahlHorizonteLinienzug : lorsaTra.xctrleasyDGMAuswahlHorizonte
    {
        public xctrleasyDGMAuswahlHorizonteLinienzug()
        {
            Name = "xctrleasyDGMAuswahlHorizonteLinienzug";
        }

        public new System.Collections.Generic.List<bridaVik.DataStructures.dgmHorizon> GetSelectedHorizons()
        {
            return base.GetSelectedHorizons().Select(s => s.GetHorizon()).ToList();
        }
    }
}
