using System;
using System.Globalization;
using Microsoft.Win32;

namespace urlblocker
{
    /// <summary>
    /// The shareware trial. Its start date is kept in the current user's registry beside the
    /// password (not in the user settings), so Reset Settings can't restart it. No key is made or
    /// accepted: the trial is the only way the program is activated.
    /// </summary>
    public static class ClassKey
    {
        public struct KeyStruct
        {
            public int remainingDays;
            public int keyMaxDays;
        }

        public static TimeSpan sharewareDays = TimeSpan.FromDays(30);
        public static KeyStruct keyStruct;
        public static bool activated = false;

        const string registryPath = @"SOFTWARE\Pridevex";
        const string trialStartName = "TrialStart";
        const string dateFormat = "yyyy-MM-dd";

        public static void checkActivated()
        {
            keyStruct.keyMaxDays = sharewareDays.Days;
            keyStruct.remainingDays = 0;
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath))
                {
                    // The first run on this machine records today. A value that is there but can't
                    // be read as a date is not replaced, so it leaves no days.
                    Object value = registryKey.GetValue(trialStartName);
                    if (value == null)
                    {
                        value = DateTime.Today.ToString(dateFormat, CultureInfo.InvariantCulture);
                        registryKey.SetValue(trialStartName, value, RegistryValueKind.String);
                    }
                    DateTime start = DateTime.ParseExact(value.ToString(), dateFormat, CultureInfo.InvariantCulture);
                    int usedDays = (DateTime.Today - start).Days;
                    keyStruct.remainingDays = Math.Max(0, keyStruct.keyMaxDays - usedDays);
                }
            }
            catch
            {
                keyStruct.remainingDays = 0;
            }
            activated = keyStruct.remainingDays > 0;
        }
    }
}
