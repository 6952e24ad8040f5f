/*
 * Logging shortcuts that write through the bootstrapper engine's log, plus a lookup of the current
 * process's parent through Windows performance counters.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Diagnostics;
using System.Windows;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public static class Extension
    {
        /// <summary>
        /// The message is prefixed with the runtime type name of the object that owns it.
        /// </summary>
        public static void Log(this object logOwner, LogLevel level, string message)
        {
            App.Current.Engine.Log(level, $"{logOwner.GetType().ToString()}: {message}");
        }
    }

    public static class Log
    {
        public static void Write(Type logOwner, LogLevel level, string message)
        {
            App.Current.Engine.Log(level, logOwner.ToString() + ": " + message);
        }

        public static void Write(LogLevel level, string message)
        {
            App.Current.Engine.Log(level, message);
        }
    }

    public static class ProcessExtensions
    {
        /// <summary>
        /// Performance counter instances share the process name and add a suffix for later copies,
        /// such as app, app#1, app#2. Each candidate's ID Process counter is read until it equals
        /// pid. If none matches, the last name tried is returned.
        /// </summary>
        private static string FindIndexedProcessName(int pid)
        {
            var processName = Process.GetProcessById(pid).ProcessName;
            var processesByName = Process.GetProcessesByName(processName);
            string processIndexdName = null;

            for (var index = 0; index < processesByName.Length; index++)
            {
                processIndexdName = index == 0 ? processName : processName + "#" + index;
                var processId = new PerformanceCounter("Process", "ID Process", processIndexdName);
                if ((int)processId.NextValue() == pid)
                {
                    return processIndexdName;
                }
            }

            return processIndexdName;
        }

        /// <summary>
        /// Reads the Creating Process ID counter of that instance. GetProcessById throws if no
        /// process with that id is running.
        /// </summary>
        private static Process FindPidFromIndexedProcessName(string indexedProcessName)
        {
            var parentId = new PerformanceCounter("Process", "Creating Process ID", indexedProcessName);
            return Process.GetProcessById((int)parentId.NextValue());
        }

        /// <summary>
        /// The current Process object is disposed after its id has been used to find the parent.
        /// </summary>
        public static Process Parent()
        {
            using (Process proc = Process.GetCurrentProcess())
            {
                return FindPidFromIndexedProcessName(FindIndexedProcessName(proc.Id));
            }
        }
    }
}
