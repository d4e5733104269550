// Stand-in for DevExpress (WinForms controls library): the hash combiner of DevExpress.Utils.
namespace DevExpress.Utils
{
    public static class HashCodeHelper
    {
        /// <summary>
        /// Folds the hash codes in order, so the same codes in another order usually give another hash.
        /// </summary>
        public static int Combine(params int[] hashCodes)
        {
            unchecked
            {
                int hash = 17;
                foreach (int code in hashCodes)
                    hash = hash * 31 + code;
                return hash;
            }
        }
    }
}
