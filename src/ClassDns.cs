using System.Collections.Generic;

namespace urlblocker
{
    // SKELETON: replaced by issue 7
    public static class ClassDns
    {
        public static void flush() { }
        public static List<string> DomainSearch() { return new List<string>(); }
    }
}
