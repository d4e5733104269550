/*
 * Returns fixed source-control metadata as constant strings: commit hash, commit date with offset,
 * and branch name. Nothing is queried at run time.
 */
using fennoNor.telnezo;

namespace fennoNor.garvotor_git
{
    public static class Git
    {
        public static string GetCommitHash()
        {
            return "79cdcf98a5ffa1ec13d22b62e0b7882a9aaa145d";
        }

        public static string GetCommitDate()
        {
            return "2023-07-10 10:47:29 +0200";
        }

        public static string GetBranchName()
        {
            return "main";
        }
    }
}
