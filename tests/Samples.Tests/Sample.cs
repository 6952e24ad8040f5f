/*
 * Helpers shared by the sample tests. Run starts a built sample with the build folder as working
 * directory and returns standard output followed by standard error. RunOnCopy builds a throwaway
 * Samples tree and a Mono registry folder whose settings point the sample at it, runs the sample
 * through Run, and then deletes the tree. Numbers turns printed counts into integers for
 * assertions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Samples.Tests
{
    // Starts a program of the build output under Mono, the way ./run.sh does, and keeps what it printed.
    static class Sample
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The Samples folder sits beside the build output folder, one level up from Bin.
        /// </summary>
        public static readonly string SamplesFolder = Path.GetFullPath(Path.Combine(Bin, "..", "Samples"));

        /// <summary>Runs a sample on a copy of the sample data that edit changes first.</summary>
        public static string RunOnCopy(string exe, Action<string> edit)
        {
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string samples = Path.Combine(root, "Samples");
            // Any file whose full path contains "C#" is skipped, which leaves out the Samples/C#
            // tree that plain Run uses for working folders.
            foreach (string file in Directory.GetFiles(SamplesFolder, "*", SearchOption.AllDirectories).Where(f => !f.Contains("C#")))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file.Replace(SamplesFolder, samples)));
                File.Copy(file, file.Replace(SamplesFolder, samples));
            }
            // The edit runs before the registry file is written and the sample starts, so the
            // sample reads the edited data.
            edit(samples);
            // Mono keeps each registry key as a folder holding values.xml; this path mirrors the
            // samples settings key, in lower case, under the root that MONO_REGISTRY_PATH names.
            string key = Path.Combine(root, "registry", "LocalMachine", "software", "torlatix", "sdk", "12", "flexicapture sdk", "samples");
            Directory.CreateDirectory(key);
            // The flat array holds name/value pairs. Even indexes open a value element with the
            // name, and odd ones add the text and close it, so "SamplesFolder" and the copy path
            // give <value name="SamplesFolder" type="string">…/Samples/</value>. The three licence
            // values are written empty.
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>" + string.Concat(
                new[] { "SamplesFolder", samples + "/", "DllFolder", Bin, "License", "", "LicensePath", "", "LicensePwd", "" }
                    .Select((v, i) => i % 2 == 0 ? "<value name=\"" + v + "\" type=\"string\">" : v + "</value>")) + "</values>");
            string output = Run(exe, "", info => info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(root, "registry"));
            // Deleting the temporary root removes the data copy and the registry folder together.
            Directory.Delete(root, true);
            return output;
        }

        /// <summary>The numbers of the lines that match a pattern with one number in it.</summary>
        public static int[] Numbers(string output, string pattern)
        {
            // Group 1 of each match must parse as an int, so the pattern's group should capture
            // only digits; no match gives an empty array.
            return Regex.Matches(output, pattern).Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        public static string Run(string exe, string arguments = "", Action<ProcessStartInfo> setup = null)
        {
            // The exe path is quoted so that folders with spaces survive, while the arguments are
            // appended as they are.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, exe + ".exe") + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                WorkingDirectory = Bin
            };
            setup?.Invoke(info);
            using (var process = Process.Start(info))
            {
                // Closing standard input at once means a sample that reads input gets end of
                // stream instead of waiting forever.
                process.StandardInput.Close();
                // Standard error is drained asynchronously while standard output is read, so a
                // full error pipe cannot block the child while the test waits on the other stream.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The two streams are joined after the exit rather than interleaved, so error text
                // always comes after all normal output.
                return output + error.Result;
            }
        }
    }
}
