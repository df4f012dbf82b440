internal partial class StringResolver
{
    public static string ResolveFirstKey15()
    {
        // A null entry means not yet filled; any non-null value is returned unchanged.
        string cached = StringTable[685];
        if (cached != null)
            return cached;

        // The first argument matches the table index checked above.
        string decoded = DecodeSegment(685, 14844, 97);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveSecondKey3()
    {
        string cached = StringTable[671];
        if (cached != null)
            return cached;

        string decoded = DecodeSegment(671, 14491, 12);
        return ResourceWorker.HandOff(decoded);
    }
}
