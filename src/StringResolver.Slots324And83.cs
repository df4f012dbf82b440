internal partial class StringResolver
{
    public static string SelectEntry()
    {
        string entry = StringTable[324];
        // A non-null slot skips decoding entirely.
        if (entry != null)
        {
            return entry;
        }

        string decoded = DecodeSegment(324, 5594, 15);
        // Returns HandOff's result, not the decoded string itself.
        entry = ResourceWorker.HandOff(decoded);
        return entry;
    }


    public static string SelectFallbackEntry()
    {
        string entry = StringTable[83];
        if (entry != null)
        {
            return entry;
        }

        string decoded = DecodeSegment(83, 1016, 8);
        entry = ResourceWorker.HandOff(decoded);
        return entry;
    }
}
