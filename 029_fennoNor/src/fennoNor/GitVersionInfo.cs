/*
 * Compile-time string constants that name the source-control branch, commit hash and commit
 * timestamp of the build.
 */
namespace fennoNor
{
    public static class GitVersionInfo
    {
        public const string BranchName = "patch-9.1.5";
        public const string CommitHash = "997860871e08d2c2b5c5aa53b1815b87e95b901b";
        public const string CommitDate = "2026-10-26 13:31:33 +0100";
    }
}
