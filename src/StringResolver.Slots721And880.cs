internal partial class StringResolver
{
    public static string GetPrimaryName3()
    {
        string cached = StringTable[721];
        // A null slot means the entry has not been filled yet.
        if (cached != null)
        {
            return cached;
        }

        // The first argument must match the StringTable index checked above.
        string decoded = DecodeSegment(721, 16096, 22);
        return ResourceWorker.HandOff(decoded);
    }

    public static string GetSecondaryName()
    {
        string cached = StringTable[880];
        if (cached != null)
        {
            return cached;
        }

        string decoded = DecodeSegment(880, 19556, 16);
        return ResourceWorker.HandOff(decoded);
    }
}
