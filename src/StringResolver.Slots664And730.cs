internal partial class StringResolver
{
    public static string ResolveLabel5()
    {
        // A null entry at slot 664 means not cached yet, and decoding then uses that same index.
        string cached = StringTable[664];
        if (cached != null)
        {
            return cached;
        }
        string decoded = DecodeSegment(664, 14447, 8);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveAlternateLabel()
    {
        string cached = StringTable[730];
        if (cached != null)
        {
            return cached;
        }
        // The first argument must match the cache slot read above.
        string decoded = DecodeSegment(730, 16369, 11);
        return ResourceWorker.HandOff(decoded);
    }
}
