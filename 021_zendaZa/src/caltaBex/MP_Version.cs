/*
 * Named integer file versions from 1 to 21, each constant equal to its own number. As const values
 * they are compiled into every caller, so a new version goes in as a further constant. Changing an
 * existing value would not reach callers that are already compiled.
 */
namespace caltaBex
{
	//*******************************CLASS MP_Version
	/// <summary>
	/// Dateiversionen des MasterProject (Werte von SerializationCallback.SerializationVersion).
	/// </summary>
	public static class MP_Version
	{
		public const int ONE = 1;
		public const int TWO = 2;
		public const int THREE = 3;
		public const int FOUR = 4;
		public const int FIVE = 5;
		public const int SIX = 6;
		public const int SEVEN = 7;
		public const int EIGHT = 8;
		public const int NINE = 9;
		public const int TEN = 10;
		public const int ELEVEN = 11;
		public const int TWELVE = 12;
		public const int THIRTEEN = 13;
		public const int FOURTEEN = 14;
		public const int FIFTEEN = 15;
		public const int SIXTEEN = 16;
		public const int SEVENTEEN = 17;
		public const int EIGHTEEN = 18;
		public const int NINETEEN = 19;
		public const int TWENTY = 20;
		public const int TWENTYONE = 21;
	}
}
