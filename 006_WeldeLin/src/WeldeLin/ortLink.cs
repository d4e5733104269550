using GeometrieManager;

namespace WeldeLin
{
	/// <summary>
	/// Link to a located object. ToString expects kO to be set.
	/// </summary>
	public class ortLink
	{
		public weldelinObjekt kO;
		//Bool if link is a private (true) or public (false) link
		public bool isPrivate;
		public bool hasBRZid;
		public string brzort = "";
		
		public ortLink()
		{
		}
		
		public override string ToString()
		{
			string tempS = kO.ToString();
			if (isPrivate)
				tempS += " (privat)";
			tempS+= " : " + brzort;
			return tempS;
		}
	}
}
