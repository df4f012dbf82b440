internal partial class StringResolver
{
    public static string ReadPrimaryString()
    {
        string text = StringTable[615];
        // A non-null entry is returned as is; only null leads to decoding.
        if (text != null)
        {
            return text;
        }
        // Same index as the table lookup above; keep the two in step.
        string decoded = DecodeSegment(615, 12953, 54);
        return ResourceWorker.HandOff(decoded);
    }

    public static string ReadSecondaryString2()
    {
        string text = StringTable[259];
        if (text != null)
        {
            return text;
        }
        string decoded = DecodeSegment(259, 3869, 6);
        return ResourceWorker.HandOff(decoded);
    }
}
