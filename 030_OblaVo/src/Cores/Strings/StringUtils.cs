/*
 * Joins strings with a separator and returns null for a null or empty array.
 */
using System.Text;

namespace OblaVo.Cores.Strings
{
    public class StringUtils
    {
        public static string combineString(string[] array, string separator = " ")
        {
            if (array == null || array.Length == 0)
                return null;
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // The separator goes before every item except the first, so {"a","b","c"} with the
                // default separator gives "a b c".
                if (i != 0)
                    stringBuilder.Append(separator);
                stringBuilder.Append(array[i]);
            }
            return stringBuilder.ToString();
        }

    }
}
