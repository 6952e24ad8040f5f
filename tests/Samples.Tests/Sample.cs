using System;
using System.Diagnostics;
using System.IO;

namespace Samples.Tests
{
    // Starts a program of the build output under Mono, the way ./run.sh does, and keeps what it printed.
    static class Sample
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        public static string Run( string exe, string arguments = "", Action<ProcessStartInfo> setup = null )
        {
            var info = new ProcessStartInfo( "mono", "\"" + Path.Combine( Bin, exe + ".exe" ) + "\" " + arguments ) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                RedirectStandardInput = true, WorkingDirectory = Bin
            };
            setup?.Invoke( info );
            using( var process = Process.Start( info ) ) {
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }
    }
}
