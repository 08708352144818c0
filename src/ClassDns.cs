using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace urlblocker
{
    /// <summary>
    /// The DNS client cache, read and flushed through the Windows DNS client's own command.
    /// </summary>
    public static class ClassDns
    {
        private const string ipconfigFile = "ipconfig";
        private const string recordNameText = "Record Name";

        #region ipconfig
        public static void flush()
        {
            using (Process p = Process.Start(startInfo("/flushdns")))
            {
                // Its report is read and dropped, so nothing shows in a console.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }

        /// <summary>
        /// The distinct host names of the "Record Name . . . : name" lines, lower case. Throws when
        /// ipconfig can't be run or ends with an error, so the caller can tell that from an empty
        /// cache.
        /// </summary>
        public static List<string> DomainSearch()
        {
            List<string> domains = new List<string>();
            using (Process p = Process.Start(startInfo("/displaydns")))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(ipconfigFile + " /displaydns: " + p.ExitCode);

                foreach (string line in output.Split('\n'))
                {
                    string trimmed = line.Trim();
                    int colon = trimmed.IndexOf(':');
                    if (!trimmed.StartsWith(recordNameText) || colon < 0)
                        continue;
                    string domain = trimmed.Substring(colon + 1).Trim().ToLower();
                    if (domain != "" && !domains.Contains(domain))
                        domains.Add(domain);
                }
            }
            return domains;
        }

        private static ProcessStartInfo startInfo(string arguments)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo(ipconfigFile, arguments);
            processStartInfo.UseShellExecute = false;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.RedirectStandardOutput = true;
            return processStartInfo;
        }
        #endregion
    }
}
