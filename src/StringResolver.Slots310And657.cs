internal partial class StringResolver
{
    public static string ResolveFirstKey14()
    {
        string cached = StringTable[310];
        // A null slot means the entry is not yet produced; a cached text skips decoding.
        if (cached != null)
        {
            return cached;
        }

        string decoded = DecodeSegment(310, 5322, 76);
        // Callers receive HandOff's result, not the raw decoded text.
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveSecondKey2()
    {
        string cached = StringTable[657];
        if (cached != null)
        {
            return cached;
        }

        string decoded = DecodeSegment(657, 14213, 2);
        return ResourceWorker.HandOff(decoded);
    }
}
