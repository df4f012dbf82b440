internal partial class StringResolver
{
    public static string ResolveEntryA()
    {
        string cached = StringTable[29];
        // Only null means not yet decoded; any other value, even empty, is returned.
        if (cached != null)
        {
            return cached;
        }
        // First argument matches the table slot checked above.
        string decoded = DecodeSegment(29, 194, 6);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveEntryB()
    {
        string cached = StringTable[725];
        if (cached != null)
        {
            return cached;
        }
        string decoded = DecodeSegment(725, 16163, 91);
        return ResourceWorker.HandOff(decoded);
    }
}
