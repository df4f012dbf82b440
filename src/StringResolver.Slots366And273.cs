internal partial class StringResolver
{
    public static string ResolveFirstString15()
    {
        string text = StringTable[366];
        // A null slot means the entry is not cached yet, so decoding follows.
        if (text != null)
        {
            return text;
        }
        // The first argument must match the slot index read above.
        string decoded = DecodeSegment(366, 6905, 25);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ResolveSecondString19()
    {
        string text = StringTable[273];
        if (text != null)
        {
            return text;
        }
        string decoded = DecodeSegment(273, 4116, 20);
        return ResourceWorker.HandOff(decoded);
    }
}
