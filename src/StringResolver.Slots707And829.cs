internal partial class StringResolver
{
    public static string BuildPrimaryKey()
    {
        // Index 707 keys both this lookup and DecodeSegment below; change them together.
        string cached = StringTable[707];
        if (cached != null)
        {
            return cached;
        }
        string result = DecodeSegment(707, 15586, 129);
        return ResourceWorker.HandOff(result);
    }

    public static string BuildSecondaryKey9()
    {
        // As above, 829 must match the DecodeSegment call.
        string cached = StringTable[829];
        if (cached != null)
        {
            return cached;
        }
        string result = DecodeSegment(829, 18767, 12);
        return ResourceWorker.HandOff(result);
    }
}
