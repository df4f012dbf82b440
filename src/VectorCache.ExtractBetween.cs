public partial class VectorCache
{
    public static string ExtractBetween(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return ResourceWorker.HandOff(StringResolver.FindFirstEntry());
        }

        string marker = StringResolver.BuildSecondKey13();
        int markerLength = marker.Length;
        int start = text.IndexOf(marker);
        // A missing marker gives -1, and a marker at index 0 is rejected too, so some text must
        // precede it.
        if (start <= 0)
        {
            return ResourceWorker.HandOff(StringResolver.FindFirstEntry());
        }
        if (text.Length <= start)
        {
            return ResourceWorker.HandOff(StringResolver.FindFirstEntry());
        }

        int end = text.IndexOf('/', start + markerLength);
        // Covers no slash (-1) and a slash directly after the marker, which would give an empty
        // value.
        if (end <= start + markerLength)
        {
            return ResourceWorker.HandOff(StringResolver.FindFirstEntry());
        }

        return text.Substring(start + markerLength, end - (start + markerLength));
    }
}
