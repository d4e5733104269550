/*
 * Writes progress as "current/total" text and parses such text back into a pair of integers.
 */
using System;

namespace OblaVo.Log
{
    public class OblaVoStep
    {
        public static string getStepString(int current, int total)
        {
            return string.Format("{0}/{1}", current, total);
        }
        /// <summary>
        /// Text that does not split into exactly two parts, text whose parts fail int.Parse, and
        /// null all give (0, 0); e.g. "3/10" gives (3, 10) and "3/10/2" gives (0, 0).
        /// </summary>
        public static (int, int) getStepFromString(string stepString)
        {
            try
            {
                string[] split = stepString.Split(new char[] { '/' });
                if (split.Length == 2)
                {
                    return (int.Parse(split[0]), int.Parse(split[1]));
                }
            }
            catch(Exception)
            {

            }
            return (0, 0);
        }
    }
}
