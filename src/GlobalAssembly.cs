namespace ELLEDEX.Monitor
{
    internal class GlobalAssembly
    {
        internal const string ShortVersion = "9.6.0";
        internal const string Version = ShortVersion + ".417";
    }
}
