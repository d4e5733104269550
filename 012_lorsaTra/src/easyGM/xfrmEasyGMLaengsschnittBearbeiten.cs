namespace lorsaTra.easyGM
{
    /// <summary>
    /// Profile edit window of an easyGM object: the common profile window for the object's line.
    /// </summary>
    public class xfrmEasyGMLaengsschnittBearbeiten : xfrmLaengsschnittBearbeiten
    {
        private readonly calvaTec.DataStructures.gmObjectBase gmObject;

        public xfrmEasyGMLaengsschnittBearbeiten(calvaTec.DataStructures.gmObjectBase gmObject, torvaRel.CommonDataProfileLine profileLine) : base(profileLine)
        {
            this.gmObject = gmObject;
        }
    }
}
