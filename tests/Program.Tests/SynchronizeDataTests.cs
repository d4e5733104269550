/*
 * Runs SynchronizeData.exe end to end under mono against a SQLite database built with the sqlite3
 * command-line tool, then checks the SQL script it writes and the text it keeps. Every test first
 * calls MakeWorkDir, which copies convert.bat from the repository's stubs folder into a fresh temp
 * directory and makes it executable. All later processes use that directory as their working
 * directory, so relative names such as quelle.db and dbo.Punkte2.sql resolve there. Run is the
 * single process launcher and returns exit code, stdout and stderr as a tuple, whose Item1 and
 * Item3 the tests read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 002: SynchronizeData.exe runs as its own process (mono) in a temp folder that holds the
    /// convert.bat stand-in from stubs/ and a SQLite database made by the test.
    /// </summary>
    public class SynchronizeDataTests
    {
        private static string TestDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Walks upward from the test binaries' folder to the file system root and returns the
        /// first folder where the relative path exists, so the nearest match wins; if none matches,
        /// it throws FileNotFoundException carrying the relative path.
        /// </summary>
        private static string RepoFile(string relative)
        {
            for (DirectoryInfo dir = new DirectoryInfo(TestDir); dir != null; dir = dir.Parent)
            {
                string candidate = Path.Combine(dir.FullName, relative);
                if (File.Exists(candidate))
                    return candidate;
            }
            throw new FileNotFoundException(relative);
        }

        private static (int exitCode, string stdout, string stderr) Run(string workDir, string file, params string[] args)
        {
            // Each argument is wrapped in double quotes so that spaces stay inside one argument;
            // quotes inside an argument are not escaped.
            var psi = new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(psi))
            {
                // Stderr is drained asynchronously while stdout is read to the end, so a child
                // that fills one pipe cannot block while the test waits on the other.
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output, err.Result);
            }
        }

        private static string MakeWorkDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets its own
            // directory and tests do not see each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "SynchronizeDataTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "convert.bat");
            File.Copy(RepoFile(Path.Combine("stubs", "convert.bat")), script);
            // The exit code of chmod is not checked; a failure here only shows up later when the
            // program runs the script.
            Run(dir, "chmod", "+x", script);
            return dir;
        }

        private static (int, string, string) RunSynchronizeData(string dir, params string[] args)
        {
            string exe = Path.Combine(TestDir, "SynchronizeData.exe");
            return Run(dir, "mono", new[] { exe }.Concat(args).ToArray());
        }

        [Fact]
        public void CopiesSqliteTableIntoSqlScriptAndKeepsScriptOutput()
        {
            string dir = MakeWorkDir();
            // sqlite3 creates quelle.db in the work directory and runs both statements; Item1 is
            // its exit code.
            var db = Run(dir, "sqlite3", "quelle.db",
                "CREATE TABLE Punkte (id INTEGER PRIMARY KEY, name TEXT, x REAL); " +
                "INSERT INTO Punkte VALUES (1, 'P1', 1.5), (2, 'P2', 2.25);");
            Assert.Equal(0, db.Item1);

            var (exitCode, _, stderr) = RunSynchronizeData(dir, "quelle.db", "dbo", "Punkte", "Punkte2");

            Assert.True(exitCode == 0, stderr);
            // The expected script bracket-quotes schema and table, keeps the source column
            // definitions as written, and writes one INSERT per row with no spaces between values.
            string[] sql = File.ReadAllLines(Path.Combine(dir, "dbo.Punkte2.sql"));
            Assert.Equal(new[]
            {
                "CREATE TABLE [dbo].[Punkte2] (id INTEGER PRIMARY KEY, name TEXT, x REAL);",
                "INSERT INTO [dbo].[Punkte2] VALUES(1,'P1',1.5);",
                "INSERT INTO [dbo].[Punkte2] VALUES(2,'P2',2.25);",
            }, sql);
            // The program keeps the script's output (under the name it gives, "D:\args2.txt").
            string kept = File.ReadAllText(Path.Combine(dir, "D:\\args2.txt"));
            // The count in the kept text matches the two inserted rows.
            Assert.Contains("quelle.db:Punkte -> [dbo].[Punkte2]: 2 Zeilen", kept);
        }

        [Fact]
        public void RejectsWrongArgumentCountAndForbiddenCharacter()
        {
            string dir = MakeWorkDir();

            // Three arguments instead of four must fail with a nonzero exit code and the message
            // on stderr.
            var tooFew = RunSynchronizeData(dir, "quelle.db", "dbo", "Punkte");
            Assert.NotEqual(0, tooFew.Item1);
            Assert.Contains("falsche Anzahl Kommandozeilenparameter", tooFew.Item3);

            var forbidden = RunSynchronizeData(dir, "quelle.db", "dbo", "Punkte&x", "Punkte2");
            Assert.NotEqual(0, forbidden.Item1);
            Assert.Contains("ungültiges Zeichen in Kommandozeilenparameter", forbidden.Item3);
            // On a Unix file system "D:\args.txt" is not rooted, so Path.Combine puts it inside
            // the work directory; its absence shows that rejected arguments stop the run before
            // that file is written.
            Assert.False(File.Exists(Path.Combine(dir, "D:\\args.txt")));
        }
    }
}
