/*
 * Runs convert.bat from the current directory with four command-line values and saves its console
 * output. Main checks the values, reorders them into the script's argument string, logs that
 * command line to a file, then starts the script and writes everything it prints to a second file.
 * Failures writing either log file are ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SynchronizeData
{
    class Program
    {
        static void Main(string[] args)
        {
            // The four values are SQLite schema, SQL Server schema, SQLite table and SQL Server
            // table, in that order.
            if (args.Count() != 4)
            {
                throw new Exception("falsche Anzahl Kommandozeilenparameter");
            }

            foreach (String arg in args)
            {
                // These characters would let a value change how cmd parses the batch command line.
                if (arg != null && arg.IndexOfAny(new[] { '&', '|', '<', '>', '^', '"', '%', '(', ')', ' ' }) >= 0)
                {
                    throw new Exception("ungültiges Zeichen in Kommandozeilenparameter");
                }
            }

            String sqliteSchema = args[0];
            String sqlServerSchema = args[1];
            String sqliteTable = args[2];
            String sqlServerTable = args[3];

            Process p = new Process();
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = Directory.GetCurrentDirectory() + "//convert.bat";
            // Argument order differs from the command line: convert.bat receives both table names
            // first, then both schemas. The values are joined by single spaces, which is why the
            // check above rejects spaces.
            p.StartInfo.Arguments = " " + sqliteTable + " " + sqlServerTable + " " + sqliteSchema + " " + sqlServerSchema;
            try
            {
                File.WriteAllText("D:\\args.txt", Directory.GetCurrentDirectory() + "//convert.bat" + p.StartInfo.Arguments);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            // Redirecting standard output works only when UseShellExecute is false.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();

            // ReadToEnd blocks until the script closes its output, usually when convert.bat
            // finishes.
            String strOutput = p.StandardOutput.ReadToEnd();
            try
            {
                File.WriteAllText("D:\\args2.txt", strOutput);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            
        }
    }
}
