using System;

namespace Sharp3D.Math.Core
{
	#region ParseException

	/// <summary>
	/// Thrown when text does not hold the value that a Parse method reads.
	/// </summary>
	[Serializable]
	public class ParseException : Exception
	{
		public ParseException(string message) : base(message)
		{
		}
	}

	#endregion ParseException
}
