using System;

public partial class VectorCache
{
    public static string TextAfterLastSeparator(string A_0)
    {
        if (string.IsNullOrEmpty(A_0))
        {
            return ResourceWorker.HandOff(A_0);
        }
        int index = A_0.LastIndexOfAny(new[] { '/', '\\' });
        if (index < 0)
        {
            return ResourceWorker.HandOff(A_0);
        }
        // A trailing separator makes index + 1 equal Length, so "dir/" returns an empty string.
        return A_0.Substring(index + 1);
    }
}
