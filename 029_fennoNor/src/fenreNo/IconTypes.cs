/*
 * Enumerates icon kinds; members get default values zero through six in declared order.
 */
namespace fenreNo
{
	public enum IconTypes
	{
		Hinweis,
		Warnung,
		Information,
		Frage,
		Success,
		none,
		Error
	}
}
