namespace briraVik.bridaVik.FunctionCheckGlobal
{
	/// <summary>
	/// Base of the local horizon checks: the horizon that a check works on.
	/// </summary>
	public class dgmLocalCheckBase
	{
		public global::bridaVik.DataStructures.dgmHorizon CurrentHorizon;

		public void SetHorizon(global::bridaVik.DataStructures.dgmHorizon dgm)
		{
			this.CurrentHorizon = dgm;
		}
	}
}
