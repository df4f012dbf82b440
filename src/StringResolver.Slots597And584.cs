internal partial class StringResolver
{
    public static string ResolveFirstString12()
    {
        string cached = StringTable[597];
        // Only null counts as an unfilled slot; an empty string is returned as cached.
        if (cached != null)
        {
            return cached;
        }
        // The first argument must match the table slot read above.
        string decoded = DecodeSegment(597, 12041, 32);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveSecondString14()
    {
        string cached = StringTable[584];
        if (cached != null)
        {
            return cached;
        }
        string decoded = DecodeSegment(584, 11664, 65);
        return ResourceWorker.HandOff(decoded);
    }
}
