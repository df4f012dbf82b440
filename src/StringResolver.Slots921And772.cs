internal partial class StringResolver {
    public static string BuildPrimaryLabel3() {
        string cached = StringTable[921];
        // A null entry falls through to decoding; any non-null entry is returned unchanged.
        if (cached != null) {
            return cached;
        }
        // The first argument matches the table index read above.
        string str = DecodeSegment(921, 20397, 40);
        return ResourceWorker.HandOff(str);
    }

    public static string BuildSecondaryLabel6() {
        string cached = StringTable[772];
        if (cached != null) {
            return cached;
        }
        string text = DecodeSegment(772, 17541, 12);
        return ResourceWorker.HandOff(text);
    }
}
