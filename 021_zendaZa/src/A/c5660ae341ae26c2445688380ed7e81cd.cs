namespace A
{
	/// <summary>
	/// Reader of the obfuscator's string resource for StringStore. The resource is not part of the
	/// project and nothing is decoded, so the store holds no data.
	/// </summary>
	internal static class c5660ae341ae26c2445688380ed7e81cd
	{
		internal static byte[] c705e08d978da91477567069aed5f8034(long key, System.IO.Stream stream)
		{
			return new byte[0];
		}
	}
}
