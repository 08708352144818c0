using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace urlblocker
{
    public static class ClassInstances
    {
        /// <summary>
        /// The other running processes of this program (same process name, another id), one a
        /// line under the "AlreadyRunning" text; "" when there is none.
        /// </summary>
        public static string getConcurrentApps()
        {
            Process current = Process.GetCurrentProcess();
            string[] others = Process.GetProcesses()
                .Where(p => p.Id != current.Id && runsThisProgram(p, current.ProcessName))
                .Select(p => current.ProcessName + " (" + p.Id + ")").ToArray();
            if (others.Length == 0)
            {
                return "";
            }
            return LangClass.getTextFromDict("AlreadyRunning") + Environment.NewLine + string.Join(Environment.NewLine, others);
        }

        /// <summary>
        /// Under Mono another instance shows the runtime's process name (mono-sgen), so the files
        /// that it has mapped (Linux /proc) tell whether it runs this program's file.
        /// </summary>
        private static bool runsThisProgram(Process process, string name)
        {
            string maps = "/proc/" + process.Id + "/maps";
            try
            {
                return process.ProcessName == name
                    || (File.Exists(maps) && File.ReadAllText(maps).Contains(typeof(ClassInstances).Assembly.Location));
            }
            catch
            {
                // The process has ended meanwhile, or its maps cannot be read.
                return false;
            }
        }
    }
}
