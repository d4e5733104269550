using bridaVik.DataStructures;

namespace briraVik.bridaVik.FunctionHorizonChange
{
    /// <summary>
    /// Data of the dynamic editing of a horizon: the horizon that the editing dialog works on.
    /// </summary>
    public class dgmHorizonDynamic
    {
        public dgmHorizon CurrentHorizon { get; private set; }

        public dgmHorizonDynamic()
        {
        }

        public void SetHorizonData(dgmHorizon dgm)
        {
            CurrentHorizon = dgm;
        }
    }
}
