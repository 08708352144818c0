using System;

namespace urlblocker
{
    // SKELETON: replaced by issue 9
    public static class ClassKey
    {
        public struct KeyStruct { public int remainingDays; public int keyMaxDays; }
        public static TimeSpan sharewareDays = TimeSpan.FromDays(30);
        public static KeyStruct keyStruct;
        public static bool activated = true;
        public static void checkActivated() { }
    }
}
