/*
 * Returns the text after the last slash or backslash, and passes any other input to
 * ResourceWorker.HandOff.
 */
using System;

public partial class VectorCache
{
    public static string TextAfterLastSeparator(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return ResourceWorker.HandOff(text);
        }
        int index = text.LastIndexOfAny(new[] { '/', '\\' });
        if (index < 0)
        {
            return ResourceWorker.HandOff(text);
        }
        // A trailing separator yields an empty string.
        return text.Substring(index + 1);
    }
}
