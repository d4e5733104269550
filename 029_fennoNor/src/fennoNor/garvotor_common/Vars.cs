using System;

namespace fennoNor.garvotor_common
{
    /// <summary>
    /// Small general-purpose helpers that work on variables passed by reference.
    /// </summary>
    public static class Vars
    {
        /// <summary>
        /// Switches the values of the two variables.
        /// </summary>
        /// <typeparam name="T">Type of variables</typeparam>
        /// <param name="t1">Reference to the first variable.</param>
        /// <param name="t2">Reference to the second variable.</param>
        public static void Switch<T>(ref T t1, ref T t2)
        {
            // The temporary copy is needed because t1 is overwritten before its old value goes to
            // t2.
            var temp = t1;
            t1 = t2;
            t2 = temp;
        }
    }
}
