internal partial class StringResolver
{
    public static string GetPrimaryKey2()
    {
        // Decoding runs only when this slot is null; any other value returns as is.
        string cached = StringTable[3];
        if (cached != null)
        {
            return cached;
        }

        // The first argument must match the slot read above.
        string decoded = DecodeSegment(3, 18, 11);
        return ResourceWorker.HandOff(decoded);
    }

    public static string GetSecondaryKey2()
    {
        string cached = StringTable[429];
        if (cached != null)
        {
            return cached;
        }

        string decoded = DecodeSegment(429, 7860, 3);
        return ResourceWorker.HandOff(decoded);
    }
}
