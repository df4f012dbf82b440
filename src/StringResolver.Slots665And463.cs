partial class StringResolver
{
    public static string BuildPageKey()
    {
        // A null slot means the value is not cached yet, so it is decoded below.
        string data = StringTable[665];
        if (data != null)
            return data;

        data = ResourceWorker.HandOff(DecodeSegment(665, 14455, 2));
        return data;
    }

    public static string BuildPageToken()
    {
        // Same lookup, using slot 463.
        string data = StringTable[463];
        if (data != null)
            return data;

        data = ResourceWorker.HandOff(DecodeSegment(463, 8775, 28));
        return data;
    }
}
