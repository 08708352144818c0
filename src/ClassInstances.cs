namespace urlblocker
{
    // SKELETON: replaced by issue 3
    public static class ClassInstances
    {
        public static string getConcurrentApps() { return ""; }
    }
}
